/*
 * Shows the magnitude spectrum of each of twelve ECG leads, one lead per panel, taken from a
 * 400-sample window of the file loaded in the constructor. PrepareFourier fills the cosine and
 * sine tables. Fourier multiplies one lead's window by those tables and leaves bins 0..511 in dx
 * and dy. DrawFourier then plots from dx and dy, so each Fourier call must be drawn before the
 * next lead overwrites them. The Shown event, the height box and both radio buttons rerun all
 * twelve leads, while a panel's Paint reruns only its own lead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static System.Math;

namespace Ecg
{
    public class FourierForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the lead samples before the transform and the real parts after it. Indices
        /// 512..1023 are never written, so they stay zero and pad the 400 samples out to 1024.
        /// </summary>
        public double[] dx = new double[1024];
        public double[] dy = new double[1024];
        /// <summary>
        /// Accumulators for one transform, copied back into dx and dy when it ends.
        /// </summary>
        double[] dx2 = new double[512];
        double[] dy2 = new double[512];
        /// <summary>
        /// These are static, so the values written by DrawFourier for leads 1 and 2 outlive this
        /// form. Index 0 is never written.
        /// </summary>
        public static int[] Lead1 = new int[512];
        public static int[] Lead2 = new int[512];
        /// <summary>
        /// Row y, column x holds the cosine (Buffer1) or sine (Buffer2) of 2π·y·x/N, with N being
        /// 1024 or 4096 and 6.28318 standing for 2π. Each table is 512×1024 doubles, about 4 MB.
        /// </summary>
        double[,] Buffer1 = new double[512, 1024];
        double[,] Buffer2 = new double[512, 1024];
        EcgFileIO MyEcgFileIO = new EcgFileIO();


        /// <summary>
        /// Constructor Fourier Form
        /// </summary>
        public FourierForm()
        {
            InitializeComponent();

            // Fills the A1..A12 sample arrays and AIP, which Fourier reads.
            MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);
            this.Left = -20; this.Top = -80; this.Width = Screen.PrimaryScreen.WorkingArea.Width + 14; this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            // The panels form four columns and three rows with a gap of `left` between them. For
            // example, a width of 1934 gives left 24 and a panel width of (1934-96)/4 = 459.
            int left = this.Width / 80; int  top = this.Height / 12; int width = (this.Width - left * 4) / 4; int height = (this.Height - left * 10) / 3;

            panel1.Left = left; panel1.Top = top; panel1.Width = width; panel1.Height = height;
            panel2.Left = left; panel2.Top = top + height + left; panel2.Width = width; panel2.Height = height;
            panel3.Left = left; panel3.Top = top + height * 2 + left * 2; panel3.Width = width; panel3.Height = height;

            panel4.Left = left * 2 + width; panel4.Top = top; panel4.Width = width; panel4.Height = height;
            panel5.Left = left * 2 + width; panel5.Top = top + height + left; panel5.Width = width; panel5.Height = height;
            panel6.Left = left * 2 + width; panel6.Top = top + height * 2 + left * 2; panel6.Width = width; panel6.Height = height;

            panel7.Left = left * 3 + width * 2; panel7.Top = top; panel7.Width = width; panel7.Height = height;
            panel8.Left = left * 3 + width * 2; panel8.Top = top + height + left; panel8.Width = width; panel8.Height = height;
            panel9.Left = left * 3 + width * 2; panel9.Top = top + height * 2 + left * 2; panel9.Width = width; panel9.Height = height;

            panel10.Left = left * 4 + width * 3; panel10.Top = top; panel10.Width = width; panel10.Height = height;
            panel11.Left = left * 4 + width * 3; panel11.Top = top + height + left; panel11.Width = width; panel11.Height = height;
            panel12.Left = left * 4 + width * 3; panel12.Top = top + height * 2 + left * 2; panel12.Width = width; panel12.Height = height;

            QuitButton.Focus();
            PrepareFourier();
        }

        private void QuitButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Prepare FOURIER
        /// </summary>
        public void PrepareFourier()
        {
            // fill Buffers
            int x, y;
            // With N = 1024, row y completes y cycles across the 1024 columns. If neither button
            // is checked, the tables keep their old contents.
            if (radioButton1.Checked == true)
            {
                for (y = 0; y < 512; y++)
                {
                    for (x = 0; x < 1024; x++)
                    {
                        // For example, y=1 and x=256 give cos(π/2) ≈ 0, a quarter cycle in.
                        Buffer1[y, x] = Cos(6.28318 * y * x / 1024);
                        Buffer2[y, x] = Sin(6.28318 * y * x / 1024);
                    }
                }
            }
            // For 0..25 Hertz the bins are a quarter as wide, so the same pixels span a quarter of
            // the frequencies.
            if (radioButton2.Checked == true)
            {
                for (y = 0; y < 512; y++)
                {
                    for (x = 0; x < 1024; x++)
                    {
                        Buffer1[y, x] = Cos(6.28318 * y * x / 4096);
                        Buffer2[y, x] = Sin(6.28318 * y * x / 4096);
                    }
                }
            }
        }
        public void Fourier(int lead, int m)
        {
            int i = 0;  int j = 0; long j1;
            // The window is always 400 samples. AIP[2]=50 gives 10..410, and AIP[2]=500 gives
            // 400..800.
            int left = MyEcgFileIO.AIP[2] - 100; if (left < 10) left = 10; // start 100 samples before the QRS onset
            int right = MyEcgFileIO.AIP[2] + 300; if (right < 410) right = 410;  // ready 300 samples after the QRS onset
            // Only 0..511 needs clearing, because the previous call left its spectrum there.
            for (j = 0; j < 512; j++) dx[j] = 0;
            for (j = 0; j < 512; j++) dy[j] = 0;
            // III, AVR, AVL and AVF are computed from I and II as they are defined (III = II - I),
            // without the levels that loadEcgData gives A3..A6.
            switch (lead)
            {
                case 1:
                    for (j = left; j < right; j++) dx[j - left] = MyEcgFileIO.A1[j];
                    break;
                case 2:
                    for (j = left; j < right; j++) dx[j - left] = MyEcgFileIO.A2[j];
                    break;
                case 3:
                    for (j = left; j < right; j++) dx[j - left] = MyEcgFileIO.A2[j] - MyEcgFileIO.A1[j];
                    break;
                case 4:
                    for (j = left; j < right; j++) dx[j - left] = -(MyEcgFileIO.A1[j] + MyEcgFileIO.A2[j]) / 2.0;
                    break;
                case 5:
                    for (j = left; j < right; j++) dx[j - left] = MyEcgFileIO.A1[j] - MyEcgFileIO.A2[j] / 2.0;
                    break;
                case 6:
                    for (j = left; j < right; j++) dx[j - left] = MyEcgFileIO.A2[j] - MyEcgFileIO.A1[j] / 2.0;
                    break;
                case 7:
                    for (j = left; j < right; j++) dx[j - left] = MyEcgFileIO.A7[j];
                    break;
                case 8:
                    for (j = left; j < right; j++) dx[j - left] = MyEcgFileIO.A8[j];
                    break;
                case 9:
                    for (j = left; j < right; j++) dx[j - left] = MyEcgFileIO.A9[j];
                    break;
                case 10:
                    for (j = left; j < right; j++) dx[j - left] = MyEcgFileIO.A10[j];
                    break;
                case 11:
                    for (j = left; j < right; j++) dx[j - left] = MyEcgFileIO.A11[j];
                    break;
                case 12:
                    for (j = left; j < right; j++) dx[j - left] = MyEcgFileIO.A12[j];
                    break;
            }
            for (i = 0; i < 512; i++)
            {
                dx2[i] = 0.0;
                dy2[i] = 0.0;
            }
            // This is a direct transform of 512×1024 multiply-adds per table. dy takes +sin, so it
            // is the imaginary part with the opposite sign, which the magnitude ignores.
            for (i = 0; i < 512; i++)
            {
                for (j1 = 0; j1 < 1024; j1++)
                {
                    dx2[i] += dx[j1] * Buffer1[i, j1];
                    dy2[i] += dx[j1] * Buffer2[i, j1];

                }
            }
            // After this, dx no longer holds samples, which is why the next call refills it.
            for (i = 0; i < 512; i++)
            {
                dx[i] = dx2[i];
                dy[i] = dy2[i];
            }
        }
        /// <summary>
        /// A panel shown or uncovered draws its lead again: the number in the panel's name.
        /// </summary>
        private void panel_Paint(object sender, PaintEventArgs e)
        {
            Panel pl = (Panel)sender;
            // "panel12".Substring(5) gives "12", so the panel name sets the lead number, from 1 to
            // 12.
            int lead = Int32.Parse(pl.Name.Substring(5));
            // Each repaint recomputes the transform because dx and dy hold only the last lead
            // drawn.
            Fourier(lead, 512);
            DrawFourier(sender, e, pl, lead);
        }

        private void FourierForm_Shown(object sender, EventArgs e)
        {
            // Order matters here. Buffer1 and Buffer2 must be filled before any Fourier call.
            PrepareFourier();
            Fourier(1, 512);
            DrawFourier(sender, e, panel1, 1);
            Fourier(2, 512);
            DrawFourier(sender, e, panel2, 2);
            Fourier(3, 512);
            DrawFourier(sender, e, panel3, 3);

            Fourier(4, 512);
            DrawFourier(sender, e, panel4, 4);
            Fourier(5, 512);
            DrawFourier(sender, e, panel5, 5);
            Fourier(6, 512);
            DrawFourier(sender, e, panel6, 6);

            Fourier(7, 512);
            DrawFourier(sender, e, panel7, 7);
            Fourier(8, 512);
            DrawFourier(sender, e, panel8, 8);
            Fourier(9, 512);
            DrawFourier(sender, e, panel9, 9);

            Fourier(10, 512);
            DrawFourier(sender, e, panel10, 10);
            Fourier(11, 512);
            DrawFourier(sender, e, panel11, 11);
            Fourier(12, 512);
            DrawFourier(sender, e, panel12, 12);
        }

        /// <summary>
        /// Takes no data from sender or e. It draws from whatever dx and dy hold now, so a Fourier
        /// call for the same lead must come first.
        /// </summary>
        private void DrawFourier(object sender, EventArgs e, Panel pl, int lead)
        {
            int i = 0; int height = 5; String s = "";
            double y; double y2 = 0; 
            // Drawing through CreateGraphics is not kept by the panel. It is the Paint handler
            // that draws it again.
            Graphics g = pl.CreateGraphics(); g.Clear(System.Drawing.Color.Cornsilk); Font font = new Font("Microsoft Sans Serif", 8); Font font2 = new Font("Times New Roman", 12);
            Pen p = new Pen(System.Drawing.Color.Cyan, 1);
            // Any text that does not parse as an integer gives a scale of 5.
            try { height = Int32.Parse(comboBoxHeight.Text); }
            catch { height = 5; }

            switch (lead)
            {
                case 1:
                    s = "I";
                    break;
                case 2:
                    s = "II";
                    break;
                case 3:
                    s = "III";
                    break;
                case 4:
                    s = "AVR";
                    break;
                case 5:
                    s = "AVL";
                    break;
                case 6:
                    s = "AVF";
                    break;
                case 7:
                    s = "V1";
                    break;
                case 8:
                    s = "V2";
                    break;
                case 9:
                    s = "V3";
                    break;
                case 10:
                    s = "V4";
                    break;
                case 11:
                    s = "V5";
                    break;
                case 12:
                    s = "V6";
                    break;
                default:
                    break;
            }

            g.DrawString(s, font2, System.Drawing.Brushes.Black, pl.Width / 2 - 8, 20);
            for (i = 0; i < 512; i++)
            {
                // The spacing is pl.Width*50/512 in integer pixels, so a width of 459 gives a line
                // every 44 pixels. Most of the 512 lines fall beyond the panel's right edge.
                g.DrawLine(p, (i * (pl.Width * 50 / 512) - 5), 0, (i * (pl.Width * 50 / 512) - 5), pl.Height - 20);
                // Each grid line steps the label by 10, or by 2.5 in the 0..25 Hertz mode. This
                // matches the four times finer bins of the 4096 table.
                g.DrawString((radioButton2.Checked ? i * 2.5 : i * 10).ToString(), font, System.Drawing.Brushes.Black, 
                    (i * (pl.Width * 50 / 512) - 12), pl.Height - 14);
            }
            Pen p2 = new Pen(System.Drawing.Color.Red, 1);
            // draw lead: each from its own spectrum, so the panel III shows that of II - I
            {
                // One bin is drawn per pixel column, so only bins up to the panel width appear.
                // Because y2 starts at 0, the first segment rises from the bottom edge, and bin 0
                // is skipped.
                for (i = 1; i < 512; i++)
                {
                    y = Sqrt(dx[i] * dx[i] + dy[i] * dy[i]);
                    // For example, a magnitude of 40000 at height 5 gives 200 pixels, and the 20
                    // pixel offset then lifts it clear of the labels.
                    y = y * height / 1000;
                    y += 20;
                    g.DrawLine(p2, i - 1, pl.Height - (float)y2, i, pl.Height - (float)y);
                    // Leads 1 and 2 keep their scaled heights, without the 20 pixel offset, in the
                    // static Lead1 and Lead2 arrays.
                    if (lead == 1) Lead1[i] = (int)y - 20;
                    if (lead == 2) Lead2[i] = (int)y - 20;
                    y2 = y;
                }
            }
            font.Dispose(); font2.Dispose(); p.Dispose(); p2.Dispose();
            g.Dispose();
        }

        private void HelpButton_Click(object sender, System.EventArgs e)
        {
            // Chooses the help text by MainForm.TAAL: 1 gives the Dutch text, 4 the French, and
            // any other value the English.
            if (MainForm.TAAL == 1) MessageBox.Show( "De 12 afleidingen worden in het Fourier frequentie domein weergegeven.\n De horizontale X as is de frequentie.\nDe verticale Y as toont de amplitude van een bepaalde frequentie in het (P)QRST complex.\nDetectie van 50 Hertz storing is een mogelijke toepassing.\n");
            else if (MainForm.TAAL == 4) MessageBox.Show("Analyse selon Fourier des 12 dérivations.\n L'axe X est la fréquence.\nL'axe Y affiche l'importance d'une fréquence dans le complexe (P)QRST.\nDétection des perturbations de 50 Hertz ou autres est facile.\n");
            else MessageBox.Show("All 12 leads are displayed in the Fourier frequency domain. \n The frequency is displayed on the horizontal X axis.\nThe vertical axis is scalable and shows the importance of a frequency in the (P)QRST complex\nDetection of 50 Hertz or other noise is a possible application\n");
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check is what stops a null
            // call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// All twelve panels share panel_Paint. The height box and both radio buttons are routed to
        /// FourierForm_Shown, so any change redraws every lead. A radio switch fires CheckedChanged
        /// on both buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FourierForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.QuitButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.comboBoxHeight = new System.Windows.Forms.ComboBox();
            this.labelAmplitude = new System.Windows.Forms.Label();
            this.HelpButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.panel11.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(12, 119);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(156, 84);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // QuitButton
            // 
            this.QuitButton.BackColor = System.Drawing.SystemColors.Info;
            this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.QuitButton.Image = ((System.Drawing.Image)(resources.GetObject("QuitButton.Image")));
            this.QuitButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.QuitButton.Location = new System.Drawing.Point(1008, 8);
            this.QuitButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.QuitButton.Name = "QuitButton";
            this.QuitButton.Size = new System.Drawing.Size(118, 59);
            this.QuitButton.TabIndex = 3;
            this.QuitButton.Text = "Quit";
            this.QuitButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.QuitButton.UseVisualStyleBackColor = false;
            this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(12, 209);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(156, 84);
            this.panel2.TabIndex = 4;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Location = new System.Drawing.Point(12, 309);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(156, 84);
            this.panel3.TabIndex = 5;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Location = new System.Drawing.Point(177, 119);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(156, 84);
            this.panel4.TabIndex = 6;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Location = new System.Drawing.Point(174, 209);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(156, 84);
            this.panel5.TabIndex = 10;
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Location = new System.Drawing.Point(177, 322);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(156, 84);
            this.panel6.TabIndex = 9;
            this.panel6.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Location = new System.Drawing.Point(355, 121);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(156, 84);
            this.panel7.TabIndex = 8;
            this.panel7.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.White;
            this.panel8.Location = new System.Drawing.Point(355, 219);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(156, 84);
            this.panel8.TabIndex = 7;
            this.panel8.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.Location = new System.Drawing.Point(355, 319);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(156, 84);
            this.panel9.TabIndex = 14;
            this.panel9.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.White;
            this.panel10.Location = new System.Drawing.Point(553, 131);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(156, 84);
            this.panel10.TabIndex = 13;
            this.panel10.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.White;
            this.panel11.Controls.Add(this.textBox1);
            this.panel11.Location = new System.Drawing.Point(553, 229);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(156, 84);
            this.panel11.TabIndex = 12;
            this.panel11.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Info;
            this.textBox1.Location = new System.Drawing.Point(96, 16);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(145, 161);
            this.textBox1.TabIndex = 15;
            this.textBox1.Visible = false;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.White;
            this.panel12.Location = new System.Drawing.Point(550, 319);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(156, 84);
            this.panel12.TabIndex = 11;
            this.panel12.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // comboBoxHeight
            // 
            this.comboBoxHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBoxHeight.FormattingEnabled = true;
            this.comboBoxHeight.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.comboBoxHeight.Location = new System.Drawing.Point(299, 13);
            this.comboBoxHeight.Name = "comboBoxHeight";
            this.comboBoxHeight.Size = new System.Drawing.Size(64, 33);
            this.comboBoxHeight.TabIndex = 15;
            this.comboBoxHeight.Text = "5";
            this.comboBoxHeight.TextChanged += new System.EventHandler(this.FourierForm_Shown);
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F);
            this.labelAmplitude.Location = new System.Drawing.Point(159, 11);
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.Size = new System.Drawing.Size(121, 29);
            this.labelAmplitude.TabIndex = 16;
            this.labelAmplitude.Text = "Amplitude";
            // 
            // HelpButton
            // 
            this.HelpButton.BackColor = System.Drawing.SystemColors.Info;
            this.HelpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.HelpButton.Image = ((System.Drawing.Image)(resources.GetObject("HelpButton.Image")));
            this.HelpButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.HelpButton.Location = new System.Drawing.Point(877, 8);
            this.HelpButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(107, 62);
            this.HelpButton.TabIndex = 30;
            this.HelpButton.Text = "Help";
            this.HelpButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.HelpButton.UseVisualStyleBackColor = false;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new System.Drawing.Point(447, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(278, 75);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            // 
            // radioButton2
            // 
            this.radioButton2.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.radioButton2.Location = new System.Drawing.Point(146, 21);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(116, 35);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "0..25 Hertz";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.FourierForm_Shown);
            // 
            // radioButton1
            // 
            this.radioButton1.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.radioButton1.Location = new System.Drawing.Point(13, 21);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(127, 35);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "0..105 Hertz";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.FourierForm_Shown);
            // 
            // FourierForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1163, 528);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.labelAmplitude);
            this.Controls.Add(this.comboBoxHeight);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.QuitButton);
            this.Controls.Add(this.panel1);
            this.Name = "FourierForm";
            this.Text = "Fourier analysis";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.FourierForm_Shown);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button QuitButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ComboBox comboBoxHeight;
        private System.Windows.Forms.Label labelAmplitude;
        private System.Windows.Forms.Button HelpButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
    } // End FourierForm class
}
