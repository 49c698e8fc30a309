/*
 * Averages signal windows and draws them on the form, writes the patient and conclusion text back
 * to the shared stores, saves the view and recorded files, writes protocol.txt and Protocol.xml,
 * and draws a frontal vector loop. Most handlers read the form's text boxes and copy them into
 * static fields of MyEcgFileIO and MainForm before calling a save routine. SaveTekstView must run
 * before SaveView so that empty boxes already hold their placeholders. Drawing goes through a raw
 * GDI device context taken from a Graphics object. The fields Done, RB and VecDrawed act as flags
 * that decide whether later paint and draw calls do their work.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Timers;
using System.Runtime.InteropServices;

namespace Ecg
{
    public partial class ViewForm : Form
    {
        /// <summary>
        /// Reloads the data, sums up to 17 windows of 300 samples from each of the twelve arrays
        /// A1..A12 and divides them into an average. It then filters each average and draws the
        /// first 220 points in a grid of four columns of three traces.
        /// </summary>
        private void AverageTekenen(object sender, EventArgs e)
        {
            // The second argument of loadEcgData is the scroll value divided by four, so 10 gives
            // 2; any value below 4 gives 0.
            if (hScrollBar1.Value < 4)
            {
                MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);
            }
            else
            {
                MyEcgFileIO.loadEcgData(MainForm.EcgFileName, hScrollBar1.Value / 4);
            }

            int i, j, l;
            int[] A1s2 = new int[3000];
            int[] A2s2 = new int[3000];
            int[] A3s2 = new int[3000];
            int[] A4s2 = new int[3000];
            int[] A5s2 = new int[3000];
            int[] A6s2 = new int[3000];
            int[] A7s2 = new int[3000];
            int[] A8s2 = new int[3000];
            int[] A9s2 = new int[3000];
            int[] A10s2 = new int[3000];
            int[] A11s2 = new int[3000];
            int[] A12s2 = new int[3000];
            i = 0;
            while (i < 300)
            {
                A1s2[i] = 0;
                A2s2[i] = 0;
                A3s2[i] = 0;
                A4s2[i] = 0;
                A5s2[i] = 0;
                A6s2[i] = 0;
                A7s2[i] = 0;
                A8s2[i] = 0;
                A9s2[i] = 0;
                A10s2[i] = 0;
                A11s2[i] = 0;
                A12s2[i] = 0;
                i++;
            }
            int Count = 0;
            i = 0;
            // Scans the first 30 GRAPHPOINT entries. Each entry is taken as a position, and its
            // window starts 60 samples before it.
            while (i < 30)
            {
                Functies.FrequentieBepalen(MyEcgFileIO.A1, MyEcgFileIO.A2, MyEcgFileIO.A7, MyEcgFileIO.A8, MyEcgFileIO.A9, MyEcgFileIO.A10,
                    MyEcgFileIO.A11, MyEcgFileIO.A12);
                // The bounds keep every read index inside the arrays. With an entry of 81 the
                // lowest index is 0 - 60 + 81 = 21. With an entry of 2749 the highest is 299 - 60
                // + 2749 = 2988. Entries equal to 1 are skipped, and Count stops the sum after 17
                // windows.
                if (MainForm.GRAPHPOINT[i] != 1 && MainForm.GRAPHPOINT[i] > 80 && MainForm.GRAPHPOINT[i] < 2750 && Count < 17)
                {
                    j = 0;
                    while (j < 300)
                    {
                        A1s2[j] = A1s2[j] + MyEcgFileIO.A1[j - 60 + MainForm.GRAPHPOINT[i]];
                        A2s2[j] = A2s2[j] + MyEcgFileIO.A2[j - 60 + MainForm.GRAPHPOINT[i]];
                        A3s2[j] = A3s2[j] + MyEcgFileIO.A3[j - 60 + MainForm.GRAPHPOINT[i]];
                        A4s2[j] = A4s2[j] + MyEcgFileIO.A4[j - 60 + MainForm.GRAPHPOINT[i]];
                        A5s2[j] = A5s2[j] + MyEcgFileIO.A5[j - 60 + MainForm.GRAPHPOINT[i]];
                        A6s2[j] = A6s2[j] + MyEcgFileIO.A6[j - 60 + MainForm.GRAPHPOINT[i]];
                        A7s2[j] = A7s2[j] + MyEcgFileIO.A7[j - 60 + MainForm.GRAPHPOINT[i]];
                        A8s2[j] = A8s2[j] + MyEcgFileIO.A8[j - 60 + MainForm.GRAPHPOINT[i]];
                        A9s2[j] = A9s2[j] + MyEcgFileIO.A9[j - 60 + MainForm.GRAPHPOINT[i]];
                        A10s2[j] = A10s2[j] + MyEcgFileIO.A10[j - 60 + MainForm.GRAPHPOINT[i]];
                        A11s2[j] = A11s2[j] + MyEcgFileIO.A11[j - 60 + MainForm.GRAPHPOINT[i]];
                        A12s2[j] = A12s2[j] + MyEcgFileIO.A12[j - 60 + MainForm.GRAPHPOINT[i]];
                        j++;
                    }
                    Count++;
                }
                i++;
            }
            // When no entry qualified, the sums are all zero, and dividing by 1 keeps them zero
            // instead of dividing by zero.
            if (Count == 0)
            {
                Count = 1;
            }
            i = 0;
            // Integer division truncates toward zero, so an average of 7 over 2 windows (14 / 2)
            // is 7, but 15 / 2 is also 7.
            while (i < 300)
            {
                A1s2[i] = A1s2[i] / Count;
                A2s2[i] = A2s2[i] / Count;
                A3s2[i] = A3s2[i] / Count;
                A4s2[i] = A4s2[i] / Count;
                A5s2[i] = A5s2[i] / Count;
                A6s2[i] = A6s2[i] / Count;
                A7s2[i] = A7s2[i] / Count;
                A8s2[i] = A8s2[i] / Count;
                A9s2[i] = A9s2[i] / Count;
                A10s2[i] = A10s2[i] / Count;
                A11s2[i] = A11s2[i] / Count;
                A12s2[i] = A12s2[i] / Count;
                i++;
            }

            // FILTEREN
            MyEcgFilter.CentralFilter(ref A1s2, 0, 300, 125, 14);
            MyEcgFilter.CentralFilter(ref A2s2, 0, 300, 125, 14);
            MyEcgFilter.CentralFilter(ref A3s2, 0, 300, 125, 14);
            MyEcgFilter.CentralFilter(ref A4s2, 0, 300, 125, 14);
            MyEcgFilter.CentralFilter(ref A5s2, 0, 300, 125, 14);
            MyEcgFilter.CentralFilter(ref A6s2, 0, 300, 125, 14);
            MyEcgFilter.CentralFilter(ref A7s2, 0, 300, 125, 14);
            MyEcgFilter.CentralFilter(ref A8s2, 0, 300, 125, 14);
            MyEcgFilter.CentralFilter(ref A9s2, 0, 300, 125, 14);
            MyEcgFilter.CentralFilter(ref A10s2, 0, 300, 125, 14);
            MyEcgFilter.CentralFilter(ref A11s2, 0, 300, 125, 14);
            MyEcgFilter.CentralFilter(ref A12s2, 0, 300, 125, 14);

            // HANDTEKENEN HIERIN

            var graphics = splitContainer1.Panel1.CreateGraphics();
            IntPtr hdc = graphics.GetHdc();
            // The finally block returns the device context to the Graphics object even if a GDI
            // call throws. The Graphics object is disposed only after that release.
            try
            {
                IntPtr pen = CreatePen(PenStyles.PS_SOLID, MainForm.SignalThickness, Functies.intkleur(MainForm.SignalColor));
                SelectObject(hdc, pen);
                int Height = splitContainer1.Panel1.Height;
                int Width = splitContainer1.Panel1.Width;

                // l sets the vertical scale: y = value * Height / l. With GlobalDivider 500 and
                // Height 600, l is 1000, and a value of 200 lands 120 pixels down. When
                // HeightCheckBox is checked, l doubles to 2000, halving that to 60.
                l = MainForm.GlobalDivider * 2;
                if (HeightCheckBox.Checked == true) l = l * 2;
                i = 1;
                // Each step draws a segment from point i-1 to point i. x runs from 51 to 270
                // within each column, and the columns start at 0, Width/4, Width/2 and 3*Width/4.
                // The three rows in a column are offset by 0, Height/3 and 2*Height/3.
                while (i < 220)
                {
                    MoveToEx(hdc, i + 50, A1s2[i - 1] * Height / l, IntPtr.Zero);
                    LineTo(hdc, i + 1 + 50, A1s2[i] * Height / l);
                    MoveToEx(hdc, i + 50, A2s2[i - 1] * Height / l + Height / 3, IntPtr.Zero);
                    LineTo(hdc, i + 1 + 50, A2s2[i] * Height / l + Height / 3);
                    MoveToEx(hdc, i + 50, A3s2[i - 1] * Height / l + Height * 2 / 3, IntPtr.Zero);
                    LineTo(hdc, i + 1 + 50, A3s2[i] * Height / l + Height * 2 / 3);
                    MoveToEx(hdc, i + 50 + Width / 4, A4s2[i - 1] * Height / l, IntPtr.Zero);
                    LineTo(hdc, i + 1 + 50 + Width / 4, A4s2[i] * Height / l);
                    MoveToEx(hdc, i + 50 + Width / 4, A5s2[i - 1] * Height / l + Height / 3, IntPtr.Zero);
                    LineTo(hdc, i + 1 + 50 + Width / 4, A5s2[i] * Height / l + Height / 3);
                    MoveToEx(hdc, i + 50 + Width / 4, A6s2[i - 1] * Height / l + Height * 2 / 3, IntPtr.Zero);
                    LineTo(hdc, i + 1 + 50 + Width / 4, A6s2[i] * Height / l + Height * 2 / 3);
                    MoveToEx(hdc, i + 50 + Width / 2, A7s2[i - 1] * Height / l, IntPtr.Zero);
                    LineTo(hdc, i + 1 + 50 + Width / 2, A7s2[i] * Height / l);
                    MoveToEx(hdc, i + 50 + Width / 2, A8s2[i - 1] * Height / l + Height / 3, IntPtr.Zero);
                    LineTo(hdc, i + 1 + 50 + Width / 2, A8s2[i] * Height / l + Height / 3);
                    MoveToEx(hdc, i + 50 + Width / 2, A9s2[i - 1] * Height / l + Height * 2 / 3, IntPtr.Zero);
                    LineTo(hdc, i + 1 + 50 + Width / 2, A9s2[i] * Height / l + Height * 2 / 3);
                    MoveToEx(hdc, i + 50 + Width * 3 / 4, A10s2[i - 1] * Height / l, IntPtr.Zero);
                    LineTo(hdc, i + 1 + 50 + Width * 3 / 4, A10s2[i] * Height / l);
                    MoveToEx(hdc, i + 50 + Width * 3 / 4, A11s2[i - 1] * Height / l + Height / 3, IntPtr.Zero);
                    LineTo(hdc, i + 1 + 50 + Width * 3 / 4, A11s2[i] * Height / l + Height / 3);
                    MoveToEx(hdc, i + 50 + Width * 3 / 4, A12s2[i - 1] * Height / l + Height * 2 / 3, IntPtr.Zero);
                    LineTo(hdc, i + 1 + 50 + Width * 3 / 4, A12s2[i] * Height / l + Height * 2 / 3);
                    i++;
                }
                DeleteObject(pen);
            }
            finally
            {
                graphics.ReleaseHdc(hdc);
            }
            graphics.Dispose();
        }

        /// <summary>
        /// Saves the text and the view, resets the tabs to the three fixed pages and opens CompForm
        /// with argument 1. Numbered tabs are added only after that form is hidden.
        /// </summary>
        private void CmpButton_Click(object sender, EventArgs e)
        {
            SaveTekstView(sender, e);
            SaveView(sender, e);
            Previous = 0;
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add("Conc");
            tabControl1.TabPages.Add("Hint");
            tabControl1.TabPages.Add("Pers");
            MainForm.GlobalMode = 0;
            CompForm ShowForm = new CompForm(1);
            ShowForm.Show();
            // Pumping messages in this loop keeps the UI responsive while the method waits for the
            // other form to be hidden. Other handlers of this form can run during the wait.
            while (ShowForm.Visible == true)
            {
                Application.DoEvents();
            }
            // Adds one tab per compared file, capped at 10. With CompFileCounter 3, the tabs "1",
            // "2" and "3" are added.
            for (int cc = 0; cc < 10; cc++)
            {
                if (MainForm.CompFileCounter > cc)
                {
                    tabControl1.TabPages.Add((cc + 1).ToString());
                }
            }
        }

        /// <summary>
        /// Marks the checkbox red while checked. Setting Done to 0 lets the next Paint of Panel1
        /// call DrawAllLeads again, and an RB value of 5 is turned back to 1.
        /// </summary>
        private void HeightCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            HeightCheckBox.ForeColor = Color.Black;
            if (HeightCheckBox.Checked == true)
            {
                HeightCheckBox.ForeColor = Color.Red;
            }
            Done = 0;
            if (RB == 5)
            {
                RB = 1;
            }
        }

        /// <summary>
        /// Passes the selected list entry's text to MotivationForm, or an empty string when nothing
        /// is selected (SelectedIndex -1).
        /// </summary>
        private void MotivationButton_Click(object sender, EventArgs e)
        {
            int i = 0;
            string str = "";

            i = listBox1.SelectedIndex;
            if (i > -1)
            {
                str = (listBox1.Items[i]).ToString();
            }
            MotivationForm ShowForm = new MotivationForm(str);
            // The button stays disabled while the loop below pumps messages, so a second click
            // cannot open another MotivationForm during the wait.
            MotivationButton.Enabled = false;
            ShowForm.Show();
            while (ShowForm.Visible == true)
            {
                Application.DoEvents();
            }
            MotivationButton.Enabled = true;

        }

        /// <summary>
        /// Panel1 is redrawn through DrawAllLeads only while Done is 0. QuitButton_Click sets Done
        /// to 1, and HeightCheckBox_CheckedChanged sets it back to 0.
        /// </summary>
        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {
            if (Done == 0)
            {
                DrawAllLeads(sender, e);
            }
        }

        /// <summary>
        /// Appends the current date and time, formatted by the current culture, at the end of the
        /// text with no separator.
        /// </summary>
        private void textBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.DateTime currentTime = new System.DateTime();
            currentTime = System.DateTime.Now;
            textBox1.AppendText(currentTime.ToString());
        }

        /// <summary>
        /// Saves the text and the view, then opens CompForm with argument 0 without waiting for it.
        /// </summary>
        private void CompGraphs_Click(object sender, EventArgs e)
        {
            SaveTekstView(sender, e);
            SaveView(sender, e);
            var ShowForm = new CompForm(0);
            ShowForm.Show();
        }

        /// <summary>
        /// Resets the view state, saves, writes a plain text protocol and an XML protocol to the
        /// current working directory, then closes the active form.
        /// </summary>
        private void QuitButton_Click(object sender, EventArgs e)
        {
            Previous = 0;
            SingleLeadView = 0;
            LeadSelection = 0;
            GlobalImportant = 0;
            RB = 1;
            Done = 1;
            Previous = 0;
            MainForm.Tabulator = tabControl1.SelectedIndex;


            string Line1 = "";
            string Line2 = "";
            string Line3 = "";
            string Line4 = "";
            string Line5 = "";
            string Line6 = "";


            // The six conclusion lines are read before the saves so that the same trimmed text
            // goes into both protocol files.
            Line1 = TtextBox1.Text.Trim();
            Line2 = TtextBox2.Text.Trim();
            Line3 = TtextBox3.Text.Trim();
            Line4 = TtextBox4.Text.Trim();
            Line5 = TtextBox5.Text.Trim();
            Line6 = TtextBox6.Text.Trim();

            SaveTekstView(sender, e);
            SaveView(sender, e);
            // The relative names mean both files land in whatever the current directory is at this
            // moment. Each StreamWriter overwrites an existing file.
            using (System.IO.StreamWriter file = new System.IO.StreamWriter("protocol.txt"))
            {
                file.WriteLine("Protocol Ecg " + System.DateTime.Now.ToString());
                file.WriteLine(MyEcgFileIO.PatientName.Trim() + " " + MyEcgFileIO.PatientFirstName.Trim());
                file.WriteLine(MyEcgFileIO.PatientBirthDate.Trim() + " " + MyEcgFileIO.PatientDossier.Trim());
                file.WriteLine("Freq " + MainForm.Frequentie.ToString());
                file.WriteLine("P ° " + MainForm.Paxis.ToString());
                file.WriteLine("QRS ° " + MainForm.QRSaxis.ToString());
                file.WriteLine("T ° " + MainForm.Taxis.ToString());
                // The PQ value is written only when AIP[0] is above 10. Otherwise the label is
                // written with no value.
                if (MyEcgFileIO.AIP[0] > 10)
                {
                    file.WriteLine("PQ " + MainForm.PQtime.ToString());
                }
                else
                {
                    file.WriteLine("PQ ");
                }
                file.WriteLine("QRS " + MainForm.QRStime.ToString());
                file.WriteLine("QT " + MainForm.QTtime.ToString());
                file.WriteLine("QTc " + MainForm.QTcTime.ToString());
                file.WriteLine(Line1);
                file.WriteLine(Line2);
                file.WriteLine(Line3);
                file.WriteLine(Line4);
                file.WriteLine(Line5);
                file.WriteLine(Line6);
                file.WriteLine(MyEcgFileIO.SG15.ToString() + " " + MainForm.GlobalRecordDate);
                file.Close();
            }
            // Free text and patient fields pass through SecurityElement.Escape, so characters such
            // as < and & are written as entities. Numeric values are written as they are.
            using (System.IO.StreamWriter file = new System.IO.StreamWriter("Protocol.xml"))
            {
                file.WriteLine("<!-- XML OUTPUT PROTOCOL ECG F12 -->");
                file.WriteLine("<!-- Feel free to use it !  -->");
                file.WriteLine("<PROTOCOL_ECG>");
                file.WriteLine("<PERSONALIA>");
                file.WriteLine("<PATIENTNAME>" + System.Security.SecurityElement.Escape(MyEcgFileIO.PatientName.Trim()) + "</PATIENTNAME>");
                file.WriteLine("<PATIENTFIRSTNAME>" + System.Security.SecurityElement.Escape(MyEcgFileIO.PatientFirstName.Trim()) + "</PATIENTFIRSTNAME>");
                file.WriteLine("<PATIENTBIRTHDATE>" + System.Security.SecurityElement.Escape(MyEcgFileIO.PatientBirthDate.Trim()) + "</PATIENTBIRTHDATE>");
                file.WriteLine("<PATIENTID>" + System.Security.SecurityElement.Escape(MyEcgFileIO.PatientDossier.Trim()) + "</PATIENTID>");
                file.WriteLine("</PERSONALIA>");
                file.WriteLine("<PROTOCOL>");
                file.WriteLine("<FREQUENCY>" + MainForm.Frequentie.ToString() + "</FREQUENCY>");
                // When AIP[0] is 10 or less, the AXE_P and PQ elements are left out of the XML
                // entirely. The text file still writes the P axis.
                if (MyEcgFileIO.AIP[0] > 10)
                {
                    file.WriteLine("<AXE_P>" + MainForm.Paxis.ToString() + "</AXE_P>");
                }
                file.WriteLine("<AXE_QRS>" + MainForm.QRSaxis.ToString() + "</AXE_QRS>");
                file.WriteLine("<AXE_T>" + MainForm.Taxis.ToString() + "</AXE_T>");
                if (MyEcgFileIO.AIP[0] > 10)
                {
                    file.WriteLine("<PQ>" + MainForm.PQtime.ToString() + "</PQ>");
                }
                file.WriteLine("<QRS>" + MainForm.QRStime.ToString() + "</QRS>");
                file.WriteLine("<QT>" + MainForm.QTtime.ToString() + "</QT>");
                file.WriteLine("<QTc>" + MainForm.QTcTime.ToString() + "</QTc>");
                file.WriteLine("<LINE1>" + System.Security.SecurityElement.Escape(Line1) + "</LINE1>");
                file.WriteLine("<LINE2>" + System.Security.SecurityElement.Escape(Line2) + "</LINE2>");
                file.WriteLine("<LINE3>" + System.Security.SecurityElement.Escape(Line3) + "</LINE3>");
                file.WriteLine("<LINE4>" + System.Security.SecurityElement.Escape(Line4) + "</LINE4>");
                file.WriteLine("<LINE5>" + System.Security.SecurityElement.Escape(Line5) + "</LINE5>");
                file.WriteLine("<LINE6>" + System.Security.SecurityElement.Escape(Line6) + "</LINE6>");
                file.WriteLine("<USER>" + System.Security.SecurityElement.Escape(MyEcgFileIO.SG15.ToString() + MainForm.GlobalRecordDate) + "</USER>");
                file.WriteLine("</PROTOCOL>");
                file.WriteLine("</PROTOCOL_ECG>");
                file.Close();
            }
            // Closes the form that is active when this line runs.
            ActiveForm.Close();
        }

        /// <summary>
        /// Fills empty patient boxes with "_" and an empty sex box with "M", then copies the
        /// trimmed values into MyEcgFileIO and MainForm and stores the conclusion lines. Only an
        /// exactly empty box gets a placeholder; a box of spaces trims to an empty string.
        /// </summary>
        private void SaveTekstView(object sender, EventArgs e)
        {
            if (NameBox.Text == "")
            {
                NameBox.Text = "_";
            }
            if (FirstNameBox.Text == "")
            {
                FirstNameBox.Text = "_";
            }
            if (IdBox.Text == "")
            {
                IdBox.Text = "_";
            }
            if (BirthBox.Text == "")
            {
                BirthBox.Text = "_";
            }
            if (SexBox.Text == "")
            {
                SexBox.Text = "M";
            }
            MyEcgFileIO.PatientName = NameBox.Text.Trim();
            MyEcgFileIO.PatientFirstName = FirstNameBox.Text.Trim();
            MyEcgFileIO.PatientBirthDate = BirthBox.Text.Trim();
            MyEcgFileIO.PatientDossier = IdBox.Text.Trim();
            MyEcgFileIO.PatientSex = SexBox.Text.Trim();
            MainForm.GlobalAttribuutString = textBox3.Text.Trim();
            MainForm.Tabulator = tabControl1.SelectedIndex;
            ExtractConclusion(sender, e);
        }

        /// <summary>
        /// Copies the six conclusion boxes into one of five sets of six fields, chosen by
        /// MainForm.TAAL from 1 to 5. Any other TAAL value stores nothing.
        /// </summary>
        private void ExtractConclusion(object sender, EventArgs e)
        {
            if (MainForm.TAAL == 1)
            {
                MyEcgFileIO.SG9 = TtextBox1.Text.Trim();
                MyEcgFileIO.SG10 = TtextBox2.Text.Trim();
                MyEcgFileIO.SG11 = TtextBox3.Text.Trim();
                MyEcgFileIO.SG12 = TtextBox4.Text.Trim();
                MyEcgFileIO.SG13 = TtextBox5.Text.Trim();
                MyEcgFileIO.SG14 = TtextBox6.Text.Trim();
            }

            if (MainForm.TAAL == 2)
            {
                MyEcgFileIO.DG9 = TtextBox1.Text.Trim();
                MyEcgFileIO.DG10 = TtextBox2.Text.Trim();
                MyEcgFileIO.DG11 = TtextBox3.Text.Trim();
                MyEcgFileIO.DG12 = TtextBox4.Text.Trim();
                MyEcgFileIO.DG13 = TtextBox5.Text.Trim();
                MyEcgFileIO.DG14 = TtextBox6.Text.Trim();
            }

            if (MainForm.TAAL == 3)
            {
                MyEcgFileIO.EG9 = TtextBox1.Text.Trim();
                MyEcgFileIO.EG10 = TtextBox2.Text.Trim();
                MyEcgFileIO.EG11 = TtextBox3.Text.Trim();
                MyEcgFileIO.EG12 = TtextBox4.Text.Trim();
                MyEcgFileIO.EG13 = TtextBox5.Text.Trim();
                MyEcgFileIO.EG14 = TtextBox6.Text.Trim();
            }

            if (MainForm.TAAL == 4)
            {
                MyEcgFileIO.FG9 = TtextBox1.Text.Trim();
                MyEcgFileIO.FG10 = TtextBox2.Text.Trim();
                MyEcgFileIO.FG11 = TtextBox3.Text.Trim();
                MyEcgFileIO.FG12 = TtextBox4.Text.Trim();
                MyEcgFileIO.FG13 = TtextBox5.Text.Trim();
                MyEcgFileIO.FG14 = TtextBox6.Text.Trim();
            }

            if (MainForm.TAAL == 5)
            {
                MyEcgFileIO.ESG9 = TtextBox1.Text.Trim();
                MyEcgFileIO.ESG10 = TtextBox2.Text.Trim();
                MyEcgFileIO.ESG11 = TtextBox3.Text.Trim();
                MyEcgFileIO.ESG12 = TtextBox4.Text.Trim();
                MyEcgFileIO.ESG13 = TtextBox5.Text.Trim();
                MyEcgFileIO.ESG14 = TtextBox6.Text.Trim();
            }

        }

        /// <summary>
        /// Reads the boxes again, so when SaveTekstView has run first, the placeholders are what
        /// gets saved. It then writes them with the attribute text to MainForm.EcgFileName and sets
        /// Saved.
        /// </summary>
        private void SaveView(object sender, EventArgs e)
        {
            string AttribuutString = textBox3.Text.Trim();
            string PatientName = NameBox.Text.Trim();
            string PatientFirstName = FirstNameBox.Text.Trim();
            string PatientBirthDate = BirthBox.Text.Trim();
            string PatientDossier = IdBox.Text.Trim();
            string PatientSex = SexBox.Text.Trim();
            MyEcgFileIO.saveViewEcgData(MainForm.EcgFileName, AttribuutString, PatientName, PatientFirstName,
                PatientBirthDate, PatientDossier, PatientSex);
            Saved = true;
        }

        /// <summary>
        /// Builds a file name from the current date and time, stores the patient fields and
        /// conclusion, and saves the recorded data under MainForm.WorkDir.
        /// </summary>
        private void ExtractButton_Click(object sender, EventArgs e)
        {
            string RecordDate;
            RecordDate = System.DateTime.Now.ToString(); // "02.11.2005 15:27:11";
            string DatumD = "";
            string DatumM = "";
            string DatumY = "";
            string Datumt = "";
            int a, b, c;
            // Splits the date text on its first two slashes and the first space after them. If the
            // culture's date has no "/", every part stays empty and the name becomes just ".F12".
            if (RecordDate.Contains("/"))
            {

                a = RecordDate.IndexOf("/");
                DatumD = RecordDate.Substring(0, a);
                b = RecordDate.IndexOf("/", a + 1);
                if ((b - (a + 1)) > 0)
                {
                    DatumM = RecordDate.Substring(a + 1, b - (a + 1));
                }
                else
                {
                    DatumM = "01";
                }
                c = RecordDate.IndexOf(" ", b + 1);
                DatumY = RecordDate.Substring((b + 1), c - (b + 1));
                Datumt = RecordDate.Substring(c + 1);
            }

            // Single-digit parts get a leading zero, so "2" becomes "02".
            if (DatumD.Trim().Length == 1)
            { DatumD = "0" + DatumD.Trim(); }

            if (DatumM.Trim().Length == 1)
            { DatumM = "0" + DatumM.Trim(); }

            if (DatumY.Trim().Length == 1)
            { DatumY = "0" + DatumY.Trim(); }

            RecordDate = "";
            // A two-character first part gives year/month/first-part order. A two-character year
            // part overrides that with first-part/month/year. For "2/11/2005 15:27:11" this yields
            // "2005/11/02 15:27:11". For "2005/11/02 15:27:11" the second rule keeps "2005/11/02
            // 15:27:11".
            if (DatumD.Length == 2) { RecordDate = DatumY.Trim() + "/" + DatumM.Trim() + "/" + DatumD.Trim() + " " + Datumt.Trim(); }
            if (DatumY.Length == 2) { RecordDate = DatumD.Trim() + "/" + DatumM.Trim() + "/" + DatumY.Trim() + " " + Datumt.Trim(); } // d / m / y

            // Slashes, colons and spaces become underscores, so the example gives
            // "2005_11_02_15_27_11.F12".
            RecordDate = RecordDate.Replace('/', '_');
            RecordDate = RecordDate.Replace(':', '_');
            RecordDate = RecordDate.Replace(' ', '_');
            RecordDate = RecordDate + ".F12";
            string RecordEcgFilename = MainForm.WorkDir + "\\" + RecordDate;

            if (NameBox.Text == "")
            {
                NameBox.Text = "_";
            }
            if (FirstNameBox.Text == "")
            {
                FirstNameBox.Text = "_";
            }
            if (IdBox.Text == "")
            {
                IdBox.Text = "_";
            }
            if (BirthBox.Text == "")
            {
                BirthBox.Text = "_";
            }
            if (SexBox.Text == "")
            {
                SexBox.Text = "M";
            }

            MyEcgFileIO.PatientName = NameBox.Text.Trim();
            MyEcgFileIO.PatientFirstName = FirstNameBox.Text.Trim();
            MyEcgFileIO.PatientBirthDate = BirthBox.Text.Trim();
            MyEcgFileIO.PatientDossier = IdBox.Text.Trim();
            MyEcgFileIO.PatientSex = SexBox.Text.Trim();
            MainForm.PatientName = NameBox.Text.Trim();
            MainForm.PatientFirstName = FirstNameBox.Text.Trim();
            MainForm.PatientBirthDate = BirthBox.Text.Trim();
            MainForm.PatientDossier = IdBox.Text.Trim();
            MainForm.PatientSex = SexBox.Text.Trim();
            MainForm.GlobalAttribuutString = textBox3.Text.Trim();
            // The working directory is set to WorkDir before and after ExtractConclusion. The file
            // name itself is already a full path under WorkDir.
            Directory.SetCurrentDirectory(MainForm.WorkDir);
            ExtractConclusion(sender, e);
            Directory.SetCurrentDirectory(MainForm.WorkDir);
            int Version = 0;
            // Version starts at 0 and is passed by reference, so saveRecordedEcgData can hand a
            // value back through it.
            MyEcgFileIO.saveRecordedEcgData(RecordEcgFilename, 1, ref Version, 0, 0, 0);
            MainForm.ExtractionDone = 1;
            Saved = true;
        }

        /// <summary>
        /// Smooths A1 and A6 and scales them from the spread between AIP[2] and AIP[3]. It then
        /// plots three loops as x/y pairs around the panel centre and labels the panel. The drawing
        /// runs only while VecDrawed is 0.
        /// </summary>
        public void DrawVecPanel(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;
            int k = 0;
            int CentreX = VecPanel.Width / 2;
            int CentreY = VecPanel.Height / 2;
            int[] LaiF = new int[3000];
            int[] LaiH = new int[3000];
            i = 4;
            // Six-sample moving average over indices i-3 to i+2 for i from 4 to 2994. Entries 0–3
            // and 2995–2999 stay zero.
            while (i < 2995)
            {
                k = 0;
                for (j = i - 3; j < i + 3; j++)
                {
                    k += MyEcgFileIO.A1[j];
                }
                LaiF[i] = k / 6;
                i++;
            }
            i = 4;
            while (i < 2995)
            {
                k = 0;
                for (j = i - 3; j < i + 3; j++)
                {
                    k += MyEcgFileIO.A6[j];
                }
                LaiH[i] = k / 6;
                i++;
            }
            MyEcgFilter.CentralFilter(ref LaiF, 0, 3000, 125, 1);
            MyEcgFilter.CentralFilter(ref LaiH, 0, 3000, 125, 1);
            int HOOGSTE = 0;
            // HOOGSTE becomes the largest absolute distance of either smoothed array from its
            // value at AIP[2], over the range AIP[2] up to AIP[3].
            for (i = MyEcgFileIO.AIP[2]; i < MyEcgFileIO.AIP[3]; i++)
            {
                if (HOOGSTE < (Math.Abs(LaiF[MyEcgFileIO.AIP[2]] - LaiF[i])))
                {
                    HOOGSTE = Math.Abs(LaiF[MyEcgFileIO.AIP[2]] - LaiF[i]);
                }
                if (HOOGSTE < (Math.Abs(LaiH[MyEcgFileIO.AIP[2]] - LaiH[i])))
                {
                    HOOGSTE = Math.Abs(LaiH[MyEcgFileIO.AIP[2]] - LaiH[i]);
                }
            }

            // The scale makes the largest excursion reach half the panel height. With height 200
            // and HOOGSTE 50, Schaal is 2, so a distance of 50 maps to 100 pixels from the centre.
            float Schaal = (float)VecPanel.Height / (2 * (float)HOOGSTE);

            // The smoothing and scale are computed before this check, but nothing is drawn once
            // VecDrawed is 1.
            if (VecDrawed == 1)
            {
                return;
            }

            var graphics = VecPanel.CreateGraphics();
            var myBrush = new SolidBrush(Functies.kleur(MainForm.FondColor));
            var BigRectangle = new Rectangle(0, 0, VecPanel.Width, VecPanel.Height);
            graphics.FillRectangle(myBrush, BigRectangle);
            myBrush.Dispose();
            IntPtr graph = graphics.GetHdc();
            IntPtr pent = CreatePen(PenStyles.PS_SOLID, MainForm.GridThickness, Functies.intkleur(MainForm.GridColor));
            SelectObject(graph, pent);
            // Tekenen

            MoveToEx(graph, CentreX, 0, IntPtr.Zero);
            LineTo(graph, CentreX, VecPanel.Height);
            MoveToEx(graph, 0, CentreY, IntPtr.Zero);
            LineTo(graph, VecPanel.Width, CentreY);

            // This loop is drawn only when AIP[0] is above 10. Points are taken relative to the
            // value at AIP[0]: the reference minus the current value, so a rise in LaiF moves left
            // and a rise in LaiH moves up. The line from the centre to the AIP[1] point is drawn
            // again on each pass.
            if (MyEcgFileIO.AIP[0] > 10)
            {
                // Each segment starts at index i-1, so the first segment uses the sample just
                // before AIP[0].
                for (i = MyEcgFileIO.AIP[0]; i < MyEcgFileIO.AIP[1]; i++)
                {
                    MoveToEx(graph, CentreX + (int)((LaiF[MyEcgFileIO.AIP[0]] - LaiF[i - 1]) * Schaal), CentreY + (int)((LaiH[MyEcgFileIO.AIP[0]] - LaiH[i - 1]) * Schaal), IntPtr.Zero);
                    LineTo(graph, CentreX + (int)((LaiF[MyEcgFileIO.AIP[0]] - LaiF[i]) * Schaal), CentreY + (int)((LaiH[MyEcgFileIO.AIP[0]] - LaiH[i]) * Schaal));

                    MoveToEx(graph, CentreX, CentreY, IntPtr.Zero);
                    LineTo(graph, CentreX + (int)((LaiF[MyEcgFileIO.AIP[0]] - LaiF[MyEcgFileIO.AIP[1]]) * Schaal), CentreY + (int)((LaiH[MyEcgFileIO.AIP[0]] - LaiH[MyEcgFileIO.AIP[1]]) * Schaal));
                }
            }
            DeleteObject(pent);

            pent = CreatePen(PenStyles.PS_SOLID, 1, Functies.intkleur(MainForm.SignalColor));
            SelectObject(graph, pent);
            // The loop from AIP[2] to AIP[3] is drawn with the signal colour, relative to the
            // value at AIP[2].
            for (i = MyEcgFileIO.AIP[2]; i < MyEcgFileIO.AIP[3]; i++)
            {
                MoveToEx(graph, CentreX + (int)((LaiF[MyEcgFileIO.AIP[2]] - LaiF[i - 1]) * Schaal), CentreY + (int)((LaiH[MyEcgFileIO.AIP[2]] - LaiH[i - 1]) * Schaal), IntPtr.Zero);
                LineTo(graph, CentreX + (int)((LaiF[MyEcgFileIO.AIP[2]] - LaiF[i]) * Schaal), CentreY + (int)((LaiH[MyEcgFileIO.AIP[2]] - LaiH[i]) * Schaal));

                // On every fifth index, two extra strokes are drawn from points 8 pixels above and
                // below the previous point to the current point.
                if ((i % 5) == 0)
                {
                    MoveToEx(graph, CentreX + (int)((LaiF[MyEcgFileIO.AIP[2]] - LaiF[i - 1]) * Schaal), CentreY + (int)((LaiH[MyEcgFileIO.AIP[2]] - LaiH[i - 1]) * Schaal) + 8, IntPtr.Zero);
                    LineTo(graph, CentreX + (int)((LaiF[MyEcgFileIO.AIP[2]] - LaiF[i]) * Schaal), (int)((CentreY + (LaiH[MyEcgFileIO.AIP[2]] - LaiH[i]) * Schaal)));

                    MoveToEx(graph, CentreX + (int)((LaiF[MyEcgFileIO.AIP[2]] - LaiF[i - 1]) * Schaal), CentreY + (int)((LaiH[MyEcgFileIO.AIP[2]] - LaiH[i - 1]) * Schaal) - 8, IntPtr.Zero);
                    LineTo(graph, CentreX + (int)((LaiF[MyEcgFileIO.AIP[2]] - LaiF[i]) * Schaal), CentreY + (int)((LaiH[MyEcgFileIO.AIP[2]] - LaiH[i]) * Schaal));
                }
            }
            DeleteObject(pent);
            pent = CreatePen(PenStyles.PS_SOLID, 1, 16711680);
            SelectObject(graph, pent);
            // The third loop uses AIP[4] to AIP[5] with its own pen. Like the first loop, it draws
            // a line from the centre to its end point on each pass.
            for (i = MyEcgFileIO.AIP[4]; i < MyEcgFileIO.AIP[5]; i++)
            {
                MoveToEx(graph, CentreX + (int)((LaiF[MyEcgFileIO.AIP[4]] - LaiF[i - 1]) * Schaal), CentreY + (int)((LaiH[MyEcgFileIO.AIP[4]] - LaiH[i - 1]) * Schaal), IntPtr.Zero);
                LineTo(graph, CentreX + (int)((LaiF[MyEcgFileIO.AIP[4]] - LaiF[i]) * Schaal), CentreY + (int)((LaiH[MyEcgFileIO.AIP[4]] - LaiH[i]) * Schaal));


                MoveToEx(graph, CentreX, CentreY, IntPtr.Zero);
                LineTo(graph, CentreX + (int)((LaiF[MyEcgFileIO.AIP[4]] - LaiF[MyEcgFileIO.AIP[5]]) * Schaal), CentreY + (int)((LaiH[MyEcgFileIO.AIP[4]] - LaiH[MyEcgFileIO.AIP[5]]) * Schaal));

            }
            DeleteObject(pent);
            // The device context is released before DrawString, because GDI+ calls on a Graphics
            // object fail while its HDC is held.
            graphics.ReleaseHdc(graph);
            var MyFont = new Font("Arial", 8);
            graphics.DrawString("Frontal vecto", MyFont, Brushes.Black, 2, VecPanel.Height - 22);
            MyFont.Dispose();
            graphics.Dispose();
            // Marks the panel as drawn, so later calls return before drawing.
            VecDrawed = 1;
        }

        /// <summary>
        /// Acts only when RB is 2. After a Yes, it shows hScrollBar2 and redraws through Tekenen; a
        /// No, or any other RB value, does nothing.
        /// </summary>
        private void DrLabel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (RB == 2)
            {
                if (MessageBox.Show("III..AVF synthesis ?\nTranslate lead I by means of the horizontal scrollbar\nObserve the modifications in the other leads\nNo modification in the original record", "For advanced users", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    hScrollBar2.Visible = true;
                    Tekenen(sender, e);
                    hScrollBar2.Visible = true;
                    return;
                }
                else
                {
                    return;
                }
            }
        }

    }
}
