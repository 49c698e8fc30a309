namespace Ecg
{
	partial class ViewForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.QuitButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.RefButton = new System.Windows.Forms.Button();
			this.PrintButton = new System.Windows.Forms.Button();
			this.PdfButton = new System.Windows.Forms.Button();
			this.ImageButton = new System.Windows.Forms.Button();
			this.MotivationButton = new System.Windows.Forms.Button();
			this.LeadsButton = new System.Windows.Forms.Button();
			this.FiltersButton = new System.Windows.Forms.Button();
			this.ButtonPrevious = new System.Windows.Forms.Button();
			this.ActionButton = new System.Windows.Forms.Button();
			this.InvisibleButton1 = new System.Windows.Forms.Button();
			this.InvisibleButton2 = new System.Windows.Forms.Button();
			this.InvisibleButton3 = new System.Windows.Forms.Button();
			this.InvisibleButton4 = new System.Windows.Forms.Button();
			this.InvisibleButton5 = new System.Windows.Forms.Button();
			this.InvisibleButton6 = new System.Windows.Forms.Button();
			this.F1Button = new System.Windows.Forms.Button();
			this.F2Button = new System.Windows.Forms.Button();
			this.F3Button = new System.Windows.Forms.Button();
			this.F4Button = new System.Windows.Forms.Button();
			this.ButtonLWplus = new System.Windows.Forms.Button();
			this.ButtonLWmin = new System.Windows.Forms.Button();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
			this.vScrollBar3 = new System.Windows.Forms.VScrollBar();
			this.HeightCheckBox = new System.Windows.Forms.CheckBox();
			this.hScrollBar2 = new System.Windows.Forms.HScrollBar();
			this.NameBox = new System.Windows.Forms.TextBox();
			this.FirstNameBox = new System.Windows.Forms.TextBox();
			this.BirthBox = new System.Windows.Forms.TextBox();
			this.IdBox = new System.Windows.Forms.TextBox();
			this.SexBox = new System.Windows.Forms.TextBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.FreqLabel = new System.Windows.Forms.Label();
			this.AxePLabel = new System.Windows.Forms.Label();
			this.AxeQRSLabel = new System.Windows.Forms.Label();
			this.AxeTLabel = new System.Windows.Forms.Label();
			this.PQLabel = new System.Windows.Forms.Label();
			this.QRSLabel = new System.Windows.Forms.Label();
			this.QTLabel = new System.Windows.Forms.Label();
			this.QTcLabel = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.Conc = new System.Windows.Forms.TabPage();
			this.Hint = new System.Windows.Forms.TabPage();
			this.Pers = new System.Windows.Forms.TabPage();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.ArrowLabel = new System.Windows.Forms.Label();
			this.ConclusionLabel = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.TtextBox1 = new System.Windows.Forms.TextBox();
			this.TtextBox2 = new System.Windows.Forms.TextBox();
			this.TtextBox3 = new System.Windows.Forms.TextBox();
			this.TtextBox4 = new System.Windows.Forms.TextBox();
			this.TtextBox5 = new System.Windows.Forms.TextBox();
			this.TtextBox6 = new System.Windows.Forms.TextBox();
			this.DrLabel = new System.Windows.Forms.Label();
			this.VecPanel = new System.Windows.Forms.Panel();
			this.StatusLabel = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// QuitButton
			this.QuitButton.Name = "QuitButton";
			this.QuitButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
			// CancelButton
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// RefButton
			this.RefButton.Name = "RefButton";
			this.RefButton.Text = "Ref";
			this.RefButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.RefButton.Click += new System.EventHandler(this.RefButton_Click);
			// PrintButton
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
			// PdfButton
			this.PdfButton.Name = "PdfButton";
			this.PdfButton.Text = "PDF";
			this.PdfButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.PdfButton.Click += new System.EventHandler(this.PdfButton_Click);
			// ImageButton
			this.ImageButton.Name = "ImageButton";
			this.ImageButton.Text = "Image";
			this.ImageButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ImageButton.Click += new System.EventHandler(this.ImageButton_Click);
			// MotivationButton
			this.MotivationButton.Name = "MotivationButton";
			this.MotivationButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.MotivationButton.Click += new System.EventHandler(this.MotivationButton_Click);
			// LeadsButton
			this.LeadsButton.Name = "LeadsButton";
			this.LeadsButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.LeadsButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LeadsButton_MouseClick);
			// FiltersButton
			this.FiltersButton.Name = "FiltersButton";
			this.FiltersButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.FiltersButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FiltersButton_MouseClick);
			// ButtonPrevious
			this.ButtonPrevious.Name = "ButtonPrevious";
			this.ButtonPrevious.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ButtonPrevious.Click += new System.EventHandler(this.ButtonPrevious_Click);
			// ActionButton
			this.ActionButton.Name = "ActionButton";
			this.ActionButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ActionButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ActionButton_MouseClick);
			// InvisibleButton1..6, F1Button..F4Button, ButtonLWplus, ButtonLWmin: the menus call their handlers
			this.InvisibleButton1.Name = "InvisibleButton1";
			this.InvisibleButton1.Visible = false;
			this.InvisibleButton1.Click += new System.EventHandler(this.InvisibleButton1_Click);
			this.InvisibleButton2.Name = "InvisibleButton2";
			this.InvisibleButton2.Visible = false;
			this.InvisibleButton2.Click += new System.EventHandler(this.InvisibleButton2_Click);
			this.InvisibleButton3.Name = "InvisibleButton3";
			this.InvisibleButton3.Visible = false;
			this.InvisibleButton3.Click += new System.EventHandler(this.InvisibleButton3_Click);
			this.InvisibleButton4.Name = "InvisibleButton4";
			this.InvisibleButton4.Visible = false;
			this.InvisibleButton4.Click += new System.EventHandler(this.InvisibleButton4_Click);
			this.InvisibleButton5.Name = "InvisibleButton5";
			this.InvisibleButton5.Visible = false;
			this.InvisibleButton5.Click += new System.EventHandler(this.InvisibleButton5_Click);
			this.InvisibleButton6.Name = "InvisibleButton6";
			this.InvisibleButton6.Visible = false;
			this.InvisibleButton6.Click += new System.EventHandler(this.InvisibleButton6_Click);
			this.F1Button.Name = "F1Button";
			this.F1Button.Visible = false;
			this.F1Button.Click += new System.EventHandler(this.F1Button_Click);
			this.F2Button.Name = "F2Button";
			this.F2Button.Visible = false;
			this.F2Button.Click += new System.EventHandler(this.F2Button_Click);
			this.F3Button.Name = "F3Button";
			this.F3Button.Visible = false;
			this.F3Button.Click += new System.EventHandler(this.F3Button_Click);
			this.F4Button.Name = "F4Button";
			this.F4Button.Visible = false;
			this.F4Button.Click += new System.EventHandler(this.F4Button_Click);
			this.ButtonLWplus.Name = "ButtonLWplus";
			this.ButtonLWplus.Visible = false;
			this.ButtonLWplus.Click += new System.EventHandler(this.ButtonLWplus_Click);
			this.ButtonLWmin.Name = "ButtonLWmin";
			this.ButtonLWmin.Visible = false;
			this.ButtonLWmin.Click += new System.EventHandler(this.ButtonLWmin_Click);
			// hScrollBar1
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
			// splitContainer1
			this.splitContainer1.Location = new System.Drawing.Point(1, 50);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.splitContainer1.Panel1.Controls.Add(this.vScrollBar2);
			this.splitContainer1.Panel1.Controls.Add(this.vScrollBar3);
			this.splitContainer1.Panel1.Controls.Add(this.HeightCheckBox);
			this.splitContainer1.Panel1.Controls.Add(this.hScrollBar2);
			this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
			this.splitContainer1.Panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitContainer1_Panel1_MouseDown);
			this.splitContainer1.Panel2.Controls.Add(this.NameBox);
			this.splitContainer1.Panel2.Controls.Add(this.FirstNameBox);
			this.splitContainer1.Panel2.Controls.Add(this.BirthBox);
			this.splitContainer1.Panel2.Controls.Add(this.IdBox);
			this.splitContainer1.Panel2.Controls.Add(this.SexBox);
			this.splitContainer1.Panel2.Controls.Add(this.textBox3);
			this.splitContainer1.Panel2.Controls.Add(this.FreqLabel);
			this.splitContainer1.Panel2.Controls.Add(this.AxePLabel);
			this.splitContainer1.Panel2.Controls.Add(this.AxeQRSLabel);
			this.splitContainer1.Panel2.Controls.Add(this.AxeTLabel);
			this.splitContainer1.Panel2.Controls.Add(this.PQLabel);
			this.splitContainer1.Panel2.Controls.Add(this.QRSLabel);
			this.splitContainer1.Panel2.Controls.Add(this.QTLabel);
			this.splitContainer1.Panel2.Controls.Add(this.QTcLabel);
			this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
			this.splitContainer1.Panel2.Controls.Add(this.listBox1);
			this.splitContainer1.Panel2.Controls.Add(this.listBox2);
			this.splitContainer1.Panel2.Controls.Add(this.ArrowLabel);
			this.splitContainer1.Panel2.Controls.Add(this.ConclusionLabel);
			this.splitContainer1.Panel2.Controls.Add(this.TtextBox1);
			this.splitContainer1.Panel2.Controls.Add(this.TtextBox2);
			this.splitContainer1.Panel2.Controls.Add(this.TtextBox3);
			this.splitContainer1.Panel2.Controls.Add(this.TtextBox4);
			this.splitContainer1.Panel2.Controls.Add(this.TtextBox5);
			this.splitContainer1.Panel2.Controls.Add(this.TtextBox6);
			this.splitContainer1.Panel2.Controls.Add(this.textBox1);
			this.splitContainer1.Panel2.Controls.Add(this.DrLabel);
			this.splitContainer1.Panel2.Controls.Add(this.VecPanel);
			this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved_1);
			// vScrollBar2: the rate detection sensitivity, MainForm.FREQSENS
			this.vScrollBar2.LargeChange = 1;
			this.vScrollBar2.Location = new System.Drawing.Point(0, 0);
			this.vScrollBar2.Maximum = 100;
			this.vScrollBar2.Minimum = 1;
			this.vScrollBar2.Name = "vScrollBar2";
			this.vScrollBar2.Size = new System.Drawing.Size(20, 120);
			this.vScrollBar2.Value = 50;
			this.vScrollBar2.ValueChanged += new System.EventHandler(this.vScrollBar2_ValueChanged);
			// vScrollBar3: vertical shift, 4 is neutral
			this.vScrollBar3.LargeChange = 1;
			this.vScrollBar3.Maximum = 8;
			this.vScrollBar3.Name = "vScrollBar3";
			this.vScrollBar3.Size = new System.Drawing.Size(20, 120);
			this.vScrollBar3.Value = 4;
			this.vScrollBar3.ValueChanged += new System.EventHandler(this.vScrollBar3_ValueChanged);
			// HeightCheckBox: halves the amplitude
			this.HeightCheckBox.AutoSize = true;
			this.HeightCheckBox.Name = "HeightCheckBox";
			this.HeightCheckBox.Text = "1/2";
			this.HeightCheckBox.CheckedChanged += new System.EventHandler(this.HeightCheckBox_CheckedChanged);
			// hScrollBar2: moves lead I in the III..AVF synthesis, 50 is neutral
			this.hScrollBar2.LargeChange = 1;
			this.hScrollBar2.Name = "hScrollBar2";
			this.hScrollBar2.Size = new System.Drawing.Size(300, 20);
			this.hScrollBar2.Value = 50;
			this.hScrollBar2.Visible = false;
			this.hScrollBar2.ValueChanged += new System.EventHandler(this.Tekenen);
			// NameBox, FirstNameBox, BirthBox, IdBox, SexBox
			this.NameBox.Name = "NameBox";
			this.FirstNameBox.Name = "FirstNameBox";
			this.BirthBox.Name = "BirthBox";
			this.IdBox.Name = "IdBox";
			this.SexBox.Name = "SexBox";
			// textBox3: the attributes of the recording
			this.textBox3.Name = "textBox3";
			this.textBox3.Location = new System.Drawing.Point(6, 565);
			this.textBox3.Size = new System.Drawing.Size(300, 20);
			// FreqLabel .. QTcLabel
			this.FreqLabel.AutoSize = true;
			this.FreqLabel.Name = "FreqLabel";
			this.AxePLabel.AutoSize = true;
			this.AxePLabel.Name = "AxePLabel";
			this.AxeQRSLabel.AutoSize = true;
			this.AxeQRSLabel.Name = "AxeQRSLabel";
			this.AxeTLabel.AutoSize = true;
			this.AxeTLabel.Name = "AxeTLabel";
			this.PQLabel.AutoSize = true;
			this.PQLabel.Name = "PQLabel";
			this.QRSLabel.AutoSize = true;
			this.QRSLabel.Name = "QRSLabel";
			this.QTLabel.AutoSize = true;
			this.QTLabel.Name = "QTLabel";
			this.QTcLabel.AutoSize = true;
			this.QTcLabel.Name = "QTcLabel";
			// tabControl1: only the tabs show; selecting one fills listBox1
			this.tabControl1.Controls.Add(this.Conc);
			this.tabControl1.Controls.Add(this.Hint);
			this.tabControl1.Controls.Add(this.Pers);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(300, 28);
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.Paint);
			this.Conc.Name = "Conc";
			this.Conc.Text = "Conc";
			this.Hint.Name = "Hint";
			this.Hint.Text = "Hint";
			this.Pers.Name = "Pers";
			this.Pers.Text = "Pers";
			// listBox1
			this.listBox1.Name = "listBox1";
			this.listBox1.Click += new System.EventHandler(this.listBox1_Click);
			// listBox2: the limits of the hints, line by line beside listBox1
			this.listBox2.Location = new System.Drawing.Point(432, 229);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new System.Drawing.Size(200, 178);
			// ArrowLabel: copies the selected finding into the conclusion
			this.ArrowLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold);
			this.ArrowLabel.ForeColor = System.Drawing.Color.Red;
			this.ArrowLabel.Name = "ArrowLabel";
			this.ArrowLabel.Text = "=>";
			this.ArrowLabel.Click += new System.EventHandler(this.ArrowLabel_Click);
			// ConclusionLabel: copies the measurements and the conclusion to the clipboard
			this.ConclusionLabel.AutoSize = true;
			this.ConclusionLabel.Name = "ConclusionLabel";
			this.ConclusionLabel.Click += new System.EventHandler(this.ConclusionLabel_Click);
			// textBox1
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Visible = false;
			this.textBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseDoubleClick);
			// TtextBox1 .. TtextBox6: the six conclusion lines
			this.TtextBox1.Name = "TtextBox1";
			this.TtextBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TtextBox1_MouseDoubleClick);
			this.TtextBox2.Name = "TtextBox2";
			this.TtextBox3.Name = "TtextBox3";
			this.TtextBox4.Name = "TtextBox4";
			this.TtextBox5.Name = "TtextBox5";
			this.TtextBox6.Name = "TtextBox6";
			// DrLabel
			this.DrLabel.Name = "DrLabel";
			this.DrLabel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DrLabel_MouseDoubleClick);
			// VecPanel
			this.VecPanel.Name = "VecPanel";
			this.VecPanel.Click += new System.EventHandler(this.VecPanel_Click);
			// StatusLabel
			this.StatusLabel.AutoSize = true;
			this.StatusLabel.Name = "StatusLabel";
			// timer1
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// ViewForm
			this.ClientSize = new System.Drawing.Size(1280, 960);
			this.Controls.Add(this.QuitButton);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.RefButton);
			this.Controls.Add(this.PrintButton);
			this.Controls.Add(this.PdfButton);
			this.Controls.Add(this.ImageButton);
			this.Controls.Add(this.MotivationButton);
			this.Controls.Add(this.LeadsButton);
			this.Controls.Add(this.FiltersButton);
			this.Controls.Add(this.ButtonPrevious);
			this.Controls.Add(this.ActionButton);
			this.Controls.Add(this.InvisibleButton1);
			this.Controls.Add(this.InvisibleButton2);
			this.Controls.Add(this.InvisibleButton3);
			this.Controls.Add(this.InvisibleButton4);
			this.Controls.Add(this.InvisibleButton5);
			this.Controls.Add(this.InvisibleButton6);
			this.Controls.Add(this.F1Button);
			this.Controls.Add(this.F2Button);
			this.Controls.Add(this.F3Button);
			this.Controls.Add(this.F4Button);
			this.Controls.Add(this.ButtonLWplus);
			this.Controls.Add(this.ButtonLWmin);
			this.Controls.Add(this.hScrollBar1);
			this.Controls.Add(this.StatusLabel);
			this.Controls.Add(this.splitContainer1);
			this.Name = "ViewForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
