namespace Ecg
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// The reference-point screen. It shows one beat (1.5 s from half a second before a QRS onset
	/// that FrequentieBepalen found) of block 0 of MainForm.EcgFileName in two leads; the user
	/// clicks P onset, P end, QRS onset, QRS end, T onset and T end, or the last four when there
	/// is no P wave. Save writes them as AIP[0..5] (sample indexes of the block, 0 for an absent P
	/// wave) at offset 54000; the callers reload the file. With MainForm.AutoRefDone the points
	/// already in the file are shown and saved again unless new ones are clicked.
	/// </summary>
	public class RefForm : Form
	{
		public RefForm()
		{
			InitializeComponent();
			MyLanguage.Translate();
			Text = MyLanguage.str1410;
			InfoLabel.Text = MyLanguage.str1910 + "\n\n" + MyLanguage.str1911 + "\n\n" + MyLanguage.str1912 + "\n\n" + MyLanguage.str1913 + "\n\n" + MyLanguage.str1914;
			LeadsButton.Text = MyLanguage.str1917;
			SaveButton.Text = MyLanguage.str1140;
			CancelButton.Text = MyLanguage.str1850;
			Marks = new string[] { "P " + MyLanguage.str1915, "P " + MyLanguage.str1916, "QRS " + MyLanguage.str1915, "QRS " + MyLanguage.str1916, "T " + MyLanguage.str1915, "T " + MyLanguage.str1916 };

			BackColor = Functies.kleur(MainForm.FondColor);
			Color kleur = Functies.kleur(MainForm.IconColor);
			PButton.BackColor = kleur;
			LeadsButton.BackColor = kleur;
			SaveButton.BackColor = kleur;
			CancelButton.BackColor = kleur;
			Rectangle r = Screen.PrimaryScreen.WorkingArea;
			Location = new Point(5, 5);
			Size = new Size(r.Width - 20, r.Height - 20);

			MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);
			MyEcgFilter.CentralFilterOfAll(1, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5, ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);
			Functies.FrequentieBepalen(MyEcgFileIO.A1, MyEcgFileIO.A2, MyEcgFileIO.A7, MyEcgFileIO.A8, MyEcgFileIO.A9, MyEcgFileIO.A10, MyEcgFileIO.A11, MyEcgFileIO.A12);
			int i;
			for (i = 0; i < 60; i++)
				{
					if (MainForm.GRAPHPOINT[i] > 1)
						{
							Beats[BeatCount++] = MainForm.GRAPHPOINT[i];
						}
				}
			// Without detected beats the block is shown in consecutive windows.
			if (BeatCount == 0)
				{
					for (i = 150; i < 3000; i += WindowLength)
						{
							Beats[BeatCount++] = i;
						}
				}
			for (i = 0; i < 6; i++)
				{
					Points[i] = MyEcgFileIO.AIP[i];
				}
			PWave = !MainForm.AutoRefDone || Points[0] > 10;
			Clicks = MainForm.AutoRefDone ? Needed() : 0;
			// The first beat may be cut off at the start of the block: the second is offered,
			// or the one holding the QRS onset already in the file.
			int beat = BeatCount > 1 ? 1 : 0;
			for (i = 0; MainForm.AutoRefDone && i < BeatCount; i++)
				{
					if (Beats[i] - 150 <= Points[2])
						{
							beat = i;
						}
				}
			hScrollBar1.Maximum = BeatCount - 1;
			hScrollBar1.Value = beat;
			ShowBeat();
		}

		const int WindowLength = 450;
		Language MyLanguage = new Language();
		EcgFileIO MyEcgFileIO = new EcgFileIO();
		EcgFilter MyEcgFilter = new EcgFilter();
		int[] Beats = new int[60];
		int BeatCount;
		int WindowStart;
		int LeadPair;
		bool PWave;
		int[] Points = new int[6];
		int Clicks;
		string[] Marks;

		private int Needed()
		{
			return PWave ? 6 : 4;
		}

		/// <summary>
		/// Puts the beat of the scrollbar in the window and tells the next point to click.
		/// </summary>
		private void ShowBeat()
		{
			WindowStart = Math.Max(0, Math.Min(3000 - WindowLength, Beats[hScrollBar1.Value] - 150));
			PButton.Text = PWave ? MyLanguage.str1420 : MyLanguage.str1430;
			string[] next = { MyLanguage.str1440, MyLanguage.str1450, MyLanguage.str1460, MyLanguage.str1470, MyLanguage.str1480, MyLanguage.str1490 };
			StatusLabel.Text = Clicks < Needed() ? next[6 - Needed() + Clicks] : MyLanguage.str1914;
			BeatPanel.Invalidate();
		}

		/// <summary>
		/// A click places the next point at the sample under the mouse; a click after the last
		/// point starts the series again.
		/// </summary>
		private void BeatPanel_MouseDown(object sender, MouseEventArgs e)
		{
			if (Clicks == Needed())
				{
					Clicks = 0;
				}
			Points[6 - Needed() + Clicks] = WindowStart + e.X * WindowLength / BeatPanel.Width;
			Clicks++;
			ShowBeat();
		}

		private void PButton_Click(object sender, EventArgs e)
		{
			PWave = !PWave;
			Clicks = 0;
			ShowBeat();
		}

		private void LeadsButton_Click(object sender, EventArgs e)
		{
			LeadPair = (LeadPair + 1) % 6;
			BeatPanel.Invalidate();
		}

		private void hScrollBar1_ValueChanged(object sender, EventArgs e)
		{
			ShowBeat();
		}

		/// <summary>
		/// Writes the points into block 0 of the file and closes; with points missing it asks for
		/// them (str1719).
		/// </summary>
		private void SaveButton_Click(object sender, EventArgs e)
		{
			if (Clicks < Needed())
				{
					MessageBox.Show(MyLanguage.str1719);
					return;
				}
			if (!PWave)
				{
					Points[0] = 0;
					Points[1] = 0;
				}
			Directory.SetCurrentDirectory(MainForm.WorkDir);
			using (BinaryWriter writer = new BinaryWriter(new FileStream(MainForm.EcgFileName, FileMode.Open)))
				{
					writer.BaseStream.Position = 54000;
					for (int i = 0; i < 6; i++)
						{
							writer.Write(Points[i]);
						}
				}
			Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Draws the two leads of the chosen pair around their mean, 180 units (1 mV) a quarter of
		/// a row, and a line with its name at each point placed.
		/// </summary>
		private void BeatPanel_Paint(object sender, PaintEventArgs e)
		{
			int[][] leads = { MyEcgFileIO.A1, MyEcgFileIO.A2, MyEcgFileIO.A3, MyEcgFileIO.A4, MyEcgFileIO.A5, MyEcgFileIO.A6, MyEcgFileIO.A7, MyEcgFileIO.A8, MyEcgFileIO.A9, MyEcgFileIO.A10, MyEcgFileIO.A11, MyEcgFileIO.A12 };
			string[] names = { "I", "II", "III", "aVR", "aVL", "aVF", "V1", "V2", "V3", "V4", "V5", "V6" };
			int w = BeatPanel.Width;
			int h = BeatPanel.Height / 2;
			int i;
			using (Pen pen = new Pen(Functies.kleur(MainForm.SignalColor), 2))
				{
					for (int row = 0; row < 2; row++)
						{
							int[] A = leads[LeadPair * 2 + row];
							int mean = Functies.MeanBepalen(ref A, WindowStart, WindowStart + WindowLength, 2);
							Point[] p = new Point[WindowLength];
							for (i = 0; i < WindowLength; i++)
								{
									p[i] = new Point(i * w / WindowLength, row * h + h / 2 + (A[WindowStart + i] - mean) * h / 720);
								}
							e.Graphics.DrawLines(pen, p);
							e.Graphics.DrawString(names[LeadPair * 2 + row], Font, Brushes.Black, 4, row * h + 4);
						}
				}
			for (i = 6 - Needed(); i < 6 - Needed() + Clicks; i++)
				{
					int x = (Points[i] - WindowStart) * w / WindowLength;
					e.Graphics.DrawLine(Pens.Red, x, 0, x, BeatPanel.Height);
					e.Graphics.DrawString(Marks[i], Font, Brushes.Red, x + 2, BeatPanel.Height - 24 - (i % 2) * 20);
				}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				{
					components.Dispose();
				}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private Panel BeatPanel;
		private HScrollBar hScrollBar1;
		private Button PButton;
		private Button LeadsButton;
		private Button SaveButton;
		private Button CancelButton;
		private Label InfoLabel;
		private Label StatusLabel;

		private void InitializeComponent()
		{
			this.BeatPanel = new System.Windows.Forms.Panel();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.PButton = new System.Windows.Forms.Button();
			this.LeadsButton = new System.Windows.Forms.Button();
			this.SaveButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.InfoLabel = new System.Windows.Forms.Label();
			this.StatusLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// BeatPanel
			// 
			this.BeatPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.BeatPanel.BackColor = System.Drawing.Color.White;
			this.BeatPanel.Location = new System.Drawing.Point(10, 50);
			this.BeatPanel.Name = "BeatPanel";
			this.BeatPanel.Size = new System.Drawing.Size(660, 640);
			this.BeatPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.BeatPanel_Paint);
			this.BeatPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BeatPanel_MouseDown);
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.hScrollBar1.LargeChange = 1;
			this.hScrollBar1.Location = new System.Drawing.Point(10, 10);
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(660, 30);
			this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
			// 
			// PButton
			// 
			this.PButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PButton.Location = new System.Drawing.Point(690, 10);
			this.PButton.Name = "PButton";
			this.PButton.Size = new System.Drawing.Size(140, 50);
			this.PButton.TabIndex = 1;
			this.PButton.Click += new System.EventHandler(this.PButton_Click);
			// 
			// LeadsButton
			// 
			this.LeadsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LeadsButton.Location = new System.Drawing.Point(840, 10);
			this.LeadsButton.Name = "LeadsButton";
			this.LeadsButton.Size = new System.Drawing.Size(140, 50);
			this.LeadsButton.TabIndex = 2;
			this.LeadsButton.Click += new System.EventHandler(this.LeadsButton_Click);
			// 
			// InfoLabel
			// 
			this.InfoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.InfoLabel.Location = new System.Drawing.Point(690, 80);
			this.InfoLabel.Name = "InfoLabel";
			this.InfoLabel.Size = new System.Drawing.Size(290, 330);
			// 
			// StatusLabel
			// 
			this.StatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.StatusLabel.ForeColor = System.Drawing.Color.Red;
			this.StatusLabel.Location = new System.Drawing.Point(690, 420);
			this.StatusLabel.Name = "StatusLabel";
			this.StatusLabel.Size = new System.Drawing.Size(290, 80);
			// 
			// SaveButton
			// 
			this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.SaveButton.Location = new System.Drawing.Point(690, 520);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(140, 50);
			this.SaveButton.TabIndex = 3;
			this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CancelButton.Location = new System.Drawing.Point(840, 520);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(140, 50);
			this.CancelButton.TabIndex = 4;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// RefForm
			// 
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.ControlBox = false;
			this.Controls.Add(this.BeatPanel);
			this.Controls.Add(this.hScrollBar1);
			this.Controls.Add(this.PButton);
			this.Controls.Add(this.LeadsButton);
			this.Controls.Add(this.InfoLabel);
			this.Controls.Add(this.StatusLabel);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.CancelButton);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.Name = "RefForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
		}
	}
}
