/*
 * Holds the ViewForm menu and button handlers. Each handler sets shared view fields (RB,
 * SingleLeadView, Done, Previous, LeadSelection) and MainForm's filter settings, then redraws
 * through DrawAllLeads or DrawSingleHintLead. Tekenen derives six traces from the first two
 * channels and draws them straight onto the left panel. Several handlers open a child form and
 * then loop on Application.DoEvents until a shared flag changes or the form is no longer visible;
 * the rhythm handler also passes data to its form through a text file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Ecg
{
	public partial class ViewForm : Form
	{
		//------------------------------------------------------
		private void Tekenen(object sender, EventArgs e)
		{
			int j;
			// hier worden de vectoren getekend (Einthoven ...)

			int[] B1 = new Int32[300];
			int[] B2 = new Int32[300];
			int[] B3 = new Int32[300];
			int[] B4 = new Int32[300];
			int[] B5 = new Int32[300];
			int[] B6 = new Int32[300];

			int xx;
			int Offset;
			// The current filter settings are kept here so that Tekenen can force its own settings
			// for the CentralFilter calls and put the user's settings back at the end.
			int GlobalFilterStorage;
			int GlobalDriftFilterStorage;

			GlobalFilterStorage = MainForm.GlobalFilter;
			GlobalDriftFilterStorage = MainForm.GlobalDriftFilter;

			// The 300-sample window starts at AIP[0] - 40 + Offset. A scrollbar value of 50 gives
			// Offset 0, so the window runs from AIP[0] - 40 to AIP[0] + 259. Indexes outside A1 or
			// A2 throw, so the scrollbar range has to keep both ends inside the arrays.
			Offset = 50 - hScrollBar2.Value;

			// eerst raw signalen opbouwen

			for (j = 0; j < 300; j++)
			{
				B1[j] = MyEcgFileIO.A1[MyEcgFileIO.AIP[0] - 40 + j + Offset];
			}

			// These overrides are set before any CentralFilter call and are restored from the
			// saved values at the end of the method.
			MainForm.GlobalFilter = 2;
			MainForm.GlobalDriftFilter = 1; // extra driftfilter

			MyEcgFilter.CentralFilter(ref B1, 0, 300, MainForm.Gelijkmaker, 0);

			// Subtracting the window minimum moves the lowest sample to 0. Screen y grows
			// downward, so every trace hangs below its vertical base. For example, a minimum of
			// 512 maps a sample of 530 to 18.
			xx = localmin(ref B1);

			for (j = 0; j < 300; j++)
			{
				B1[j] = B1[j] - xx;
			}

			for (j = 0; j < 300; j++)
			{
				B2[j] = MyEcgFileIO.A2[MyEcgFileIO.AIP[0] - 40 + j + Offset];
			}

			MyEcgFilter.CentralFilter(ref B2, 0, 300, MainForm.Gelijkmaker, 0);
			xx = localmin(ref B2);

			for (j = 0; j < 300; j++)
			{
				B2[j] = B2[j] - xx;
			}

			for (j = 0; j < 300; j++)
			{
				// The third trace is built from the already shifted B1 and B2. After the later
				// minimum subtraction its lowest value is 0 whatever constant was added here.
				B3[j] = B2[j] - B1[j] + 100;
			}

			MyEcgFilter.CentralFilter(ref B3, 0, 300, MainForm.Gelijkmaker, 0);

			xx = localmin(ref B3);

			for (j = 0; j < 300; j++)
			{
				B3[j] = B3[j] - xx;
			}

			for (j = 0; j < 300; j++)
			{
				// The right-column traces combine the shifted B1 and B2 with integer division,
				// which truncates. Worked example with B1 = 10 and B2 = 30: B4 = 600 - 20 = 580,
				// B5 = 600 + (20 - 30) / 2 = 595, and B6 = (60 - 10) / 2 = 25.
				B4[j] = 600 - (B1[j] + B2[j]) / 2;
			}

			MyEcgFilter.CentralFilter(ref B4, 0, 300, MainForm.Gelijkmaker, 0);

			xx = localmin(ref B4);

			for (j = 0; j < 300; j++)
			{
				B4[j] = B4[j] - xx;
			}

			for (j = 0; j < 300; j++)
			{
				B5[j] = 600 + (2 * B1[j] - B2[j]) / 2;
			}

			MyEcgFilter.CentralFilter(ref B5, 0, 300, MainForm.Gelijkmaker, 0);

			xx = localmin(ref B5);

			for (j = 0; j < 300; j++)
			{
				B5[j] = B5[j] - xx;
			}

			for (j = 0; j < 300; j++)
			{
				B6[j] = (2 * B2[j] - B1[j]) / 2;
			}

			MyEcgFilter.CentralFilter(ref B6, 0, 300, MainForm.Gelijkmaker, 0);

			xx = localmin(ref B6);

			for (j = 0; j < 300; j++)
			{
				B6[j] = B6[j] - xx;
			}

			// The drawing goes straight onto the panel through CreateGraphics rather than through
			// its Paint event.
			Graphics Paint1 = splitContainer1.Panel1.CreateGraphics();
			Paint1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			// Shows the scrollbar that moves the window. InvisibleButton5 and InvisibleButton6
			// hide it again.
			hScrollBar2.Visible = true;

			Pen RedPen = new Pen(Color.Red, 2);
			SolidBrush Field1Brush = new SolidBrush(Functies.kleur(MainForm.FondColor));
			Rectangle Fill = new Rectangle(0, 0, splitContainer1.Panel1.Width, splitContainer1.Panel1.Height);

			Paint1.FillRectangle(Field1Brush, Fill);
			Field1Brush.Dispose();

			// Each loop starts at 1 and joins sample j-1 to sample j. The left column spans x
			// 100..399 with bases 40, 230 and 420; the right column spans x 500..799 with bases
			// 50, 230 and 420.
			for (j = 1; j < 300; j++)
			{
				Paint1.DrawLine(RedPen, j - 1 + 100, B1[j - 1] + 40, j + 100, B1[j] + 40);
			}

			for (j = 1; j < 300; j++)
			{
				Paint1.DrawLine(RedPen, j - 1 + 100, B2[j - 1] + 230, j + 100, B2[j] + 230);
			}

			for (j = 1; j < 300; j++)
			{
				Paint1.DrawLine(RedPen, j - 1 + 100, B3[j - 1] + 420, j + 100, B3[j] + 420);
			}

			for (j = 1; j < 300; j++)
			{
				Paint1.DrawLine(RedPen, (j - 1) + 500, B4[j - 1] + 50, j + 500, B4[j] + 50);
			}

			for (j = 1; j < 300; j++)
			{
				Paint1.DrawLine(RedPen, (j - 1) + 500, B5[j - 1] + 230, j + 500, B5[j] + 230);
			}

			for (j = 1; j < 300; j++)
			{
				Paint1.DrawLine(RedPen, (j - 1) + 500, B6[j - 1] + 420, j + 500, B6[j] + 420);
			}

			Font stringFont = new Font("Arial", 12);
			SolidBrush stringBrush = new SolidBrush(Color.Black);

			// The labels sit at x 250 and 650, in the middle of each column, at roughly the height
			// of each trace's base.
			Paint1.DrawString("I", stringFont, stringBrush, 250, 50);
			Paint1.DrawString("II", stringFont, stringBrush, 250, 250);
			Paint1.DrawString("III", stringFont, stringBrush, 250, 450);
			Paint1.DrawString("AVR", stringFont, stringBrush, 650, 50);
			Paint1.DrawString("AVL", stringFont, stringBrush, 650, 250);
			Paint1.DrawString("AVF", stringFont, stringBrush, 650, 450);
			RedPen.Dispose();
			stringFont.Dispose();
			stringBrush.Dispose();

			Paint1.Dispose();

			// Puts back the filter settings saved at the start, so the redraws made by other
			// handlers use the user's choice again.
			MainForm.GlobalDriftFilter = GlobalDriftFilterStorage;
			MainForm.GlobalFilter = GlobalFilterStorage;
		}
		// einde


		//----------------------------------------------------
		private int localmin(ref int[] A)
		{
			int j;
			int local;

			// Only the first 300 entries are scanned, and an array shorter than that throws. The
			// start value of 6000 is returned whenever no entry is below it.
			local = 6000;

			for (j = 0; j < 300; j++)
			{
				if (local > A[j])
				{
					local = A[j];
				}
			}

			return local;
		}

		private void RitmeButton_Click(object sender, EventArgs e)
		{
			// hier hou ik mij bezig met ritmes vergelijken
			StreamWriter Processing;
			StreamReader Result;

			// Any leftover result file is removed first so that the file read back below holds
			// only what is written now or changed later.
			if (File.Exists(MainForm.InstallationDir + "\\RitmeResult.txt"))
			{
				File.Delete(MainForm.InstallationDir + "\\RitmeResult.txt");
			}

			// The six text boxes are written one per line. The same file is read back once
			// RitmeAnalyse leaves 0, so whatever the file holds at that point replaces the boxes.
			Processing = new StreamWriter(MainForm.InstallationDir + "\\RitmeResult.txt");
			Processing.WriteLine(TtextBox1.Text);
			Processing.WriteLine(TtextBox2.Text);
			Processing.WriteLine(TtextBox3.Text);
			Processing.WriteLine(TtextBox4.Text);
			Processing.WriteLine(TtextBox5.Text);
			Processing.WriteLine(TtextBox6.Text);
			Processing.Close();

			// The flag is cleared before RitmeForm is shown. The loop below pumps messages until
			// something sets it to a nonzero value; if that never happens, this handler never
			// returns.
			MainForm.RitmeAnalyse = 0;
			RitmeForm MyForm = new RitmeForm();
			MyForm.Show();

			do
			{
				Application.DoEvents();
			} while (MainForm.RitmeAnalyse == 0);

			Result = new StreamReader(MainForm.InstallationDir + "\\RitmeResult.txt");
			// ReadLine returns null at end of file, and assigning null to a TextBox's Text leaves
			// the box empty.
			TtextBox1.Text = Result.ReadLine();
			TtextBox2.Text = Result.ReadLine();
			TtextBox3.Text = Result.ReadLine();
			TtextBox4.Text = Result.ReadLine();
			TtextBox5.Text = Result.ReadLine();
			TtextBox6.Text = Result.ReadLine();
			Result.Close();
		}


		private void TtextBox1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			DateTime Now;

			Now = DateTime.Now;
			// Appends the current local date and time in the current culture's format, with no
			// separator before it.
			TtextBox1.AppendText(Now.ToString());
		}

		private void VecPanel_Click(object sender, EventArgs e)
		{
			VecDrawed = 0;
			DrawVecPanel(sender, e);
		}
		// einde

		private void ConclusionLabel_Click(object sender, EventArgs e)
		{
			// Eight measurement labels and six text boxes are joined with "\n". The thirteen
			// separators mean the text is never empty, which Clipboard.SetText would reject.
			Clipboard.SetText(FreqLabel.Text + "\n" + AxePLabel.Text + "\n" + AxeQRSLabel.Text + "\n" + AxeTLabel.Text + "\n" + PQLabel.Text + "\n" + QRSLabel.Text + "\n" + QTLabel.Text + "\n" + QTcLabel.Text + "\n" + TtextBox1.Text + "\n" + TtextBox2.Text + "\n" + TtextBox3.Text + "\n" + TtextBox4.Text + "\n" + TtextBox5.Text + "\n" + TtextBox6.Text);
		}

		private void ActionButton_MouseClick(object sender, MouseEventArgs e)
		{
			Image Img;

			if (e.Button == MouseButtons.Left)
			{
				// The menu is rebuilt on every left click. The underscore items have no handler
				// and only act as visual separators.
				ContextMenuStrip MyMenu = new ContextMenuStrip();
				Img = Properties.Resources.Cmp1;
				MyMenu.Items.Add(MyLanguage.str1003, Img, CmpButton_Click);

				Img = Properties.Resources.Gauss1;
				MyMenu.Items.Add(MyLanguage.str1922, Img, CompGraphs_Click);

				Img = Properties.Resources.Fourier;
				MyMenu.Items.Add("Fourier", Img, FourierButton_Click);

				Img = Properties.Resources.Vect;
				MyMenu.Items.Add("Vectocardio", Img, VectorButton_Click);

				Img = Properties.Resources.Abc;
				MyMenu.Items.Add(MyLanguage.str1921, Img, Values_Click_1);

				Img = Properties.Resources.Rrr;
				MyMenu.Items.Add(MyLanguage.str1901, Img, RitmeButton_Click);

				MyMenu.Items.Add("_________________________", null, null);

				MyMenu.Items.Add(MyLanguage.str1723, null, SignalColor_Click);
				MyMenu.Items.Add(MyLanguage.str1727, null, SignalColor1_Click);
				MyMenu.Items.Add(MyLanguage.str1728, null, SignalColor2_Click);
				MyMenu.Items.Add(MyLanguage.str1722, null, GridColor_Click);
				MyMenu.Items.Add(MyLanguage.str1724, null, BackColorButton_Click);
				MyMenu.Items.Add(MyLanguage.str1920, null, IconColorButton_Click);

				MyMenu.Items.Add("_________________________", null, null);
				MyMenu.Items.Add(MyLanguage.strIncrease, null, ButtonLWplus_Click);
				MyMenu.Items.Add(MyLanguage.strDecrease, null, ButtonLWmin_Click);

				MyMenu.Items.Add("_________________________", null, null);

				// The extract item is offered only when hScrollBar1.Value is above 4.
				if (hScrollBar1.Value > 4)
				{
					MyMenu.Items.Add("Extract 10 sec", null, ExtractButton_Click);
				}

				// The menu is placed in the form's coordinates, at the button's left edge and 30
				// pixels below the click's Y.
				MyMenu.Show(this, new Point(ActionButton.Left, e.Y + 30));
			}
		}

		private void FourierButton_Click(object sender, EventArgs e)
		{
			FourierForm MyForm = new FourierForm();
			MyForm.Show();
		}
		// einde
		
		private void LeadsButton_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ContextMenuStrip MyMenu = new ContextMenuStrip();
				MyMenu.Items.Add("I .. V6", null, InvisibleButton1_Click);
				MyMenu.Items.Add("I .. AVF", null, InvisibleButton2_Click);
				MyMenu.Items.Add("V1 .. V6", null, InvisibleButton3_Click);
				MyMenu.Items.Add("_____________________", null, null);
				MyMenu.Items.Add("TEST", null, InvisibleButton4_Click);
				MyMenu.Items.Add("_____________________", null, null);
				MyMenu.Items.Add(MyLanguage.str1923, null, InvisibleButton5_Click);
				MyMenu.Items.Add(MyLanguage.str1924, null, InvisibleButton6_Click);
				MyMenu.Items.Add("_____________________", null, null);
				
				// Only the values 0 and 1 add a switch item, so any other Cabrera value leaves the
				// menu without one.
				if (MainForm.Cabrera == 0)
				{
					MyMenu.Items.Add("Switch to Cabrera AVL I -AVR II AVF III", null, Cabrera_Click);
				}
				else if (MainForm.Cabrera == 1)
				{
					MyMenu.Items.Add("Switch to classic I II III AVR AVL AVF", null, Cabrera_Click);
				}
				MyMenu.Show(this, new Point(LeadsButton.Left, e.Y + 30));
			}
		}

		/// <summary>
		/// RB picks the layout. SingleLeadView 0 makes the handlers in this file redraw through
		/// DrawAllLeads, and 1 makes them redraw through DrawSingleHintLead.
		/// </summary>
		private void InvisibleButton1_Click(object sender, EventArgs e)
		{
			SingleLeadView = 0;
			RB = 1;
			Done = 0;
			DrawAllLeads(sender, e);
		}

		private void InvisibleButton2_Click(object sender, EventArgs e)
		{
			SingleLeadView = 0;
			RB = 2;
			Done = 0;
			DrawAllLeads(sender, e);
		}

		private void InvisibleButton3_Click(object sender, EventArgs e)
		{
			SingleLeadView = 0;
			RB = 3;
			Done = 0;
			DrawAllLeads(sender, e);
		}

		private void InvisibleButton4_Click(object sender, EventArgs e)
		{
			// This is the only layout in this file that sets SingleLeadView to 1, so the filter
			// and previous handlers then redraw through DrawSingleHintLead. LeadSelection is set
			// to 14 for that view.
			RB = 4;
			SingleLeadView = 1;
			Previous = 0;
			Done = 0;
			LeadSelection = 14;
			DrawSingleHintLead(0, 0, 0);
		}
		
		private void InvisibleButton5_Click(object sender, EventArgs e)
		{
			// Neither this view nor RB 6 changes SingleLeadView or Done. They hide the scrollbar
			// and draw through their own routines.
			RB = 5;
			hScrollBar2.Visible = false;
			Previous = 0;
			AverageGrid(sender, e);
			AverageTekenen(sender, e);
		}

		private void InvisibleButton6_Click(object sender, EventArgs e)
		{
			RB = 6;
			hScrollBar2.Visible = false;
			Previous = 0;
			PreparePaint(sender, e);
			STGraphs(sender, e);
		}

		private void Cabrera_Click(object sender, EventArgs e)
		{
			// This is a toggle: 1 becomes 0, and any other value becomes 1. The classic all-leads
			// layout is then redrawn.
			if(MainForm.Cabrera == 1)
			{
				MainForm.Cabrera = 0;
			}
			else
			{
				MainForm.Cabrera = 1;
			}

			SingleLeadView = 0;
			RB = 1;
			Done = 0;
			DrawAllLeads(sender,e);
		}
				//----------------------------------------------------


		//----------------------------------------------------
		private void FiltersButton_MouseClick(object sender, MouseEventArgs e)
		{
			string Normaal;
            string Filter1;
			string Filter2;
			string Filter3;

			Normaal = MyLanguage.str1730 + " " + MyLanguage.str1925;
			Filter1 = "0.005-105 Hertz -3dB";
			Filter2 = "0.016-105 Hertz -3dB";
			Filter3 = "0.016-40 Hertz -3dB";

			if (e.Button == MouseButtons.Left)
			{
				// RB 6 (the ST view) is reset to layout 1 when the filter menu opens, so a filter
				// change never leaves RB at 6.
				if (RB > 5)
				{
					RB = 1;
				}

				ContextMenuStrip MyMenu = new ContextMenuStrip();
				MyMenu.Items.Add(Normaal, null, F1Button_Click);
				MyMenu.Items.Add(Filter1, null, F2Button_Click);
				MyMenu.Items.Add(Filter2, null, F3Button_Click);
				MyMenu.Items.Add(Filter3, null, F4Button_Click);

				MyMenu.Show(this, new Point(FiltersButton.Left, e.Y + 30));

				// The check marks are set after Show, on the live items. The four (GlobalFilter,
				// GlobalDriftFilter) pairs map to items 0..3, and any other pair leaves no item
				// checked.
				if (MainForm.GlobalFilter == 0 && MainForm.GlobalDriftFilter == 0)
				{
					((ToolStripMenuItem) (MyMenu.Items[0])).Checked = true;
				}
				else if (MainForm.GlobalFilter == 1 && MainForm.GlobalDriftFilter == 0)
				{
					((ToolStripMenuItem) (MyMenu.Items[1])).Checked = true;
				}
				else if (MainForm.GlobalFilter == 1 && MainForm.GlobalDriftFilter == 1)
				{
					((ToolStripMenuItem) (MyMenu.Items[2])).Checked = true;
				}
				else if (MainForm.GlobalFilter == 2 && MainForm.GlobalDriftFilter == 1)
				{
					((ToolStripMenuItem) (MyMenu.Items[3])).Checked = true;
				}
			}
		}

		private void F1Button_Click(object sender, EventArgs e)
		{
			// Only the unfiltered choice rewrites the button text; the other three change only the
			// tooltip.
			FiltersButton.Text = MyLanguage.str1730;
			toolTip1.SetToolTip(FiltersButton, MyLanguage.str1730 + "  " + MyLanguage.str1925);

			MainForm.GlobalFilter = 0;
			MainForm.GlobalDriftFilter = 0;
			// Each filter handler clears Done before FilterStatus and the redraw, and picks
			// DrawAllLeads or DrawSingleHintLead from SingleLeadView.
			Done = 0;

			FilterStatus(sender, e);

			if (SingleLeadView == 0)
			{
				DrawAllLeads(sender, e);
			}
			else
			{
				DrawSingleHintLead(0, 0, 0);
			}
		}

		private void F2Button_Click(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(FiltersButton, MyLanguage.str1730 + " 0.005-105 Hertz -3dB");

			MainForm.GlobalFilter = 1;
			MainForm.GlobalDriftFilter = 0;
			Done = 0;

			FilterStatus(sender, e);

			if (SingleLeadView == 0)
			{
				DrawAllLeads(sender, e);
			}
			else
			{
				DrawSingleHintLead(0, 0, 0);
			}
		}

		private void F3Button_Click(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(FiltersButton, MyLanguage.str1730 + " 0.016-105 Hertz -3dB");

			MainForm.GlobalFilter = 1;
			MainForm.GlobalDriftFilter = 1;
			Done = 0;

			FilterStatus(sender, e);

			if (SingleLeadView == 0)
			{
				DrawAllLeads(sender, e);
			}
			else
			{
				DrawSingleHintLead(0, 0, 0);
			}
		}

		private void F4Button_Click(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(FiltersButton, MyLanguage.str1730 + " 0.016-40 Hertz -3dB");

			MainForm.GlobalFilter = 2;
			MainForm.GlobalDriftFilter = 1;
			Done = 0;

			FilterStatus(sender, e);

			if (SingleLeadView == 0)
			{
				DrawAllLeads(sender, e);
			}
			else
			{
				DrawSingleHintLead(0, 0, 0);
			}
		}

		private void FilterStatus(object sender, EventArgs e)
		{
			string FilterText;

			// An empty default stays in place when the filter pair matches none of the four known
			// combinations.
			FilterText = "";

			if (MainForm.GlobalFilter == 0 && MainForm.GlobalDriftFilter == 0)
			{
				FilterText = MyLanguage.str1730 + " " + MyLanguage.str1925;
			}

			if (MainForm.GlobalFilter == 1 && MainForm.GlobalDriftFilter == 0)
			{
				FilterText = MyLanguage.str1730 + " 0.005..105 Hertz -3dB";
			}

			if (MainForm.GlobalFilter == 1 && MainForm.GlobalDriftFilter == 1)
			{
				FilterText = MyLanguage.str1730 + " 0.016..105 Hertz -3dB";
			}

			if (MainForm.GlobalFilter == 2 && MainForm.GlobalDriftFilter == 1)
			{
				FilterText = MyLanguage.str1730 + " 0.016..40 Hertz -3dB";
			}

			// When ViewStatusLabel is 1, the str1904 text is appended after three spaces.
			if (MainForm.ViewStatusLabel == 1)
			{
				StatusLabel.Text = FilterText + "   " + MyLanguage.str1904;
			}
			else
			{
				StatusLabel.Text = FilterText;
			}
		}
		//--------------------------------------------------------


		private void ButtonPrevious_Click(object sender, EventArgs e)
		{
			Done = 0;

			// Toggles the flag: 0 becomes 1, and any other value becomes 0.
			if (Previous == 0)
			{
				Previous = 1;
			}
			else
			{
				Previous = 0;
			}

			if (SingleLeadView == 0)
			{
				DrawAllLeads(sender, e);
			}
			else
			{
				DrawSingleHintLead(0, 0, 0);
			}
		}
		//--------------------------------------------------------


		private void ImageButton_Click(object sender, EventArgs e)
		{
			// We wanted to save image, first some 'cleanup'
			SaveTekstView(sender, e);

			// The view is reset to all leads with no selection before SaveView runs.
			SingleLeadView = 0;
			LeadSelection = 0;
			GlobalImportant = 0;
			Saved = false;
			SaveView(sender, e);
			// This loop does not pump messages, so Saved must already be true when SaveView
			// returns or the loop never ends.
			do
			{
			} while(Saved == false);

			//first reset the original data

			MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);
			// After reloading, the twelve channels are filtered together with mode 1, and A14 is
			// filtered separately over 3000 samples.
			MyEcgFilter.CentralFilterOfAll(1, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5, ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, 
			                               ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);
			MyEcgFilter.CentralFilter(ref MyEcgFileIO.A14, 0, 3000, MainForm.Gelijkmaker, 14);

			ImageForm FCheck = new ImageForm();
			// The button stays disabled while ImageForm is visible, so only one image form can be
			// opened from here. The loop pumps messages until that form is hidden or closed.
			ImageButton.Enabled = false;
			FCheck.Show();
			
			while (FCheck.Visible == true)
			{
				Application.DoEvents();
			}

			ImageButton.Enabled = true;
		}

		private void RefButton_Click(object sender, EventArgs e)
		{
			// We wanted to set ref, first some 'clean up'

			SaveTekstView(sender, e);
			// AutoRefDone is set only when AIP[3] is greater than 100.
			MainForm.AutoRefDone = false;

			if (MyEcgFileIO.AIP[3] > 100)
			{
				MainForm.AutoRefDone = true;
			}

			RefForm FCheck = new RefForm();
			RefButton.Enabled = false;
			FCheck.Show();
			
			while (FCheck.Visible == true)
			{
				Application.DoEvents();
			}

			RefButton.Enabled = true;
			//first reset the original data

			MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);
			RefDependent(sender, e);
			Done = 0;
			TabControlProtocol(sender, e);
		}


		private void CancelButton_Click(object sender, EventArgs e)
		{
			Previous = 0;
			Done = 0;

			Form.ActiveForm.Close();
		}

		private void ButtonLWplus_Click(object sender, EventArgs e)
		{
			MainForm.SignalThickness = MainForm.SignalThickness + 1;
			SingleLeadView = 0;
			RB = 1;
			Done = 0;
			DrawAllLeads(sender, e);
		}

		private void ButtonLWmin_Click(object sender, EventArgs e)
		{
			// The thickness is never lowered below 0. The increase handler has no upper limit.
			if (MainForm.SignalThickness >= 1)
			{
				MainForm.SignalThickness = MainForm.SignalThickness - 1;
			}

			SingleLeadView = 0;
			RB = 1;
			Done = 0;
			DrawAllLeads(sender, e);
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			RB = 1;
			Done = 0;
			DrawAllLeads(sender, e);
			// The timer disables itself after its first tick, so it redraws only once each time it
			// is enabled.
			timer1.Enabled = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
