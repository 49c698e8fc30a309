/*
 * Reads the grid, scale and colour settings from MainForm into the controls and sizes the grid
 * panel from splitterDist and the screen. Each handler writes its value straight back to a
 * MainForm static field and invalidates GridPanel. GridPanel_Paint then clears the panel with
 * FondColor and hands a device context to DrawCanvasGrid. InitializeComponent must run before
 * anything else, because every later step touches the controls it creates.
 */
namespace Ecg
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Screen setup. The grid panel has the place and size of the viewer's trace panel (left 1, top
	/// 50, width splitterDist, 9/10 of the screen height) and is drawn by the viewer's own
	/// DrawView.DrawCanvasGrid, so what is square here is square in the viewer. The buttons change
	/// GlobalDivider (the vertical scale) by a coarse and a fine step, the three boxes set the grid
	/// density GridEen, GridVijf and GridTien, and the colour buttons FondColor and IconColor.
	/// Every change lands in MainForm at once; Quit closes.
	/// </summary>
	public class ScreenForm : Form
	{
		private Panel GridPanel;
		private Label labelSquare;
		private Label labelDivider;
		private Button UpButton;
		private Button DownButton;
		private Button UpFineButton;
		private Button DownFineButton;
		private Label labelGrid1;
		private Label labelGrid5;
		private Label labelGrid10;
		private ComboBox comboGrid1;
		private ComboBox comboGrid5;
		private ComboBox comboGrid10;
		private Button FondButton;
		private Button IconButton;
		private Button QuitButton;
		private ColorDialog colorDialog1;
		private ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
		Language MyLanguage = new Language();
		DrawView MyDrawView = new DrawView();

		public ScreenForm(int splitterDist)
		{
			InitializeComponent();
			MyLanguage.Translate();
			this.Text = MyLanguage.str1560;
			labelSquare.Text = MyLanguage.str1570;
			toolTip1.SetToolTip(UpButton, MyLanguage.str1341);
			toolTip1.SetToolTip(DownButton, MyLanguage.str1341);
			toolTip1.SetToolTip(UpFineButton, MyLanguage.str1342);
			toolTip1.SetToolTip(DownFineButton, MyLanguage.str1342);
			labelGrid1.Text = MyLanguage.str1733 + " 1";
			labelGrid5.Text = MyLanguage.str1733 + " 5";
			labelGrid10.Text = MyLanguage.str1733 + " 10";
			FondButton.Text = MyLanguage.str1724;
			IconButton.Text = MyLanguage.str1920;
			QuitButton.Text = MyLanguage.str1070;
			// Values outside 1..4 are shown as the nearest of them.
			comboGrid1.SelectedIndex = Math.Max(1, Math.Min(4, MainForm.GridEen)) - 1;
			comboGrid5.SelectedIndex = Math.Max(1, Math.Min(4, MainForm.GridVijf)) - 1;
			comboGrid10.SelectedIndex = Math.Max(1, Math.Min(4, MainForm.GridTien)) - 1;
			SetColours();
			labelDivider.Text = MainForm.GlobalDivider.ToString();

			// Placed like the viewer window and its trace panel.
			Top = -80;
			Left = -20;
			Width = Screen.PrimaryScreen.WorkingArea.Width + 14;
			Height = Screen.PrimaryScreen.WorkingArea.Height + 22;
			GridPanel.Left = 1;
			GridPanel.Top = 50;
			GridPanel.Width = splitterDist;
			// On a working area 1040 pixels high the panel gets 936.
			GridPanel.Height = Screen.PrimaryScreen.WorkingArea.Height * 9 / 10;
			int x = splitterDist + 20;
			// The designer's positions at 1020 and 1130 are replaced by two columns that follow
			// splitterDist, at x and x + 110.
			foreach (Control c in new Control[] { labelSquare, labelDivider, UpButton, UpFineButton, labelGrid1, labelGrid5, labelGrid10, FondButton, IconButton, QuitButton })
				{
					c.Left = x;
				}
			foreach (Control c in new Control[] { DownButton, DownFineButton, comboGrid1, comboGrid5, comboGrid10 })
				{
					c.Left = x + 110;
				}
		}

		/// <summary>
		/// This is called from the constructor and after each colour choice. The grid is
		/// invalidated too, because GridPanel_Paint clears the panel with FondColor.
		/// </summary>
		private void SetColours()
		{
			this.BackColor = Functies.kleur(MainForm.FondColor);
			Color kleur = Functies.kleur(MainForm.IconColor);
			foreach (Button b in new Button[] { UpButton, DownButton, UpFineButton, DownFineButton, FondButton, IconButton, QuitButton })
				{
					b.BackColor = kleur;
				}
			GridPanel.Invalidate();
		}

		private void GridPanel_Paint(object sender, PaintEventArgs e)
		{
			// Clear has to run before GetHdc, since the Graphics object cannot draw while the
			// handle is held. ReleaseHdc must follow the grid drawing before the Graphics object
			// is used again.
			e.Graphics.Clear(Functies.kleur(MainForm.FondColor));
			IntPtr hdc = e.Graphics.GetHdc();
			// The grid is drawn with four times GlobalDivider.
			MyDrawView.DrawCanvasGrid(hdc, GridPanel.Width, GridPanel.Height, MainForm.GlobalDivider * 4);
			e.Graphics.ReleaseHdc(hdc);
		}

		/// <summary>
		/// Row spacing is Height * 187 / (8 * GlobalDivider): a smaller divider gives taller
		/// squares. The coarse step is a tenth of the divider, the fine step a two-hundredth.
		/// </summary>
		private void ChangeDivider(int step)
		{
			// The divider is kept at 1 or more. For example, 3 minus a step of 5 gives 1, never 0
			// or less.
			MainForm.GlobalDivider = Math.Max(1, MainForm.GlobalDivider + step);
			labelDivider.Text = MainForm.GlobalDivider.ToString();
			GridPanel.Invalidate();
		}

		private void UpButton_Click(object sender, EventArgs e)
		{
			// The Math.Max(1, ...) steps are at least 1. With a divider of 45 the coarse step is 4
			// and the fine step 1; with 450 they are 45 and 2.
			ChangeDivider(-Math.Max(1, MainForm.GlobalDivider / 10));
		}

		private void DownButton_Click(object sender, EventArgs e)
		{
			ChangeDivider(Math.Max(1, MainForm.GlobalDivider / 10));
		}

		private void UpFineButton_Click(object sender, EventArgs e)
		{
			ChangeDivider(-Math.Max(1, MainForm.GlobalDivider / 200));
		}

		private void DownFineButton_Click(object sender, EventArgs e)
		{
			ChangeDivider(Math.Max(1, MainForm.GlobalDivider / 200));
		}

		private void comboGrid1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The combo items are 1 to 4, so the stored value is the index plus one.
			MainForm.GridEen = comboGrid1.SelectedIndex + 1;
			GridPanel.Invalidate();
		}

		private void comboGrid5_SelectedIndexChanged(object sender, EventArgs e)
		{
			MainForm.GridVijf = comboGrid5.SelectedIndex + 1;
			GridPanel.Invalidate();
		}

		private void comboGrid10_SelectedIndexChanged(object sender, EventArgs e)
		{
			MainForm.GridTien = comboGrid10.SelectedIndex + 1;
			GridPanel.Invalidate();
		}

		private void FondButton_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = Functies.kleur(MainForm.FondColor);
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				{
					// Only the 24 red, green and blue bits of ToArgb are kept, and the alpha byte
					// is dropped.
					MainForm.FondColor = colorDialog1.Color.ToArgb() & 0xFFFFFF;
					SetColours();
				}
		}

		private void IconButton_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = Functies.kleur(MainForm.IconColor);
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				{
					MainForm.IconColor = colorDialog1.Color.ToArgb() & 0xFFFFFF;
					SetColours();
				}
		}

		private void QuitButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.GridPanel = new System.Windows.Forms.Panel();
			this.labelSquare = new System.Windows.Forms.Label();
			this.labelDivider = new System.Windows.Forms.Label();
			this.UpButton = new System.Windows.Forms.Button();
			this.DownButton = new System.Windows.Forms.Button();
			this.UpFineButton = new System.Windows.Forms.Button();
			this.DownFineButton = new System.Windows.Forms.Button();
			this.labelGrid1 = new System.Windows.Forms.Label();
			this.labelGrid5 = new System.Windows.Forms.Label();
			this.labelGrid10 = new System.Windows.Forms.Label();
			this.comboGrid1 = new System.Windows.Forms.ComboBox();
			this.comboGrid5 = new System.Windows.Forms.ComboBox();
			this.comboGrid10 = new System.Windows.Forms.ComboBox();
			this.FondButton = new System.Windows.Forms.Button();
			this.IconButton = new System.Windows.Forms.Button();
			this.QuitButton = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// GridPanel
			// 
			this.GridPanel.Location = new System.Drawing.Point(1, 50);
			this.GridPanel.Name = "GridPanel";
			this.GridPanel.Size = new System.Drawing.Size(1000, 700);
			this.GridPanel.TabIndex = 0;
			this.GridPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.GridPanel_Paint);
			// 
			// labelSquare
			// 
			this.labelSquare.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSquare.Location = new System.Drawing.Point(1020, 50);
			this.labelSquare.Name = "labelSquare";
			this.labelSquare.Size = new System.Drawing.Size(220, 60);
			this.labelSquare.TabIndex = 1;
			// 
			// labelDivider
			// 
			this.labelDivider.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDivider.Location = new System.Drawing.Point(1020, 115);
			this.labelDivider.Name = "labelDivider";
			this.labelDivider.Size = new System.Drawing.Size(100, 25);
			this.labelDivider.TabIndex = 2;
			// 
			// UpButton
			// 
			this.UpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UpButton.Location = new System.Drawing.Point(1020, 150);
			this.UpButton.Name = "UpButton";
			this.UpButton.Size = new System.Drawing.Size(100, 45);
			this.UpButton.TabIndex = 3;
			this.UpButton.Text = "+ 1";
			this.UpButton.UseVisualStyleBackColor = true;
			this.UpButton.Click += new System.EventHandler(this.UpButton_Click);
			// 
			// DownButton
			// 
			this.DownButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DownButton.Location = new System.Drawing.Point(1130, 150);
			this.DownButton.Name = "DownButton";
			this.DownButton.Size = new System.Drawing.Size(100, 45);
			this.DownButton.TabIndex = 4;
			this.DownButton.Text = "- 1";
			this.DownButton.UseVisualStyleBackColor = true;
			this.DownButton.Click += new System.EventHandler(this.DownButton_Click);
			// 
			// UpFineButton
			// 
			this.UpFineButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UpFineButton.Location = new System.Drawing.Point(1020, 205);
			this.UpFineButton.Name = "UpFineButton";
			this.UpFineButton.Size = new System.Drawing.Size(100, 45);
			this.UpFineButton.TabIndex = 5;
			this.UpFineButton.Text = "+ 0.05";
			this.UpFineButton.UseVisualStyleBackColor = true;
			this.UpFineButton.Click += new System.EventHandler(this.UpFineButton_Click);
			// 
			// DownFineButton
			// 
			this.DownFineButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DownFineButton.Location = new System.Drawing.Point(1130, 205);
			this.DownFineButton.Name = "DownFineButton";
			this.DownFineButton.Size = new System.Drawing.Size(100, 45);
			this.DownFineButton.TabIndex = 6;
			this.DownFineButton.Text = "- 0.05";
			this.DownFineButton.UseVisualStyleBackColor = true;
			this.DownFineButton.Click += new System.EventHandler(this.DownFineButton_Click);
			// 
			// labelGrid1
			// 
			this.labelGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGrid1.Location = new System.Drawing.Point(1020, 280);
			this.labelGrid1.Name = "labelGrid1";
			this.labelGrid1.Size = new System.Drawing.Size(100, 25);
			this.labelGrid1.TabIndex = 7;
			// 
			// labelGrid5
			// 
			this.labelGrid5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGrid5.Location = new System.Drawing.Point(1020, 315);
			this.labelGrid5.Name = "labelGrid5";
			this.labelGrid5.Size = new System.Drawing.Size(100, 25);
			this.labelGrid5.TabIndex = 8;
			// 
			// labelGrid10
			// 
			this.labelGrid10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGrid10.Location = new System.Drawing.Point(1020, 350);
			this.labelGrid10.Name = "labelGrid10";
			this.labelGrid10.Size = new System.Drawing.Size(100, 25);
			this.labelGrid10.TabIndex = 9;
			// 
			// comboGrid1
			// 
			this.comboGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboGrid1.Location = new System.Drawing.Point(1130, 278);
			this.comboGrid1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboGrid1.Items.AddRange(new object[] { "1", "2", "3", "4" });
			this.comboGrid1.Name = "comboGrid1";
			this.comboGrid1.Size = new System.Drawing.Size(60, 27);
			this.comboGrid1.TabIndex = 10;
			this.comboGrid1.SelectedIndexChanged += new System.EventHandler(this.comboGrid1_SelectedIndexChanged);
			// 
			// comboGrid5
			// 
			this.comboGrid5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboGrid5.Location = new System.Drawing.Point(1130, 313);
			this.comboGrid5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboGrid5.Items.AddRange(new object[] { "1", "2", "3", "4" });
			this.comboGrid5.Name = "comboGrid5";
			this.comboGrid5.Size = new System.Drawing.Size(60, 27);
			this.comboGrid5.TabIndex = 11;
			this.comboGrid5.SelectedIndexChanged += new System.EventHandler(this.comboGrid5_SelectedIndexChanged);
			// 
			// comboGrid10
			// 
			this.comboGrid10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboGrid10.Location = new System.Drawing.Point(1130, 348);
			this.comboGrid10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboGrid10.Items.AddRange(new object[] { "1", "2", "3", "4" });
			this.comboGrid10.Name = "comboGrid10";
			this.comboGrid10.Size = new System.Drawing.Size(60, 27);
			this.comboGrid10.TabIndex = 12;
			this.comboGrid10.SelectedIndexChanged += new System.EventHandler(this.comboGrid10_SelectedIndexChanged);
			// 
			// FondButton
			// 
			this.FondButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FondButton.Location = new System.Drawing.Point(1020, 400);
			this.FondButton.Name = "FondButton";
			this.FondButton.Size = new System.Drawing.Size(210, 45);
			this.FondButton.TabIndex = 13;
			this.FondButton.Text = "Backcolour";
			this.FondButton.UseVisualStyleBackColor = true;
			this.FondButton.Click += new System.EventHandler(this.FondButton_Click);
			// 
			// IconButton
			// 
			this.IconButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.IconButton.Location = new System.Drawing.Point(1020, 455);
			this.IconButton.Name = "IconButton";
			this.IconButton.Size = new System.Drawing.Size(210, 45);
			this.IconButton.TabIndex = 14;
			this.IconButton.Text = "Icon color";
			this.IconButton.UseVisualStyleBackColor = true;
			this.IconButton.Click += new System.EventHandler(this.IconButton_Click);
			// 
			// QuitButton
			// 
			this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.QuitButton.Location = new System.Drawing.Point(1020, 530);
			this.QuitButton.Name = "QuitButton";
			this.QuitButton.Size = new System.Drawing.Size(210, 50);
			this.QuitButton.TabIndex = 15;
			this.QuitButton.Text = "Quit";
			this.QuitButton.UseVisualStyleBackColor = true;
			this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
			// 
			// ScreenForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1260, 760);
			this.ControlBox = false;
			this.Controls.Add(this.GridPanel);
			this.Controls.Add(this.labelSquare);
			this.Controls.Add(this.labelDivider);
			this.Controls.Add(this.UpButton);
			this.Controls.Add(this.DownButton);
			this.Controls.Add(this.UpFineButton);
			this.Controls.Add(this.DownFineButton);
			this.Controls.Add(this.labelGrid1);
			this.Controls.Add(this.labelGrid5);
			this.Controls.Add(this.labelGrid10);
			this.Controls.Add(this.comboGrid1);
			this.Controls.Add(this.comboGrid5);
			this.Controls.Add(this.comboGrid10);
			this.Controls.Add(this.FondButton);
			this.Controls.Add(this.IconButton);
			this.Controls.Add(this.QuitButton);
			this.Name = "ScreenForm";
			this.Text = "ScreenForm";
			this.ResumeLayout(false);
		}
	}
}
