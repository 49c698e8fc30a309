/*
 * Event handlers for the ECG view form. They load a recording through MyEcgFileIO and compute
 * heart rate, P/QRS/T axes and PQ, QRS, QT and QTc times for the labels. They fill list and text
 * boxes with conclusion strings picked by the language number MainForm.TAAL, and redraw the leads
 * after color, scroll, splitter or mouse changes. State shared on MainForm (colors, lead
 * selectors, stored measurements) and form fields such as Done, RB, SingleLeadView and
 * LeadSelection decide which drawing routine runs. Paint dispatches by selected tab: tabs 0 and 1
 * reload and remeasure, tab 2 lists Personal.txt, and higher tabs run the comparator.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Ecg
{
	public partial class ViewForm : Form
	{
        /// <summary>
        /// Puts the six conclusion strings for the current language into the six text boxes. TAAL 1
        /// to 5 each pick their own string set. Any other value leaves all boxes empty, because
        /// they are cleared first.
        /// </summary>
        private void FillTextBoxConclusion(object sender, EventArgs e)
        {
            TtextBox1.Clear();
            TtextBox2.Clear();
            TtextBox3.Clear();
            TtextBox4.Clear();
            TtextBox5.Clear();
            TtextBox6.Clear();
            // The branches are independent ifs on one value, so at most one of them fires.
            if (MainForm.TAAL == 1)
            {
                TtextBox1.Text = MyEcgFileIO.SG9;
                TtextBox2.Text = MyEcgFileIO.SG10;
                TtextBox3.Text = MyEcgFileIO.SG11;
                TtextBox4.Text = MyEcgFileIO.SG12;
                TtextBox5.Text = MyEcgFileIO.SG13;
                TtextBox6.Text = MyEcgFileIO.SG14;
            }
            if (MainForm.TAAL == 2)
            {
                TtextBox1.Text = MyEcgFileIO.DG9;
                TtextBox2.Text = MyEcgFileIO.DG10;
                TtextBox3.Text = MyEcgFileIO.DG11;
                TtextBox4.Text = MyEcgFileIO.DG12;
                TtextBox5.Text = MyEcgFileIO.DG13;
                TtextBox6.Text = MyEcgFileIO.DG14;
            }
            if (MainForm.TAAL == 3)
            {
                TtextBox1.Text = MyEcgFileIO.EG9;
                TtextBox2.Text = MyEcgFileIO.EG10;
                TtextBox3.Text = MyEcgFileIO.EG11;
                TtextBox4.Text = MyEcgFileIO.EG12;
                TtextBox5.Text = MyEcgFileIO.EG13;
                TtextBox6.Text = MyEcgFileIO.EG14;
            }
            if (MainForm.TAAL == 4)
            {
                TtextBox1.Text = MyEcgFileIO.FG9;
                TtextBox2.Text = MyEcgFileIO.FG10;
                TtextBox3.Text = MyEcgFileIO.FG11;
                TtextBox4.Text = MyEcgFileIO.FG12;
                TtextBox5.Text = MyEcgFileIO.FG13;
                TtextBox6.Text = MyEcgFileIO.FG14;
            }
            if (MainForm.TAAL == 5)
            {
                TtextBox1.Text = MyEcgFileIO.ESG9;
                TtextBox2.Text = MyEcgFileIO.ESG10;
                TtextBox3.Text = MyEcgFileIO.ESG11;
                TtextBox4.Text = MyEcgFileIO.ESG12;
                TtextBox5.Text = MyEcgFileIO.ESG13;
                TtextBox6.Text = MyEcgFileIO.ESG14;
            }
        }

		/// <summary>
		/// Computes heart rate, electrical axes and interval times from the loaded leads and AIP
		/// markers. It writes them to the labels and to the MainForm fields that other forms read.
		/// Labels turn red outside their shown limits.
		/// </summary>
		private void RefDependent(object sender, EventArgs e)
  		{
            // Fen holds the rate used for the QTc correction and falls back to 72 when the rate
            // function returns 0, so 60.0 / Fen further down never divides by zero.
            int Fen = 72;
            string Afstand="";
 			double PAxe = 0;
 			double QRSAxe = 0;
 			double TAxe = 0;

            FreqLabel.ForeColor=System.Drawing.Color.Black;
            MainForm.Frequentie = Functies.FrequentieBepalen(MyEcgFileIO.A1, MyEcgFileIO.A2, MyEcgFileIO.A7, MyEcgFileIO.A8, MyEcgFileIO.A9, MyEcgFileIO.A10, MyEcgFileIO.A11, MyEcgFileIO.A12);
            Fen = MainForm.Frequentie;
      		if(Fen == 0) Fen = 72;
            // The rate label is red when the rate is outside 60..99 inclusive: 100 or 59 turn it
            // red, 60 and 99 stay black.
            if (MainForm.Frequentie > 99) FreqLabel.ForeColor=System.Drawing.Color.Red;
            if (MainForm.Frequentie < 60) FreqLabel.ForeColor=System.Drawing.Color.Red;
 			FreqLabel.Text = "FR " + MainForm.Frequentie.ToString();

 			// P-wave values are shown only when the first AIP marker exceeds 10. Otherwise the P
 			// axis and PQ labels are hidden and MainForm.Paxis and PQtime keep their previous
 			// values.
 			if(MyEcgFileIO.AIP[0] > 10)
			{
                AxePLabel.Visible = true;
                PQLabel.Visible = true;
                AxePLabel.ForeColor=System.Drawing.Color.Black;
				int Voor = MyEcgProtocol.WaardeVoorAs(1,MyEcgFileIO.AIP[0],MyEcgFileIO.AIP[1], MyEcgFileIO.A1, MyEcgFileIO.A2);
				int Achter = MyEcgProtocol.WaardeVoorAs(6,MyEcgFileIO.AIP[0],MyEcgFileIO.AIP[1], MyEcgFileIO.A1, MyEcgFileIO.A2);
				// Atan2 returns radians, and the factor 57 turns that into the roughly-degree
				// value shown with a degree sign. For example, Achter = Voor gives π/4 × 57 ≈
				// 44.8.
				PAxe = Math.Atan2(Achter, Voor) * 57;
                if (PAxe > 90) AxePLabel.ForeColor=System.Drawing.Color.Red;
                if (PAxe < 0) AxePLabel.ForeColor = System.Drawing.Color.Red;
                // The "###" format rounds and prints no digit for zero: 44.8 gives "45", -30.2
                // gives "-30", and 0.3 gives "". The empty string then fails TryParse, which sets
                // the axis field to 0.
                Afstand = PAxe.ToString("###");
                Double.TryParse(Afstand, out MainForm.Paxis);
                AxePLabel.Text = "P " + Afstand + "°";
			}
            else
            {
                AxePLabel.Visible = false;
                PQLabel.Visible = false;
            }
            AxeQRSLabel.ForeColor = System.Drawing.Color.Black;
            int VoorQ = MyEcgProtocol.WaardeVoorAs(1, MyEcgFileIO.AIP[2], MyEcgFileIO.AIP[3], MyEcgFileIO.A1, MyEcgFileIO.A2);
            int AchterQ = MyEcgProtocol.WaardeVoorAs(6, MyEcgFileIO.AIP[2], MyEcgFileIO.AIP[3], MyEcgFileIO.A1, MyEcgFileIO.A2);
            // QRS and T axes are always computed, even when the P block is skipped, using marker
            // pairs AIP[2..3] and AIP[4..5]. Red marks an axis above 90 or below 0.
            QRSAxe = Math.Atan2(AchterQ, VoorQ) * 57;
            if (QRSAxe > 90) AxeQRSLabel.ForeColor = System.Drawing.Color.Red;
            if (QRSAxe < 0) AxeQRSLabel.ForeColor = System.Drawing.Color.Red;
            Afstand = QRSAxe.ToString("###");
            AxeQRSLabel.Text = "QRS" + Afstand + "°";
            Double.TryParse(Afstand, out MainForm.QRSaxis);

            AxeTLabel.ForeColor = System.Drawing.Color.Black;
            int VoorT = MyEcgProtocol.WaardeVoorAs(1, MyEcgFileIO.AIP[4], MyEcgFileIO.AIP[5], MyEcgFileIO.A1, MyEcgFileIO.A2);
            int AchterT = MyEcgProtocol.WaardeVoorAs(6, MyEcgFileIO.AIP[4], MyEcgFileIO.AIP[5], MyEcgFileIO.A1, MyEcgFileIO.A2);
            TAxe = Math.Atan2(AchterT, VoorT) * 57;
            if (TAxe > 90) AxeTLabel.ForeColor = System.Drawing.Color.Red;
            if (TAxe < 0) AxeTLabel.ForeColor = System.Drawing.Color.Red;
            Afstand = TAxe.ToString("###");
            AxeTLabel.Text = "T " + Afstand + "°";
            Double.TryParse(Afstand, out MainForm.Taxis); 

 			int Tijd = 0;
            if (MyEcgFileIO.AIP[0] > 10)
            {
                PQLabel.ForeColor = System.Drawing.Color.Black;
                // Interval times are marker differences multiplied by 10 and divided by 3 in
                // integer arithmetic. For example, AIP[2] - AIP[0] = 45 gives 450 / 3 = 150, and
                // 46 gives 153, with the remainder dropped.
                Tijd = ((MyEcgFileIO.AIP[2] - MyEcgFileIO.AIP[0]) * 10) / 3;
                if (Tijd < 120) PQLabel.ForeColor = System.Drawing.Color.Red;
                if (Tijd > 200) PQLabel.ForeColor = System.Drawing.Color.Red;
                MainForm.PQtime = Tijd;
                PQLabel.Text = "PQ" + Tijd;
            }

            QRSLabel.ForeColor = System.Drawing.Color.Black;
            // The QRS time is flagged red only above 115. It has no lower limit, unlike PQ
            // (120..200) and QT (320..440).
            Tijd = ((MyEcgFileIO.AIP[3] - MyEcgFileIO.AIP[2]) * 10) / 3;
            if (Tijd > 115) QRSLabel.ForeColor = System.Drawing.Color.Red;
            MainForm.QRStime = Tijd;

            QTLabel.ForeColor = System.Drawing.Color.Black;
			QRSLabel.Text = "QRS" + Tijd.ToString();
            Tijd = ((MyEcgFileIO.AIP[5] - MyEcgFileIO.AIP[2]) * 10) / 3;
            if (Tijd < 320) QTLabel.ForeColor = System.Drawing.Color.Red;
            if (Tijd > 440) QTLabel.ForeColor = System.Drawing.Color.Red;
            MainForm.QTtime = Tijd;
            QTLabel.Text = "QT" + Tijd;
 			// The QT time is divided by the square root of 60 / Fen. At Fen 72, R = 0.833 and √R ≈
 			// 0.913, so QT 400 gives QTc ≈ 438, which stays black. At Fen 100, R = 0.6 and QT 400
 			// gives ≈ 516, which is red above 460.
 			double R = 60.0 / Fen;
 			double Qtc = Tijd / Math.Sqrt(R);
            QTcLabel.ForeColor = System.Drawing.Color.Black;
            if (Qtc > 460) QTcLabel.ForeColor = System.Drawing.Color.Red;
            MainForm.QTcTime = Qtc;
            QTcLabel.Text = "QTc" + Qtc.ToString("###");
  		}

 		/// <summary>
 		/// Hands the protocol list box, lead A7 and the AIP markers to MyEcgProtocol, which fills
 		/// the list.
 		/// </summary>
 		private void TabControlProtocol(object sender, System.EventArgs e)
		{
            MyEcgProtocol.BuildProtocolListBox(sender, e, listBox1, MyEcgFileIO.A7, MyEcgFileIO.AIP);
 		}

 		/// <summary>
 		/// Lets MyHints fill both list boxes from the AIP markers.
 		/// </summary>
 		private void TabControlHints(object sender, System.EventArgs e)
		{	
			MyHints.FillListboxes(sender, e, listBox1, listBox2, MyEcgFileIO.AIP);  
		}

     	/// <summary>
     	/// Loads a comparison recording chosen by tab index minus 3 and keeps unfiltered copies of
     	/// leads A1–A12 and A14 in MainForm.B1–B14. It then filters the A leads, lists five
     	/// conclusion strings and redraws. Callers must only invoke it on tab index 3 or higher, or
     	/// the GlobalStrings index becomes negative.
     	/// </summary>
     	private void TabControlComparator(object sender, System.EventArgs e)
  		{
 			int i=0;

  			MyEcgFileIO.loadEcgData(MainForm.GlobalStrings[tabControl1.SelectedIndex-3],0);
            i = 0;
            // Each loop copies exactly 3000 samples, so both the A and B arrays must hold at least
            // 3000 entries. A13 has no copy here.
            while (i < 3000)
            {
                MainForm.B1[i] = MyEcgFileIO.A1[i];
                i++;
            }
            i = 0;
            while (i < 3000)
            {
                MainForm.B2[i] = MyEcgFileIO.A2[i];
                i++;
            }
            i = 0;
            while (i < 3000)
            {
                MainForm.B3[i] = MyEcgFileIO.A3[i];
                i++;
            }
            i = 0;
            while (i < 3000)
            {
                MainForm.B4[i] = MyEcgFileIO.A4[i];
                i++;
            }
            i = 0;
            while (i < 3000)
            {
                MainForm.B5[i] = MyEcgFileIO.A5[i];
                i++;
            } 
			i=0;
 			while(i<3000)
 			{
   				MainForm.B6[i] = MyEcgFileIO.A6[i];
   				i++;
   			}
 			i=0;
 			while(i<3000)
 			{
   				MainForm.B7[i] = MyEcgFileIO.A7[i];
   				i++;
   			}
			i=0;
 			while(i<3000)
 			{
   				MainForm.B8[i] = MyEcgFileIO.A8[i];
   				i++;
   			}
			i=0;
 			while(i<3000)
 			{
   				MainForm.B9[i] = MyEcgFileIO.A9[i];
   				i++;
   			}
			i=0;
 			while(i<3000)
 			{
   				MainForm.B10[i] = MyEcgFileIO.A10[i];
   				i++;
   			}
			i=0;
 			while(i<3000)
 			{
   				MainForm.B11[i] = MyEcgFileIO.A11[i];
   				i++;
   			}
			i=0;
 			while(i<3000)
 			{
   				MainForm.B12[i] = MyEcgFileIO.A12[i];
   				i++;
   			}
			i=0;
 			while(i<3000)
 			{
   				MainForm.B14[i] = MyEcgFileIO.A14[i];
   				i++;
   			}

            // The filter runs after the copies, so the B arrays keep the samples as loaded while
            // the A arrays are filtered in place with mode 0. B14 gets its own filter pass with
            // MainForm.Gelijkmaker.
            MyEcgFilter.CentralFilterOfAll(0, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5,
                ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);
            MyEcgFilter.CentralFilter(ref MainForm.B14, 0, 3000, MainForm.Gelijkmaker, 14);
            
 			listBox1.Items.Clear();
 			// Only strings 9 to 13 are listed here, not 14, and nothing is added when TAAL is
 			// outside 1..5.
 			if(MainForm.TAAL == 1)
 			{
 				listBox1.Items.Add(MyEcgFileIO.SG9);
 				listBox1.Items.Add(MyEcgFileIO.SG10);
 				listBox1.Items.Add(MyEcgFileIO.SG11);
 				listBox1.Items.Add(MyEcgFileIO.SG12);
				listBox1.Items.Add(MyEcgFileIO.SG13); 
            }
 			if(MainForm.TAAL == 2)
 			{
 				listBox1.Items.Add(MyEcgFileIO.DG9);
 				listBox1.Items.Add(MyEcgFileIO.DG10);
 				listBox1.Items.Add(MyEcgFileIO.DG11);
 				listBox1.Items.Add(MyEcgFileIO.DG12);
				listBox1.Items.Add(MyEcgFileIO.DG13);
			}
 			if(MainForm.TAAL == 3) 
 			{
 				listBox1.Items.Add(MyEcgFileIO.EG9);
 				listBox1.Items.Add(MyEcgFileIO.EG10);
 				listBox1.Items.Add(MyEcgFileIO.EG11);
 				listBox1.Items.Add(MyEcgFileIO.EG12);
				listBox1.Items.Add(MyEcgFileIO.EG13);
 			}
 			if(MainForm.TAAL == 4) 
 			{
 				listBox1.Items.Add(MyEcgFileIO.FG9);
 				listBox1.Items.Add(MyEcgFileIO.FG10);
 				listBox1.Items.Add(MyEcgFileIO.FG11);
 				listBox1.Items.Add(MyEcgFileIO.FG12);
				listBox1.Items.Add(MyEcgFileIO.FG13);
 			}
 			if(MainForm.TAAL == 5) 
 			{
 				listBox1.Items.Add(MyEcgFileIO.ESG9);
 				listBox1.Items.Add(MyEcgFileIO.ESG10);
 				listBox1.Items.Add(MyEcgFileIO.ESG11);
 				listBox1.Items.Add(MyEcgFileIO.ESG12);
				listBox1.Items.Add(MyEcgFileIO.ESG13);
 			}

 			if(tabControl1.SelectedIndex > 2)
 			{
  				// The comparison file is loaded a second time before drawing. The flags Previous =
  				// 1, Done = 0 and RB = 1 are set first, so DrawAllLeads draws in mode 1.
  				MyEcgFileIO.loadEcgData(MainForm.GlobalStrings[tabControl1.SelectedIndex-3], 0);
 				Previous = 1;
   				Done = 0;
				RB = 1;
				DrawAllLeads(sender, e);
 			}
  			// Runs on every path, including when the tab check above fails.
  			SaveTekstView(sender, e);
  		}

        /// <summary>
        /// Tab-change and repaint handler. It shows the motivation button only on tab 0, saves or
        /// asks for patient text, then loads and measures according to the selected tab.
        /// </summary>
        private void Paint(object sender, System.EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0) MotivationButton.Visible = true;
            else MotivationButton.Visible = false;
            VecDrawed = 0;
            // When both the name and birth boxes hold fewer than 2 characters, the personal-data
            // routine runs instead of saving the text view.
            if (NameBox.Text.Length < 2 && BirthBox.Text.Length < 2) Personalia(sender, e);
            else SaveTekstView(sender, e);
            // MainForm.ViewPainted makes tab 0 reload the file at GlobalLocation only once. Tab 1
            // resets it to 0, so returning to tab 0 reloads and remeasures.
            if (tabControl1.SelectedIndex == 0 && MainForm.ViewPainted == 0)
            {
                hScrollBar1.Value = 0;
                MyEcgFileIO.loadEcgData(MainForm.EcgFileName, MainForm.GlobalLocation);
                RefDependent(sender, e);
                TabControlProtocol(sender, e);
                MainForm.ViewPainted = 1;
            }
            // Tab 1 always reloads from position 0 and refills the hint lists on each call.
            if (tabControl1.SelectedIndex == 1)
            {
                hScrollBar1.Value = 0;
                MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);
                RefDependent(sender, e);
                TabControlHints(sender, e);
                MainForm.ViewPainted = 0;
            }
            if (tabControl1.SelectedIndex == 2)
            {
                listBox1.Items.Clear();
                listBox2.Items.Clear();
                // Tab 2 lists each line of Personal.txt, looked up relative to the current working
                // directory, into listBox1. A missing file shows a message and leaves both lists
                // empty.
                if (File.Exists("Personal.txt"))
                {
                    using (var sr = new StreamReader("Personal.txt"))
                    {
                        while (!sr.EndOfStream)
                        {
                            listBox1.Items.Add(sr.ReadLine());
                        }
                        sr.Close();
                    }
                }
                else
                {
                    MessageBox.Show("Personal.txt not found");
                }
            }
            if (tabControl1.SelectedIndex > 2)
            {
                TabControlComparator(sender, e);
            }
        }

		private void textBox1_DoubleClick(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Each color handler packs the chosen color as (R &lt;&lt; 16) + (G &lt;&lt; 8) + B. For
		/// example, R 255, G 128, B 0 gives 16744448. The value is stored on MainForm and a redraw
		/// is forced. Cancel leaves the color unchanged but still redraws.
		/// </summary>
		private void SignalColor1_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = Color.FromArgb(MainForm.SignalColor1);
			if(colorDialog1.ShowDialog() == DialogResult.OK)
			{
  				byte r = colorDialog1.Color.R;
   				int g = colorDialog1.Color.G;
   				int b = colorDialog1.Color.B;
   				MainForm.SignalColor1 = (r << 16) + (g << 8) + b;    
   			}
			Done = 0;
			// SingleLeadView picks the drawing routine: 0 draws all leads, anything else redraws
			// the single selected lead.
			if(SingleLeadView == 0)
			{
				DrawAllLeads(sender, e);
			}
			else
			{
				DrawSingleHintLead(0, 0, 0);
			}
		}

		private void SignalColor2_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = Color.FromArgb(MainForm.SignalColor2);
			if(colorDialog1.ShowDialog() == DialogResult.OK)
			{
  				byte r = colorDialog1.Color.R;
   				int g = colorDialog1.Color.G;
   				int b = colorDialog1.Color.B;
   				MainForm.SignalColor2 = (r << 16) + (g << 8) + b;    
   			}
			Done = 0;
			if(SingleLeadView == 0)
			{
				DrawAllLeads(sender, e);
			}
			else
			{
				DrawSingleHintLead(0, 0, 0);
			}
		}

		private void GridColor_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = Color.FromArgb(MainForm.GridColor);
			if(colorDialog1.ShowDialog() == DialogResult.OK)
			{
  				byte r = colorDialog1.Color.R;
   				int g = colorDialog1.Color.G;
   				int b = colorDialog1.Color.B;
   				MainForm.GridColor = (r << 16) + (g << 8) + b;    
   			}
			Done = 0;
			if(SingleLeadView == 0)
			{
				DrawAllLeads(sender, e);
			}
			else
			{
				DrawSingleHintLead(0, 0, 0);
			}
		}

		private void BackColorButton_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = Color.FromArgb(MainForm.FondColor);
			if(colorDialog1.ShowDialog() == DialogResult.OK)
			{
  				int r = colorDialog1.Color.R;
   				int g = colorDialog1.Color.G;
   				int b = colorDialog1.Color.B;
   				MainForm.FondColor = (r << 16) + (g << 8) + b;    
				// Besides storing the packed value, the background color is applied at once to the
				// active form with full alpha.
				ViewForm.ActiveForm.BackColor = Color.FromArgb(255, r, g, b);
   			} 
			Done = 0;
			if(SingleLeadView == 0)
			{
				DrawAllLeads(sender, e);
			}
			else
			{
				DrawSingleHintLead(0, 0, 0);
			}
		}

		private void IconColorButton_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = Color.FromArgb(MainForm.IconColor);
			if(colorDialog1.ShowDialog() == DialogResult.OK)
			{
  				int r = colorDialog1.Color.R;
   				int g = colorDialog1.Color.G;
   				int b = colorDialog1.Color.B;
   				MainForm.IconColor = (r << 16) + (g << 8) + b;    
				// The same color is applied to each of the ten toolbar buttons listed below.
				Color IconCol = Color.FromArgb(255, r, g, b);
                QuitButton.BackColor = IconCol;
				RefButton.BackColor = IconCol;
				PrintButton.BackColor = IconCol;
				PdfButton.BackColor = IconCol;
                ImageButton.BackColor = IconCol;
				MotivationButton.BackColor = IconCol;
				LeadsButton.BackColor = IconCol;
				FiltersButton.BackColor = IconCol;
				ButtonPrevious.BackColor = IconCol;
				ActionButton.BackColor = IconCol;
			} 
			Done = 0;
			if(SingleLeadView == 0)
			{
				DrawAllLeads(sender, e);
			}
			else
			{
				DrawSingleHintLead(0, 0, 0);
			}
		}

		private void SignalColor_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = Color.FromArgb(MainForm.SignalColor);
			if(colorDialog1.ShowDialog() == DialogResult.OK)
			{
  				byte r = colorDialog1.Color.R;
   				int g = colorDialog1.Color.G;
   				int b = colorDialog1.Color.B;
   				MainForm.SignalColor = (r << 16) + (g << 8) + b;    
   			}
			Done = 0;
			if(SingleLeadView == 0)
			{
				DrawAllLeads(sender, e);
			}
			else
			{
				DrawSingleHintLead(0, 0, 0);
			}
		}

		private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
		{
			// Writes the event's SplitX back as the splitter distance.
			splitContainer1.SplitterDistance = e.SplitX;
		}

		private void splitContainer1_RegionChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// After the splitter moves, the text boxes are re-anchored at the left edge and
		/// vScrollBar3 at the bottom-right of Panel1. The new distance is saved in
		/// MainForm.SplitterDist.
		/// </summary>
		private void splitContainer1_SplitterMoved_1(object sender, SplitterEventArgs e)
		{
			NameBox.Left = 6; 
			FirstNameBox.Left = 6 + NameBox.Width;
            BirthBox.Left = 10;
            IdBox.Left = 6 + BirthBox.Width;
            textBox1.Left = 6;
            TtextBox1.Left = 6;
            TtextBox2.Left = 6;
            TtextBox3.Left = 6;
            TtextBox4.Left = 6;
            TtextBox5.Left = 6;
            TtextBox6.Left = 6;

            vScrollBar3.Top = splitContainer1.Panel1.Bottom - (vScrollBar3.Height + 6);
			vScrollBar3.Left = splitContainer1.Panel1.Width - vScrollBar3.Width;
			Done = 0;
			MainForm.SplitterDist = splitContainer1.SplitterDistance;
		}

		/// <summary>
		/// A right click resets to mode RB 1 and redraws all leads. A left click redraws the
		/// selected single lead. The click position then sets MainForm.LeadSelector,
		/// MainForm.GlobalLocation and LeadSelection, except in modes RB 5 and 6, which return
		/// early.
		/// </summary>
		private void splitContainer1_Panel1_MouseDown(object sender, MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Right)
            {
                RB = 1;
                Done = 0;
                DrawAllLeads(sender, e);
            }
            if (e.Button == MouseButtons.Left)
            {
                DrawSingleHintLead(0, 0, 0);
            }
            if (RB == 5) return;
            if (RB == 6) return;

            // LeadSelector divides the full split-container height into six bands. The
            // LeadSelection checks below use Panel1's height instead.
            if (e.Y < (splitContainer1.Height / 6)) MainForm.LeadSelector = 1;
            else if (e.Y < (splitContainer1.Height * 2 / 6)) MainForm.LeadSelector = 2;
            else if (e.Y < (splitContainer1.Height * 3 / 6)) MainForm.LeadSelector = 3;
            else if (e.Y < (splitContainer1.Height * 4 / 6)) MainForm.LeadSelector = 4;
            else if (e.Y < (splitContainer1.Height * 5 / 6)) MainForm.LeadSelector = 5;
            else MainForm.LeadSelector = 6;
            // Maps the x position to a sample index out of 3000. For example, a width of 1000 and
            // X = 500 give 1500.
            MainForm.GlobalLocation = (e.X * 3000) / splitContainer1.Panel1.Width;
			// The left half selects leads 1–6 and the right half leads 7–12. With Cabrera = 1 the
			// left column uses the order 5, 1, -4, 2, 6, 3. A Cabrera value other than 0 or 1
			// leaves the left half unchanged.
			if(e.X < splitContainer1.Panel1.Width / 2)
			{
				if(MainForm.Cabrera == 0)
				{
					// Strict comparisons mean a click exactly on a band edge, such as Y equal to
					// Height / 6, matches no band and keeps the previous LeadSelection.
					if(e.Y < splitContainer1.Panel1.Height / 6) LeadSelection = 1;
					if(e.Y > splitContainer1.Panel1.Height / 6 && e.Y < splitContainer1.Panel1.Height / 3) LeadSelection = 2;
					if(e.Y > splitContainer1.Panel1.Height / 3 && e.Y < splitContainer1.Panel1.Height / 2) LeadSelection = 3;
					if(e.Y > splitContainer1.Panel1.Height / 2 && e.Y < splitContainer1.Panel1.Height * 4 / 6) LeadSelection = 4;
					if(e.Y > splitContainer1.Panel1.Height * 4 / 6 && e.Y < splitContainer1.Panel1.Height * 5 / 6) LeadSelection = 5;
					if(e.Y > splitContainer1.Panel1.Height * 5 / 6) LeadSelection = 6;
				} 
				else if(MainForm.Cabrera == 1)
				{
					if(e.Y < splitContainer1.Panel1.Height / 6) LeadSelection = 5;
					if(e.Y > splitContainer1.Panel1.Height / 6 && e.Y < splitContainer1.Panel1.Height / 3) LeadSelection = 1;
					if(e.Y > splitContainer1.Panel1.Height / 3 && e.Y < splitContainer1.Panel1.Height / 2) LeadSelection = -4;
					if(e.Y > splitContainer1.Panel1.Height / 2 && e.Y < splitContainer1.Panel1.Height * 4 / 6) LeadSelection = 2;
					if(e.Y > splitContainer1.Panel1.Height * 4 / 6 && e.Y < splitContainer1.Panel1.Height * 5 / 6) LeadSelection = 6;
					if(e.Y > splitContainer1.Panel1.Height * 5 / 6) LeadSelection = 3;
				}
			 }
			else
			{
				if(e.Y < splitContainer1.Panel1.Height / 6) LeadSelection = 7;
				if(e.Y > splitContainer1.Panel1.Height / 6 && e.Y < splitContainer1.Panel1.Height / 3) LeadSelection = 8;
				if(e.Y > splitContainer1.Panel1.Height / 3 && e.Y < splitContainer1.Panel1.Height / 2) LeadSelection = 9;
				if(e.Y > splitContainer1.Panel1.Height / 2 && e.Y < splitContainer1.Panel1.Height * 4 / 6) LeadSelection = 10;
				if(e.Y > splitContainer1.Panel1.Height * 4 / 6 && e.Y < splitContainer1.Panel1.Height * 5 / 6) LeadSelection = 11;
				if(e.Y > splitContainer1.Panel1.Height * 5 / 6) LeadSelection = 12;
			}
			// The second left-click redraw is the one that uses the LeadSelection just computed.
			if(e.Button == MouseButtons.Left)
			{
				DrawSingleHintLead(0, 0, 0);
			}
		}

   		/// <summary>
   		/// Appends the selected list item, or the first one if nothing is selected, to textBox1. It
   		/// also puts it into the first conclusion box whose trimmed text is shorter than 2
   		/// characters. When all six boxes are filled, only textBox1 receives it.
   		/// </summary>
   		private void ArrowLabel_Click(object sender, System.EventArgs e)
  		{
            if (listBox1.Items.Count == 0) return;
            if (listBox1.SelectedIndex < 0)
            {
                listBox1.SelectedIndex = 0;
            }
 			string s = listBox1.Items[listBox1.SelectedIndex].ToString(); 
 			textBox1.AppendText(s + "\n");
            if (TtextBox1.Text.Trim().Length < 2) TtextBox1.Text = s;
            else if (TtextBox2.Text.Trim().Length < 2) TtextBox2.Text = s;
            else if (TtextBox3.Text.Trim().Length < 2) TtextBox3.Text = s;
            else if (TtextBox4.Text.Trim().Length < 2) TtextBox4.Text = s;
            else if (TtextBox5.Text.Trim().Length < 2) TtextBox5.Text = s;
            else if (TtextBox6.Text.Trim().Length < 2) TtextBox6.Text = s;
  		}

  		private void hScrollBar1_ValueChanged(object sender, EventArgs e)
  		{
  			// The value is kept one below Maximum, so the displayed position never reaches the end
  			// value.
  			if(hScrollBar1.Value == hScrollBar1.Maximum)
  			{
  				hScrollBar1.Value = hScrollBar1.Value-1; 
  			}
  			if(hScrollBar1.Value > 4) VecPanel.Visible = false;
  			Done = 0;
            // Each scroll step counts as 2.5 seconds and the total is Maximum / 4 × 10 in integer
            // math. For example, Maximum 8 and Value 3 show "7.5/20 sec".
            toolTip1.SetToolTip(this.hScrollBar1, (hScrollBar1.Value * 2.5).ToString() + "/" + (hScrollBar1.Maximum / 4 * 10).ToString() + " sec");
            string TitleText = MyLanguage.str1030;
            // Ampersands in the title string are replaced by spaces before the position is
            // appended.
            TitleText = TitleText.Replace('&', ' ');
            this.Text = TitleText + "  " + (hScrollBar1.Value * 2.5).ToString() + "/" + (hScrollBar1.Maximum / 4 * 10).ToString() + " sec";

            // RB 6 skips drawing. RB 5 redraws the averaged view, and other modes redraw all leads
            // or the single lead.
            if (RB == 6) return;
            if(RB == 5)
            {
                AverageGrid(sender, e);
                AverageTekenen(sender, e);
            }
			else
			{
				if(SingleLeadView == 0)
				{
					DrawAllLeads(sender, e);
				}
				else
				{
					DrawSingleHintLead(0, 0, 0);
				} 
			}
  		}

        /// <summary>
        /// Saves text and screen state, waits until Saved becomes true, reloads the recording and
        /// filters A14. It then opens PrintForm and pumps messages with DoEvents until that form is
        /// hidden.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
  		{
 			SaveTekstView(sender, e);
 			SingleLeadView = 0;
			LeadSelection = 0;
			GlobalImportant = 0;
			Saved = false;
            SaveView(sender, e);
 			// This loop spins until SaveView, or something it starts, sets Saved to true. Saved is
 			// reset to false just above so the loop waits for this save.
 			while(!Saved) // wacht even of het scherm bewaard is
 			{
 			}
            MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);
            MyEcgFilter.CentralFilter(ref MyEcgFileIO.A14, 0, 3000, MainForm.Gelijkmaker, 14);

 			PrintForm Printer = new PrintForm();

 			// The print button stays disabled while the loop below runs, so a second click cannot
 			// start another print while this one is open.
 			PrintButton.Enabled = false;
			Printer.Show();
 			while (true) 
 			{
 				if(Printer.Visible == false) break;
				Application.DoEvents();
 			}
 			PrintButton.Enabled = true;
  		}

        private void VectorButton_Click(object sender, EventArgs e)
        {
            SaveTekstView(sender, e);
            VectoForm PrintVector = new VectoForm();
            PrintVector.Show();
        }

  		private void vScrollBar2_ValueChanged(object sender, EventArgs e)
  		{
            // The sensitivity value is always stored, but the leads are redrawn only in RB modes 2
            // and 3.
            MainForm.FREQSENS = vScrollBar2.Value;
   			Done = 0;
            if (RB == 2) DrawAllLeads(sender, e);
            if (RB == 3) DrawAllLeads(sender, e);
  		}

		/// <summary>
		/// On tab 1 a click maps the list index through MainForm.AfleidingGetal to a lead number.
		/// It then draws that lead with the XA, YA and ZA values at the same index. On other tabs,
		/// or with no selection (index -1), nothing happens.
		/// </summary>
		private void listBox1_Click(object sender, System.EventArgs e)
		{
            int Index=-1;
            try
            {
                Index = listBox1.SelectedIndex;
            }
            catch
            {
                return;
            }
            if (tabControl1.SelectedIndex == 1 && Index >= 0)
            {
                LeadSelection = MainForm.AfleidingGetal[Index];
                Previous = 0;
                DrawSingleHintLead(MainForm.XA[Index], MainForm.YA[Index], MainForm.ZA[Index]); 
            }
		}

		private void vScrollBar3_ValueChanged(object sender, System.EventArgs e)
		{
            // Scroll value 4 gives an offset of 0, and each step moves it by 80. For example, 6
            // gives 160 and 0 gives -320.
            GlobalCor = (vScrollBar3.Value - 4) * 80;
 			Done = 0;
			if(SingleLeadView == 0)
			{
				DrawAllLeads(sender, e);
			}
			else
			{
				DrawSingleHintLead(0, 0, 0);
			}
		}

		private void Values_Click_1(object sender, System.EventArgs e)
		{
			ValForm Val = new ValForm();
            Val.Show();
		}

        /// <summary>
        /// Follows the same sequence as printing. The difference is that all twelve leads are also
        /// filtered with mode 1 before PDFForm opens, and the PDF button is disabled until that
        /// form is hidden.
        /// </summary>
        private void PdfButton_Click(object sender, EventArgs e)
        {
            SaveTekstView(sender, e);
            SingleLeadView = 0;
            LeadSelection = 0;
            GlobalImportant = 0;
            Saved = false;
            SaveView(sender, e);
            while (!Saved) // wacht even of het scherm bewaard is
            {
            }
            MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);
            MyEcgFilter.CentralFilterOfAll(1, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5,
                ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);
            MyEcgFilter.CentralFilter(ref MyEcgFileIO.A14, 0, 3000,MainForm.Gelijkmaker,14);

            PDFForm PDFPrinter = new PDFForm();

            PdfButton.Enabled = false;
            PDFPrinter.Show();
            while (true)
            {
                if (PDFPrinter.Visible == false) break;
                Application.DoEvents();
            }
            PdfButton.Enabled = true;
        }

        private void PreparePaint(object sender, EventArgs e)
        {
            // The height passed on is Panel1's height minus its Top offset. The Graphics object
            // created here is disposed right after MyDrawView.PreparePaint returns.
            int w = splitContainer1.Panel1.Width;
            int h = splitContainer1.Panel1.Height - splitContainer1.Panel1.Top;
                
            Graphics G = splitContainer1.Panel1.CreateGraphics();
            MyDrawView.PreparePaint(sender, e, w, h, G);
            G.Dispose();
        }
 	}
}
