namespace Ecg
{
	partial class PDFForm
	{
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.QuitButton = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.radioButton6 = new System.Windows.Forms.RadioButton();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.panel1 = new System.Windows.Forms.Panel();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.PDFSignalColorButton = new System.Windows.Forms.Button();
			this.PDFGridColorButton = new System.Windows.Forms.Button();
			this.GridStylebutton = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.GridRadioButtonA = new System.Windows.Forms.RadioButton();
			this.GridRadioButtonB = new System.Windows.Forms.RadioButton();
			this.GridRadioButtonC = new System.Windows.Forms.RadioButton();
			this.GridRadioButtonD = new System.Windows.Forms.RadioButton();
			this.GridRadioButtonE = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.PassWordLabel = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.checkBox1);
			this.groupBox1.Controls.Add(this.checkBox2);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton3);
			this.groupBox1.Controls.Add(this.radioButton4);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.comboBox2);
			this.groupBox1.Controls.Add(this.radioButton5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.comboBox1);
			this.groupBox1.Controls.Add(this.radioButton6);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(330, 230);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "PDF";
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(10, 22);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(160, 24);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "25 mm/sec";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			// 
			// checkBox1
			// 
			this.checkBox1.Checked = true;
			this.checkBox1.Location = new System.Drawing.Point(175, 22);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(72, 24);
			this.checkBox1.TabIndex = 1;
			this.checkBox1.Text = "0-5 sec";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// checkBox2
			// 
			this.checkBox2.Location = new System.Drawing.Point(250, 22);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(75, 24);
			this.checkBox2.TabIndex = 2;
			this.checkBox2.Text = "5-10 sec";
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(10, 55);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(310, 24);
			this.radioButton2.TabIndex = 3;
			this.radioButton2.Text = "4 x 3 + 12.5 mm/sec";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.Location = new System.Drawing.Point(10, 88);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(310, 24);
			this.radioButton3.TabIndex = 4;
			this.radioButton3.Text = "25 mm/sec, 2 pages";
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			// 
			// radioButton4
			// 
			this.radioButton4.Location = new System.Drawing.Point(10, 121);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(100, 24);
			this.radioButton4.TabIndex = 5;
			this.radioButton4.Text = "Average";
			this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(115, 125);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(70, 20);
			this.label5.TabIndex = 6;
			this.label5.Text = "Interval";
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Items.AddRange(new object[] {
			"10 sec",
			"20 sec",
			"30 sec",
			"40 sec",
			"1 min",
			"1.5 min",
			"2 min",
			"4 min",
			"8 min"});
			this.comboBox2.Location = new System.Drawing.Point(190, 121);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(130, 24);
			this.comboBox2.TabIndex = 7;
			this.comboBox2.SelectedIndex = 0;
			// 
			// radioButton5
			// 
			this.radioButton5.Location = new System.Drawing.Point(10, 154);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(100, 24);
			this.radioButton5.TabIndex = 8;
			this.radioButton5.Text = "Condens";
			this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(115, 158);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(70, 20);
			this.label4.TabIndex = 9;
			this.label4.Text = "Lead";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] {
			"I",
			"II",
			"III",
			"AVR",
			"AVL",
			"AVF",
			"V1",
			"V2",
			"V3",
			"V4",
			"V5",
			"V6"});
			this.comboBox1.Location = new System.Drawing.Point(190, 154);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(130, 24);
			this.comboBox1.TabIndex = 10;
			this.comboBox1.SelectedIndex = 0;
			// 
			// radioButton6
			// 
			this.radioButton6.Location = new System.Drawing.Point(10, 187);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(310, 24);
			this.radioButton6.TabIndex = 11;
			this.radioButton6.Text = "ST segments";
			this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(355, 17);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 110);
			this.panel1.TabIndex = 1;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.LargeChange = 1;
			this.vScrollBar1.Location = new System.Drawing.Point(603, 17);
			this.vScrollBar1.Maximum = 20;
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(17, 110);
			this.vScrollBar1.TabIndex = 2;
			this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
			// 
			// vScrollBar2
			// 
			this.vScrollBar2.LargeChange = 1;
			this.vScrollBar2.Location = new System.Drawing.Point(628, 17);
			this.vScrollBar2.Maximum = 20;
			this.vScrollBar2.Name = "vScrollBar2";
			this.vScrollBar2.Size = new System.Drawing.Size(17, 110);
			this.vScrollBar2.TabIndex = 3;
			this.vScrollBar2.ValueChanged += new System.EventHandler(this.vScrollBar2_ValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(600, 130);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(25, 20);
			this.label1.TabIndex = 4;
			this.label1.Text = "3";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(625, 130);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(25, 20);
			this.label2.TabIndex = 5;
			this.label2.Text = "1";
			// 
			// PDFSignalColorButton
			// 
			this.PDFSignalColorButton.Location = new System.Drawing.Point(355, 135);
			this.PDFSignalColorButton.Name = "PDFSignalColorButton";
			this.PDFSignalColorButton.Size = new System.Drawing.Size(117, 30);
			this.PDFSignalColorButton.TabIndex = 6;
			this.PDFSignalColorButton.Text = "Signalcolour";
			this.PDFSignalColorButton.UseVisualStyleBackColor = false;
			this.PDFSignalColorButton.Click += new System.EventHandler(this.PDFSignalColorButton_Click);
			// 
			// PDFGridColorButton
			// 
			this.PDFGridColorButton.Location = new System.Drawing.Point(478, 135);
			this.PDFGridColorButton.Name = "PDFGridColorButton";
			this.PDFGridColorButton.Size = new System.Drawing.Size(117, 30);
			this.PDFGridColorButton.TabIndex = 7;
			this.PDFGridColorButton.Text = "Gridcolour";
			this.PDFGridColorButton.UseVisualStyleBackColor = false;
			this.PDFGridColorButton.Click += new System.EventHandler(this.PDFGridColorButton_Click);
			// 
			// GridStylebutton
			// 
			this.GridStylebutton.Location = new System.Drawing.Point(355, 172);
			this.GridStylebutton.Name = "GridStylebutton";
			this.GridStylebutton.Size = new System.Drawing.Size(290, 26);
			this.GridStylebutton.TabIndex = 8;
			this.GridStylebutton.Text = "Grid";
			this.GridStylebutton.UseVisualStyleBackColor = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.GridRadioButtonA);
			this.groupBox2.Controls.Add(this.GridRadioButtonB);
			this.groupBox2.Controls.Add(this.GridRadioButtonC);
			this.groupBox2.Controls.Add(this.GridRadioButtonD);
			this.groupBox2.Controls.Add(this.GridRadioButtonE);
			this.groupBox2.Location = new System.Drawing.Point(355, 198);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(290, 104);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(150, 76);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(135, 20);
			this.label9.TabIndex = 5;
			this.label9.Text = "1 mm - 5 mm";
			// 
			// GridRadioButtonA
			// 
			this.GridRadioButtonA.Location = new System.Drawing.Point(10, 14);
			this.GridRadioButtonA.Name = "GridRadioButtonA";
			this.GridRadioButtonA.Size = new System.Drawing.Size(135, 24);
			this.GridRadioButtonA.TabIndex = 0;
			this.GridRadioButtonA.Text = "None";
			this.GridRadioButtonA.CheckedChanged += new System.EventHandler(this.GridRadioButtonA_CheckedChanged);
			// 
			// GridRadioButtonB
			// 
			this.GridRadioButtonB.Location = new System.Drawing.Point(10, 44);
			this.GridRadioButtonB.Name = "GridRadioButtonB";
			this.GridRadioButtonB.Size = new System.Drawing.Size(135, 24);
			this.GridRadioButtonB.TabIndex = 1;
			this.GridRadioButtonB.Text = "Lines";
			this.GridRadioButtonB.CheckedChanged += new System.EventHandler(this.GridRadioButtonB_CheckedChanged);
			// 
			// GridRadioButtonC
			// 
			this.GridRadioButtonC.Location = new System.Drawing.Point(10, 74);
			this.GridRadioButtonC.Name = "GridRadioButtonC";
			this.GridRadioButtonC.Size = new System.Drawing.Size(135, 24);
			this.GridRadioButtonC.TabIndex = 2;
			this.GridRadioButtonC.Text = "Small crosses";
			this.GridRadioButtonC.CheckedChanged += new System.EventHandler(this.GridRadioButtonC_CheckedChanged);
			// 
			// GridRadioButtonD
			// 
			this.GridRadioButtonD.Location = new System.Drawing.Point(150, 14);
			this.GridRadioButtonD.Name = "GridRadioButtonD";
			this.GridRadioButtonD.Size = new System.Drawing.Size(135, 24);
			this.GridRadioButtonD.TabIndex = 3;
			this.GridRadioButtonD.Text = "Crosses";
			this.GridRadioButtonD.CheckedChanged += new System.EventHandler(this.GridRadioButtonD_CheckedChanged);
			// 
			// GridRadioButtonE
			// 
			this.GridRadioButtonE.Location = new System.Drawing.Point(150, 44);
			this.GridRadioButtonE.Name = "GridRadioButtonE";
			this.GridRadioButtonE.Size = new System.Drawing.Size(135, 24);
			this.GridRadioButtonE.TabIndex = 4;
			this.GridRadioButtonE.Text = "Large crosses";
			this.GridRadioButtonE.CheckedChanged += new System.EventHandler(this.GridRadioButtonE_CheckedChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 257);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(90, 20);
			this.label6.TabIndex = 10;
			this.label6.Text = "File name";
			// 
			// comboBox3
			// 
			this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox3.Location = new System.Drawing.Point(110, 254);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new System.Drawing.Size(232, 24);
			this.comboBox3.TabIndex = 11;
			this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 290);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 22);
			this.label3.TabIndex = 12;
			this.label3.Text = "PDF";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(110, 288);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(232, 24);
			this.textBox1.TabIndex = 13;
			// 
			// PassWordLabel
			// 
			this.PassWordLabel.Location = new System.Drawing.Point(12, 322);
			this.PassWordLabel.Name = "PassWordLabel";
			this.PassWordLabel.Size = new System.Drawing.Size(90, 22);
			this.PassWordLabel.TabIndex = 14;
			this.PassWordLabel.Text = "Password";
			this.PassWordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(110, 320);
			this.textBox2.Name = "textBox2";
			this.textBox2.PasswordChar = '*';
			this.textBox2.Size = new System.Drawing.Size(232, 24);
			this.textBox2.TabIndex = 15;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 360);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(633, 20);
			this.progressBar1.TabIndex = 16;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(12, 392);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(160, 36);
			this.button1.TabIndex = 17;
			this.button1.Text = "Start PDF";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// QuitButton
			// 
			this.QuitButton.Location = new System.Drawing.Point(485, 392);
			this.QuitButton.Name = "QuitButton";
			this.QuitButton.Size = new System.Drawing.Size(160, 36);
			this.QuitButton.TabIndex = 18;
			this.QuitButton.Text = "Stop";
			this.QuitButton.UseVisualStyleBackColor = false;
			this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
			// 
			// PDFForm
			// 
			this.ClientSize = new System.Drawing.Size(657, 440);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.vScrollBar1);
			this.Controls.Add(this.vScrollBar2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.PDFSignalColorButton);
			this.Controls.Add(this.PDFGridColorButton);
			this.Controls.Add(this.GridStylebutton);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.comboBox3);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.PassWordLabel);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.QuitButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "PDFForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PDF";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
