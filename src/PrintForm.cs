/*
 * Loads and filters the recording named by MainForm.EcgFileName once, in the constructor, and
 * keeps it in MyEcgFileIO. DrawPage is the single renderer for both the on-screen preview
 * (panel1_Paint) and the printed sheet (PrintPage); the two callers differ only in the transform
 * they set first. Each control writes its setting straight into MainForm's static Print* fields
 * and invalidates panel1, so the preview redraws with the new value. Pressing the print button
 * reads those same fields at print time.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Ecg
{
	/// <summary>
	/// Prints the recording of MainForm.EcgFileName, loaded and filtered here, on an A4 page (landscape)
	/// with the Print* settings, on the printer PrinterKeuze among the installed printers. The panel
	/// shows the page as it will be printed.
	/// </summary>
	public class PrintForm : Form
	{
		EcgFileIO MyEcgFileIO = new EcgFileIO();
		EcgFilter MyEcgFilter = new EcgFilter();
		Language MyLanguage = new Language();

		public PrintForm()
		{
			// Must run first: every line below uses the controls it creates.
			InitializeComponent();

			MyLanguage.Translate();
			this.BackColor = Functies.kleur(MainForm.FondColor);
			Color MyColor = Functies.kleur(MainForm.IconColor);
			this.PrintButton.BackColor = MyColor;
			this.QuitButton.BackColor = MyColor;
			this.SignalColorButton.BackColor = MyColor;
			this.GridColorButton.BackColor = MyColor;

			this.Text = MyLanguage.str1895;
			this.PrintButton.Text = MyLanguage.str1895;
			this.QuitButton.Text = MyLanguage.str1070;
			this.SignalColorButton.Text = MyLanguage.str1723;
			this.GridColorButton.Text = MyLanguage.str1722;
			this.GridLabel.Text = MyLanguage.str1733;
			this.toolTip1.SetToolTip(this.vScrollBar1, MyLanguage.str1726);
			this.toolTip1.SetToolTip(this.vScrollBar2, MyLanguage.str1725);

			// The filter works on the lead arrays A1..A12 by ref, so everything drawn later shows
			// filtered data.
			MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);
			MyEcgFilter.CentralFilterOfAll(1, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5, ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);

			foreach (string printer in PrinterSettings.InstalledPrinters)
			{
				comboBox1.Items.Add(printer);
			}
			// A stored index outside the current printer list leaves no selection. Setting
			// SelectedIndex raises comboBox1_SelectedIndexChanged, which writes the same value
			// back.
			if (MainForm.PrinterKeuze < comboBox1.Items.Count) { comboBox1.SelectedIndex = MainForm.PrinterKeuze; }
			// Scroll Maximum is 20, so a stored thickness must be 0..20 or setting Value throws.
			// For example, thickness 3 gives value 17. The ValueChanged handler fires and stores
			// the thickness unchanged.
			this.vScrollBar1.Value = 20 - MainForm.PrintSignalThickness;
			this.vScrollBar2.Value = 20 - MainForm.PrintGridThickness;
			this.label1.Text = MainForm.PrintSignalThickness.ToString();
			this.label2.Text = MainForm.PrintGridThickness.ToString();
			// PrintGridStyle must be -1..4 to match the five items.
			this.GridComboBox.SelectedIndex = MainForm.PrintGridStyle;
		}

		/// <summary>
		/// Draws the page in millimetres (the caller's transform makes one unit 1 mm), as PDFForm lays out
		/// its 12-lead page: a grid of 280 x 145 mm (style 0 none, 1 lines every mm, 2..4 crosses every
		/// 5 mm, larger at every 10 mm, with dots between), the limb leads left and the chest leads right,
		/// 5 s each from the start of the block at 25 mm/s (12 samples a mm) and 10 mm/mV (18 units a mm,
		/// a smaller number is higher), each around its mean, a calibration pulse (A14) per row, and the
		/// patient line.
		/// </summary>
		internal static void DrawPage(Graphics g, EcgFileIO io, float signalWidth, float gridWidth, int signalColor, int gridColor, int gridStyle)
		{
			Pen grid = new Pen(Functies.kleur(gridColor), gridWidth);
			Pen signal = new Pen(Functies.kleur(signalColor), signalWidth);
			Brush text = new SolidBrush(Functies.kleur(signalColor));
			Font font = new Font("Arial", 4f, GraphicsUnit.World);
			// One pass over every whole-millimetre point of the 280 x 145 mm area, from (8,8) to
			// (288,153).
			for (int a = 0; a <= 280; a++)
			{
				for (int b = 0; b <= 145; b++)
				{
					float x = 8 + a, y = 8 + b, s = 0.1f;
					// In style 1 the first point of each column draws its vertical line and the
					// first point of each row draws its horizontal line, which gives lines every
					// millimetre.
					if (gridStyle == 1 && b == 0) { g.DrawLine(grid, x, 8, x, 153); }
					if (gridStyle == 1 && a == 0) { g.DrawLine(grid, 8, y, 288, y); }
					// Skips points where exactly one coordinate is a multiple of 5. Crosses sit
					// where both are, and the 0.1 mm dots sit where neither is.
					if (gridStyle < 2 || (a % 5 == 0) != (b % 5 == 0)) { continue; }
					// For example, style 3 at a=10, b=20 gives s = 1 x 4 = 4 mm arms, while at
					// a=5, b=10 it gives s = 1.
					if (a % 5 == 0) { s = (gridStyle == 2 ? 0.5f : gridStyle == 3 ? 1f : 3f) * (a % 10 == 0 && b % 10 == 0 ? 4 : 1); }
					g.DrawLine(grid, x, y - s, x, y + s);
					g.DrawLine(grid, x - s, y, x + s, y);
				}
			}

			int[][] leads = { io.A1, io.A2, io.A3, io.A4, io.A5, io.A6, io.A7, io.A8, io.A9, io.A10, io.A11, io.A12 };
			string[] names = { "I", "II", "III", "AVR", "AVL", "AVF", "V1", "V2", "V3", "V4", "V5", "V6" };
			if (MainForm.Cabrera == 1)
			{
				// Cabrera order, as PDFForm: AVL, I, -AVR, II, AVF, III.
				int[] minAVR = new int[3000];
				// Mirrors AVR around 2048. This needs A4 to hold at least 3000 samples.
				for (int i = 0; i < 3000; i++) { minAVR[i] = 4096 - io.A4[i]; }
				// Overwrites only the first six entries, the limb leads. The chest leads keep
				// their places.
				Array.Copy(new int[][] { io.A5, io.A1, minAVR, io.A2, io.A6, io.A3 }, leads, 6);
				Array.Copy(new string[] { "AVL", "I", "-AVR", "II", "AVF", "III" }, names, 6);
			}
			PointF[] p = new PointF[1500], c = new PointF[143];
			for (int l = 0; l < 12; l++)
			{
				// Leads 0..5 form the left column and 6..11 the right, whose x is about 129.2 mm
				// further on. Rows fall at y 26, 50, ..., 146 mm.
				float x0 = 8 + 280f / 60 + (l / 6) * 280f * 155 / 336, y0 = 26 + 24 * (l % 6);
				int gem = Functies.MeanBepalen(ref leads[l], 50, 1450, 2);
				// 1500 samples at 12 a mm make 125 mm, which is 5 s at 25 mm/s.
				for (int i = 0; i < 1500; i++) { p[i] = new PointF(x0 + i / 12f, y0 + (leads[l][i] - gem) / 18f); }
				g.DrawLines(signal, p);
				// With the 4 mm font, the lead name sits 12 mm above the trace's baseline.
				g.DrawString(names[l], font, text, x0, y0 - 12);
				if (l >= 6)
				{
					// Samples 7..149 give exactly the 143 points c holds. They are placed near x
					// 271 mm, after the right column, once for each of the six rows.
					for (int i = 7; i < 150; i++) { c[i - 7] = new PointF(8 + 280f / 60 + 280f * 310 / 336 + i / 12f, y0 + (io.A14[i] - 252) / 18f); }
					g.DrawLines(signal, c);
				}
			}
			// Placed at y 158 mm, below the grid, which ends at 153.
			g.DrawString(io.PatientName.Trim() + " " + io.PatientFirstName.Trim() + "   " + io.PatientBirthDate.Trim() + "   " + io.PatientDossier.Trim() + "   " + io.RecordDate + "   25 mm/s  10 mm/mV", font, text, 8, 158);
		}

		private void PrintButton_Click(object sender, EventArgs e)
		{
			// PrintPage runs once and does not set HasMorePages, so the document is one page.
			PrintDocument doc = new PrintDocument();
			doc.PrinterSettings.PrinterName = comboBox1.Text;
			doc.DocumentName = MainForm.EcgFileName;
			doc.DefaultPageSettings.Landscape = true;
			doc.PrintPage += new PrintPageEventHandler(this.PrintPage);
			doc.Print();
		}

		private void PrintPage(object sender, PrintPageEventArgs e)
		{
			// In points, not millimetres: libgdiplus places the text of a print page in points whatever
			// the PageUnit, so the scale to millimetres goes into the transform, which text follows.
			e.Graphics.PageUnit = GraphicsUnit.Point;
			// 72/25.4 is about 2.835 points per millimetre.
			e.Graphics.ScaleTransform(72 / 25.4f, 72 / 25.4f);
			// Thickness is stored in tenths of a millimetre, so 3 becomes a 0.3 mm pen.
			DrawPage(e.Graphics, MyEcgFileIO, MainForm.PrintSignalThickness / 10f, MainForm.PrintGridThickness / 10f, MainForm.PrintSignalColor, MainForm.PrintGridColor, MainForm.PrintGridStyle);
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.Clear(Color.White);
			// Two pixels a millimetre puts the grid at x 16..576 px, inside the 594 px panel.
			e.Graphics.ScaleTransform(2, 2);
			DrawPage(e.Graphics, MyEcgFileIO, MainForm.PrintSignalThickness / 10f, MainForm.PrintGridThickness / 10f, MainForm.PrintSignalColor, MainForm.PrintGridColor, MainForm.PrintGridStyle);
		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			MainForm.PrinterKeuze = comboBox1.SelectedIndex;
		}

		private void GridComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			MainForm.PrintGridStyle = GridComboBox.SelectedIndex;
			panel1.Invalidate();
		}

		private void vScrollBar1_ValueChanged(object sender, EventArgs e)
		{
			// The thickness, in tenths of a millimetre, is 20 minus the scroll value.
			MainForm.PrintSignalThickness = 20 - vScrollBar1.Value;
			label1.Text = MainForm.PrintSignalThickness.ToString();
			panel1.Invalidate();
		}

		private void vScrollBar2_ValueChanged(object sender, EventArgs e)
		{
			MainForm.PrintGridThickness = 20 - vScrollBar2.Value;
			label2.Text = MainForm.PrintGridThickness.ToString();
			panel1.Invalidate();
		}

		private void SignalColorButton_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = Functies.kleur(MainForm.PrintSignalColor);
			// The mask drops the alpha byte and stores only the RGB value. On Cancel the colour is
			// unchanged, but the preview still repaints.
			if (colorDialog1.ShowDialog() == DialogResult.OK) { MainForm.PrintSignalColor = colorDialog1.Color.ToArgb() & 0xFFFFFF; }
			panel1.Invalidate();
		}

		private void GridColorButton_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = Functies.kleur(MainForm.PrintGridColor);
			if (colorDialog1.ShowDialog() == DialogResult.OK) { MainForm.PrintGridColor = colorDialog1.Color.ToArgb() & 0xFFFFFF; }
			panel1.Invalidate();
		}

		private void QuitButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// components holds toolTip1, so disposing it here releases the tooltip.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button SignalColorButton;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button GridColorButton;
		private System.Windows.Forms.VScrollBar vScrollBar2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label GridLabel;
		private System.Windows.Forms.ComboBox GridComboBox;
		private System.Windows.Forms.Button PrintButton;
		private System.Windows.Forms.Button QuitButton;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.ToolTip toolTip1;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.SignalColorButton = new System.Windows.Forms.Button();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.label1 = new System.Windows.Forms.Label();
			this.GridColorButton = new System.Windows.Forms.Button();
			this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
			this.label2 = new System.Windows.Forms.Label();
			this.GridLabel = new System.Windows.Forms.Label();
			this.GridComboBox = new System.Windows.Forms.ComboBox();
			this.PrintButton = new System.Windows.Forms.Button();
			this.QuitButton = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(10, 10);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(594, 420);
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(10, 440);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(300, 24);
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// SignalColorButton
			// 
			this.SignalColorButton.Location = new System.Drawing.Point(10, 475);
			this.SignalColorButton.Name = "SignalColorButton";
			this.SignalColorButton.Size = new System.Drawing.Size(130, 30);
			this.SignalColorButton.Click += new System.EventHandler(this.SignalColorButton_Click);
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.LargeChange = 1;
			this.vScrollBar1.Location = new System.Drawing.Point(145, 475);
			this.vScrollBar1.Maximum = 20;
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(17, 30);
			this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(165, 482);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 20);
			// 
			// GridColorButton
			// 
			this.GridColorButton.Location = new System.Drawing.Point(205, 475);
			this.GridColorButton.Name = "GridColorButton";
			this.GridColorButton.Size = new System.Drawing.Size(130, 30);
			this.GridColorButton.Click += new System.EventHandler(this.GridColorButton_Click);
			// 
			// vScrollBar2
			// 
			this.vScrollBar2.LargeChange = 1;
			this.vScrollBar2.Location = new System.Drawing.Point(340, 475);
			this.vScrollBar2.Maximum = 20;
			this.vScrollBar2.Name = "vScrollBar2";
			this.vScrollBar2.Size = new System.Drawing.Size(17, 30);
			this.vScrollBar2.ValueChanged += new System.EventHandler(this.vScrollBar2_ValueChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(360, 482);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 20);
			// 
			// GridLabel
			// 
			this.GridLabel.Location = new System.Drawing.Point(400, 482);
			this.GridLabel.Name = "GridLabel";
			this.GridLabel.Size = new System.Drawing.Size(60, 20);
			// 
			// GridComboBox
			// 
			this.GridComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.GridComboBox.Items.AddRange(new object[] { "A", "B", "C", "D", "E" });
			this.GridComboBox.Location = new System.Drawing.Point(460, 478);
			this.GridComboBox.Name = "GridComboBox";
			this.GridComboBox.Size = new System.Drawing.Size(60, 24);
			this.GridComboBox.SelectedIndexChanged += new System.EventHandler(this.GridComboBox_SelectedIndexChanged);
			// 
			// PrintButton
			// 
			this.PrintButton.Location = new System.Drawing.Point(10, 515);
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Size = new System.Drawing.Size(130, 30);
			this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
			// 
			// QuitButton
			// 
			this.QuitButton.Location = new System.Drawing.Point(474, 515);
			this.QuitButton.Name = "QuitButton";
			this.QuitButton.Size = new System.Drawing.Size(130, 30);
			this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
			// 
			// PrintForm
			// 
			this.ClientSize = new System.Drawing.Size(614, 555);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.SignalColorButton);
			this.Controls.Add(this.vScrollBar1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.GridColorButton);
			this.Controls.Add(this.vScrollBar2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.GridLabel);
			this.Controls.Add(this.GridComboBox);
			this.Controls.Add(this.PrintButton);
			this.Controls.Add(this.QuitButton);
			this.Name = "PrintForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
	}
}
