/*
 * Previews and saves the printed ECG page as a picture. The constructor loads and filters the
 * leads once into MyEcgFileIO; the panel and Save both draw it with PrintForm.DrawPage and the
 * same MainForm Img* settings, the panel at 2 and the file at 5 pixels a millimetre. The setting
 * controls write straight into MainForm statics, so changes last after Quit; all but the format
 * list repaint the panel.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Ecg
{
	/// <summary>
	/// Saves the page that PrintForm prints, of the recording of MainForm.EcgFileName (loaded and
	/// filtered here), as a picture of 5 pixels a millimetre in the working folder, with the Img*
	/// settings (thicknesses in pixels) in the format ImgType: 0 bmp, 1 gif, 2 jpg, 3 png.
	/// </summary>
	public class ImageForm : Form
	{
		EcgFileIO MyEcgFileIO = new EcgFileIO();
		EcgFilter MyEcgFilter = new EcgFilter();
		Language MyLanguage = new Language();
		/// <summary>
		/// Same order as the items of comboBox1: Save takes the extension from the combo text and
		/// the encoder from this array by ImgType.
		/// </summary>
		ImageFormat[] Formats = { ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png };

		public ImageForm()
		{
			InitializeComponent();

			MyLanguage.Translate();
			this.BackColor = Functies.kleur(MainForm.FondColor);
			Color MyColor = Functies.kleur(MainForm.IconColor);
			this.SaveButton.BackColor = MyColor;
			this.QuitButton.BackColor = MyColor;
			this.SignalColorButton.BackColor = MyColor;
			this.GridColorButton.BackColor = MyColor;

			this.Text = MyLanguage.strImage;
			this.SaveButton.Text = MyLanguage.str1140;
			this.QuitButton.Text = MyLanguage.str1070;
			this.SignalColorButton.Text = MyLanguage.str1723;
			this.GridColorButton.Text = MyLanguage.str1722;
			this.GridLabel.Text = MyLanguage.str1733;
			this.toolTip1.SetToolTip(this.vScrollBar1, MyLanguage.str1726);
			this.toolTip1.SetToolTip(this.vScrollBar2, MyLanguage.str1725);

			// loadEcgData also makes WorkDir the current folder, where the picture is saved.
			MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);
			// Filters A1..A12 in place through ref, so the preview and the file both show the
			// filtered signal.
			MyEcgFilter.CentralFilterOfAll(1, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5, ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);

			// ImgType must be 0..3 and each thickness 0..20, or these setters throw; changing a
			// value also runs its changed handler.
			this.comboBox1.SelectedIndex = MainForm.ImgType;
			// The value is inverted: thickness 3 sets Value 17, and the thumb at the top means 20
			// pixels.
			this.vScrollBar1.Value = 20 - MainForm.ImgSignalThickness;
			this.vScrollBar2.Value = 20 - MainForm.ImgGridThickness;
			this.label1.Text = MainForm.ImgSignalThickness.ToString();
			this.label2.Text = MainForm.ImgGridThickness.ToString();
			this.GridComboBox.SelectedIndex = MainForm.ImgGridStyle;
		}

		private void SaveButton_Click(object sender, EventArgs e)
		{
			// For example, "x.F12" with "png" gives "x.png", a relative name saved in the current
			// folder.
			string name = Path.ChangeExtension(Path.GetFileName(MainForm.EcgFileName), comboBox1.Text);
			// 297 by 210 mm at 5 pixels each gives 1485 by 1050 pixels.
			Bitmap picture = new Bitmap(297 * 5, 210 * 5);
			Graphics g = Graphics.FromImage(picture);
			g.Clear(Color.White);
			g.ScaleTransform(5, 5);
			// Thickness is kept in output pixels; dividing by 5 undoes the scale, so 10 becomes 2
			// mm, drawn 10 pixels wide.
			PrintForm.DrawPage(g, MyEcgFileIO, MainForm.ImgSignalThickness / 5f, MainForm.ImgGridThickness / 5f, MainForm.ImgSignalColor, MainForm.ImgGridColor, MainForm.ImgGridStyle);
			g.Dispose();
			picture.Save(name, Formats[MainForm.ImgType]);
			picture.Dispose();
			// Shows the full path of the written file, resolved against the current folder.
			FileLabel.Text = Path.GetFullPath(name);
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.Clear(Color.White);
			// At scale 2 the 594 by 420 panel holds the 297 by 210 page exactly, and lines are 2/5
			// of their file width: 10 pixels show as 4.
			e.Graphics.ScaleTransform(2, 2);
			PrintForm.DrawPage(e.Graphics, MyEcgFileIO, MainForm.ImgSignalThickness / 5f, MainForm.ImgGridThickness / 5f, MainForm.ImgSignalColor, MainForm.ImgGridColor, MainForm.ImgGridStyle);
		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// No repaint, because the format affects only Save.
			MainForm.ImgType = comboBox1.SelectedIndex;
		}

		private void GridComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			MainForm.ImgGridStyle = GridComboBox.SelectedIndex;
			panel1.Invalidate();
		}

		private void vScrollBar1_ValueChanged(object sender, EventArgs e)
		{
			// The thickness, in pixels, is 20 minus the scroll value.
			MainForm.ImgSignalThickness = 20 - vScrollBar1.Value;
			label1.Text = MainForm.ImgSignalThickness.ToString();
			panel1.Invalidate();
		}

		private void vScrollBar2_ValueChanged(object sender, EventArgs e)
		{
			MainForm.ImgGridThickness = 20 - vScrollBar2.Value;
			label2.Text = MainForm.ImgGridThickness.ToString();
			panel1.Invalidate();
		}

		private void SignalColorButton_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = Functies.kleur(MainForm.ImgSignalColor);
			// The mask drops the alpha byte of ToArgb: opaque red, 0xFFFF0000, is stored as
			// 0xFF0000.
			if (colorDialog1.ShowDialog() == DialogResult.OK) { MainForm.ImgSignalColor = colorDialog1.Color.ToArgb() & 0xFFFFFF; }
			panel1.Invalidate();
		}

		private void GridColorButton_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = Functies.kleur(MainForm.ImgGridColor);
			if (colorDialog1.ShowDialog() == DialogResult.OK) { MainForm.ImgGridColor = colorDialog1.Color.ToArgb() & 0xFFFFFF; }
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
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label FileLabel;
		private System.Windows.Forms.Button SignalColorButton;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button GridColorButton;
		private System.Windows.Forms.VScrollBar vScrollBar2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label GridLabel;
		private System.Windows.Forms.ComboBox GridComboBox;
		private System.Windows.Forms.Button SaveButton;
		private System.Windows.Forms.Button QuitButton;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.ToolTip toolTip1;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.FileLabel = new System.Windows.Forms.Label();
			this.SignalColorButton = new System.Windows.Forms.Button();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.label1 = new System.Windows.Forms.Label();
			this.GridColorButton = new System.Windows.Forms.Button();
			this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
			this.label2 = new System.Windows.Forms.Label();
			this.GridLabel = new System.Windows.Forms.Label();
			this.GridComboBox = new System.Windows.Forms.ComboBox();
			this.SaveButton = new System.Windows.Forms.Button();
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
			this.comboBox1.Items.AddRange(new object[] { "bmp", "gif", "jpg", "png" });
			this.comboBox1.Location = new System.Drawing.Point(10, 440);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(80, 24);
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// FileLabel
			// 
			this.FileLabel.Location = new System.Drawing.Point(100, 444);
			this.FileLabel.Name = "FileLabel";
			this.FileLabel.Size = new System.Drawing.Size(504, 20);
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
			// SaveButton
			// 
			this.SaveButton.Location = new System.Drawing.Point(10, 515);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(130, 30);
			this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// QuitButton
			// 
			this.QuitButton.Location = new System.Drawing.Point(474, 515);
			this.QuitButton.Name = "QuitButton";
			this.QuitButton.Size = new System.Drawing.Size(130, 30);
			this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
			// 
			// ImageForm
			// 
			this.ClientSize = new System.Drawing.Size(614, 555);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.FileLabel);
			this.Controls.Add(this.SignalColorButton);
			this.Controls.Add(this.vScrollBar1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.GridColorButton);
			this.Controls.Add(this.vScrollBar2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.GridLabel);
			this.Controls.Add(this.GridComboBox);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.QuitButton);
			this.Name = "ImageForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
	}
}
