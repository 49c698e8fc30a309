namespace Ecg
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// Mode 0, Gaussian graphs: the recording MainForm.EcgFileName against the recordings listed in
	/// MainForm.GlobalFileStrings, for rate, PQ, QRS, QT and QTc as stored in each file (the values
	/// of the main window's list). Per value a normal curve from their mean and spread, the
	/// reference on it with the percent of the curve below it, and the self defined Comp ranges as
	/// normal limits (GlobalMode 0, the only mode its callers set). Mode 1, compare: the user ticks
	/// up to 10 recordings of the working folder; OK hands them back in MainForm.GlobalStrings[0..]
	/// and MainForm.CompFileCounter.
	/// </summary>
	public class CompForm : Form
	{
		private int Mode;
		private string[] Names;
		private int Count;
		private double[] Mean = new double[5];
		private double[] Spread = new double[5];
		private int[] Ref;
		private int[] Min = { MainForm.CompFREQmin, MainForm.compPQmin, MainForm.compQRSmin, MainForm.compQTmin, MainForm.compQTcmin };
		private int[] Max = { MainForm.CompFREQmax, MainForm.compPQmax, MainForm.compQRSmax, MainForm.compQTmax, MainForm.compQTcmax };
		Language MyLanguage = new Language();

		public CompForm(int mode)
		{
			InitializeComponent();
			MyLanguage.Translate();
			Mode = mode;
			this.BackColor = Functies.kleur(MainForm.FondColor);
			QuitButton.BackColor = Functies.kleur(MainForm.IconColor);
			buttonCancel.BackColor = QuitButton.BackColor;
			buttonCancel.Text = MyLanguage.str1850;
			listBox1.Visible = GraphPanel.Visible = mode == 0;
			checkedListBox1.Visible = buttonCancel.Visible = mode == 1;
			if (mode == 0)
			{
				this.Text = MyLanguage.str1922 + "  " + MainForm.EcgFileName;
				Gauss();
			}
			else
			{
				this.Text = MyLanguage.str1003;
				checkedListBox1.Items.AddRange(Directory.GetFiles(MainForm.WorkDir, "*.F12"));
			}
		}

		/// <summary>
		/// The stored rate, PQ, QRS, QT and QTc (MainForm.StSSS1..5, set by loadEcgData).
		/// </summary>
		private static int[] Values()
		{
			int[] v = new int[5];
			string[] s = { MainForm.StSSS1, MainForm.StSSS2, MainForm.StSSS3, MainForm.StSSS4, MainForm.StSSS5 };
			for (int m = 0; m < 5; m++)
			{
				int.TryParse(s[m], out v[m]);
			}
			return v;
		}

		private void Gauss()
		{
			EcgFileIO MyEcgFileIO = new EcgFileIO();
			double[] sum = new double[5];
			double[] sum2 = new double[5];
			foreach (string f in MainForm.GlobalFileStrings)
			{
				if (string.IsNullOrEmpty(f) || f == MainForm.EcgFileName)
				{
					continue;
				}
				MyEcgFileIO.loadEcgData(f, 0);
				int[] v = Values();
				Count++;
				for (int m = 0; m < 5; m++)
				{
					sum[m] += v[m];
					sum2[m] += (double)v[m] * v[m];
				}
			}
			// The reference is loaded last, so the MainForm statics that loadEcgData sets hold
			// its values again afterwards, as the caller left them.
			MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);
			Ref = Values();
			Names = new string[] { MyLanguage.str1411, "PQ", "QRS", "QT", "QTc" };
			for (int m = 0; m < 5; m++)
			{
				if (Count == 0)
				{
					listBox1.Items.Add(Names[m] + ": n = 0");
					continue;
				}
				Mean[m] = sum[m] / Count;
				// At least 1 ms spread, so equal values still give a curve.
				Spread[m] = Math.Sqrt(Math.Max(1, sum2[m] / Count - Mean[m] * Mean[m]));
				// The part of the normal curve below the reference, from erf (Abramowitz and Stegun
				// 7.1.26, within 1.5e-7).
				double z = Math.Abs(Ref[m] - Mean[m]) / Spread[m] / Math.Sqrt(2);
				double t = 1 / (1 + 0.3275911 * z);
				double erf = 1 - t * (0.254829592 + t * (-0.284496736 + t * (1.421413741 + t * (-1.453152027 + t * 1.061405429)))) * Math.Exp(-z * z);
				double percent = 50 + Math.Sign(Ref[m] - Mean[m]) * 50 * erf;
				listBox1.Items.Add(string.Format("{0}: n = {1},  {2:0} ± {3:0.0},  {4} = {5:0} {6},  {7} - {8}",
					Names[m], Count, Mean[m], Spread[m], Ref[m], percent, MyLanguage.str1720, Min[m], Max[m]));
			}
		}

		/// <summary>
		/// One row per value: the normal curve (black), the normal limits (green) and the reference
		/// (red), on a scale that holds the curve, the limits and the reference.
		/// </summary>
		private void GraphPanel_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			int w = GraphPanel.Width;
			int h = GraphPanel.Height / 5;
			for (int m = 0; m < 5 && Count > 0; m++)
			{
				double from = Math.Min(Math.Min(Mean[m] - 4 * Spread[m], Min[m]), Ref[m]) - 10;
				double to = Math.Max(Math.Max(Mean[m] + 4 * Spread[m], Max[m]), Ref[m]) + 10;
				int bottom = m * h + h - 18;
				Point[] curve = new Point[w];
				for (int x = 0; x < w; x++)
				{
					double z = (from + x * (to - from) / w - Mean[m]) / Spread[m];
					curve[x] = new Point(x, bottom - (int)((h - 30) * Math.Exp(-z * z / 2)));
				}
				g.DrawLines(Pens.Black, curve);
				g.DrawLine(Pens.Black, 0, bottom, w, bottom);
				int[] marks = { Min[m], Max[m], Ref[m] };
				for (int k = 0; k < 3; k++)
				{
					int x = (int)((marks[k] - from) * w / (to - from));
					g.DrawLine(k < 2 ? Pens.Green : Pens.Red, x, bottom - h + 24, x, bottom);
					g.DrawString(marks[k].ToString(), Font, Brushes.Black, x - 12, bottom);
				}
				g.DrawString(Names[m], Font, Brushes.Black, 2, bottom - h + 20);
			}
		}

		private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (e.NewValue == CheckState.Checked && checkedListBox1.CheckedItems.Count >= 10)
			{
				e.NewValue = CheckState.Unchecked;
			}
		}

		private void QuitButton_Click(object sender, EventArgs e)
		{
			if (Mode == 1)
			{
				MainForm.CompFileCounter = checkedListBox1.CheckedItems.Count;
				checkedListBox1.CheckedItems.CopyTo(MainForm.GlobalStrings, 0);
			}
			this.Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			MainForm.CompFileCounter = 0;
			this.Close();
		}

		#region Windows Form Designer generated code
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Panel GraphPanel;
		private System.Windows.Forms.CheckedListBox checkedListBox1;
		private System.Windows.Forms.Button QuitButton;
		private System.Windows.Forms.Button buttonCancel;

		private void InitializeComponent()
		{
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.GraphPanel = new System.Windows.Forms.Panel();
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.QuitButton = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBox1.ItemHeight = 20;
			this.listBox1.Location = new System.Drawing.Point(12, 12);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(876, 124);
			this.listBox1.TabIndex = 0;
			// 
			// GraphPanel
			// 
			this.GraphPanel.BackColor = System.Drawing.Color.White;
			this.GraphPanel.Location = new System.Drawing.Point(12, 146);
			this.GraphPanel.Name = "GraphPanel";
			this.GraphPanel.Size = new System.Drawing.Size(876, 540);
			this.GraphPanel.TabIndex = 1;
			this.GraphPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphPanel_Paint);
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.CheckOnClick = true;
			this.checkedListBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkedListBox1.Location = new System.Drawing.Point(12, 12);
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Sorted = true;
			this.checkedListBox1.Size = new System.Drawing.Size(876, 674);
			this.checkedListBox1.TabIndex = 2;
			this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
			// 
			// QuitButton
			// 
			this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.QuitButton.Location = new System.Drawing.Point(12, 698);
			this.QuitButton.Name = "QuitButton";
			this.QuitButton.Size = new System.Drawing.Size(150, 50);
			this.QuitButton.TabIndex = 3;
			this.QuitButton.Text = "OK";
			this.QuitButton.UseVisualStyleBackColor = false;
			this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCancel.Location = new System.Drawing.Point(180, 698);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(150, 50);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// CompForm
			// 
			this.ClientSize = new System.Drawing.Size(900, 760);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.GraphPanel);
			this.Controls.Add(this.checkedListBox1);
			this.Controls.Add(this.QuitButton);
			this.Controls.Add(this.buttonCancel);
			this.Name = "CompForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
