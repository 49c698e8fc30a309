namespace Ecg
{
    partial class RitmeForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RitmeForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PatPatLabel = new System.Windows.Forms.Label();
            this.PatIrrLabel = new System.Windows.Forms.Label();
            this.PatQRSLabel = new System.Windows.Forms.Label();
            this.PatFreqLabel = new System.Windows.Forms.Label();
            this.TextPanel = new System.Windows.Forms.Panel();
            this.PatPLabel = new System.Windows.Forms.Label();
            this.ConclusionPanel = new System.Windows.Forms.Panel();
            this.TtextBox6 = new System.Windows.Forms.TextBox();
            this.TtextBox5 = new System.Windows.Forms.TextBox();
            this.TtextBox4 = new System.Windows.Forms.TextBox();
            this.TtextBox3 = new System.Windows.Forms.TextBox();
            this.TtextBox2 = new System.Windows.Forms.TextBox();
            this.TtextBox1 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LargeRadioButton = new System.Windows.Forms.RadioButton();
            this.SmallRadioButton = new System.Windows.Forms.RadioButton();
            this.SmallLargeRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.IrregularRadioButton = new System.Windows.Forms.RadioButton();
            this.RegularRadioButton = new System.Windows.Forms.RadioButton();
            this.RegularIrregularRadioButton = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.ArrowButton = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.ShowAllButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BradRadioButton = new System.Windows.Forms.RadioButton();
            this.TachRadioButton = new System.Windows.Forms.RadioButton();
            this.TachBradRadioButton = new System.Windows.Forms.RadioButton();
            this.RRLabel = new System.Windows.Forms.Label();
            this.QRSLabel = new System.Windows.Forms.Label();
            this.FreqLabel = new System.Windows.Forms.Label();
            this.SelectionLabel = new System.Windows.Forms.Label();
            this.LeftPanel = new System.Windows.Forms.Panel();
            this.CancelButton = new System.Windows.Forms.Button();
            this.QuitButton = new System.Windows.Forms.Button();
            this.HelpButton = new System.Windows.Forms.Button();
            this.TextPanel.SuspendLayout();
            this.ConclusionPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.LeftPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(12, 392);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(902, 165);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // PatPatLabel
            // 
            this.PatPatLabel.AutoSize = true;
            this.PatPatLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PatPatLabel.Location = new System.Drawing.Point(9, 16);
            this.PatPatLabel.Name = "PatPatLabel";
            this.PatPatLabel.Size = new System.Drawing.Size(37, 20);
            this.PatPatLabel.TabIndex = 4;
            this.PatPatLabel.Text = "Pat";
            this.toolTip1.SetToolTip(this.PatPatLabel, "Patient");
            // 
            // PatIrrLabel
            // 
            this.PatIrrLabel.AutoSize = true;
            this.PatIrrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PatIrrLabel.Location = new System.Drawing.Point(14, 146);
            this.PatIrrLabel.Name = "PatIrrLabel";
            this.PatIrrLabel.Size = new System.Drawing.Size(41, 25);
            this.PatIrrLabel.TabIndex = 2;
            this.PatIrrLabel.Text = "8%";
            this.toolTip1.SetToolTip(this.PatIrrLabel, "% irregularity");
            // 
            // PatQRSLabel
            // 
            this.PatQRSLabel.AutoSize = true;
            this.PatQRSLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PatQRSLabel.Location = new System.Drawing.Point(9, 85);
            this.PatQRSLabel.Name = "PatQRSLabel";
            this.PatQRSLabel.Size = new System.Drawing.Size(45, 25);
            this.PatQRSLabel.TabIndex = 1;
            this.PatQRSLabel.Text = "110";
            this.toolTip1.SetToolTip(this.PatQRSLabel, "milliseconds");
            // 
            // PatFreqLabel
            // 
            this.PatFreqLabel.AutoSize = true;
            this.PatFreqLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PatFreqLabel.Location = new System.Drawing.Point(14, 41);
            this.PatFreqLabel.Name = "PatFreqLabel";
            this.PatFreqLabel.Size = new System.Drawing.Size(34, 25);
            this.PatFreqLabel.TabIndex = 0;
            this.PatFreqLabel.Text = "80";
            this.toolTip1.SetToolTip(this.PatFreqLabel, "/ minut");
            // 
            // TextPanel
            // 
            this.TextPanel.BackColor = System.Drawing.SystemColors.Info;
            this.TextPanel.Controls.Add(this.PatPLabel);
            this.TextPanel.Controls.Add(this.ConclusionPanel);
            this.TextPanel.Controls.Add(this.comboBox1);
            this.TextPanel.Controls.Add(this.groupBox2);
            this.TextPanel.Controls.Add(this.groupBox3);
            this.TextPanel.Controls.Add(this.label1);
            this.TextPanel.Controls.Add(this.ArrowButton);
            this.TextPanel.Controls.Add(this.listBox1);
            this.TextPanel.Controls.Add(this.ShowAllButton);
            this.TextPanel.Controls.Add(this.groupBox1);
            this.TextPanel.Controls.Add(this.RRLabel);
            this.TextPanel.Controls.Add(this.QRSLabel);
            this.TextPanel.Controls.Add(this.FreqLabel);
            this.TextPanel.Controls.Add(this.SelectionLabel);
            this.TextPanel.Controls.Add(this.LeftPanel);
            this.TextPanel.Location = new System.Drawing.Point(12, 75);
            this.TextPanel.Name = "TextPanel";
            this.TextPanel.Size = new System.Drawing.Size(902, 310);
            this.TextPanel.TabIndex = 47;
            // 
            // PatPLabel
            // 
            this.PatPLabel.AutoSize = true;
            this.PatPLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PatPLabel.ForeColor = System.Drawing.Color.Red;
            this.PatPLabel.Location = new System.Drawing.Point(22, 247);
            this.PatPLabel.Name = "PatPLabel";
            this.PatPLabel.Size = new System.Drawing.Size(69, 32);
            this.PatPLabel.TabIndex = 60;
            this.PatPLabel.Text = "P=>";
            // 
            // ConclusionPanel
            // 
            this.ConclusionPanel.BackColor = System.Drawing.Color.Linen;
            this.ConclusionPanel.Controls.Add(this.TtextBox6);
            this.ConclusionPanel.Controls.Add(this.TtextBox5);
            this.ConclusionPanel.Controls.Add(this.TtextBox4);
            this.ConclusionPanel.Controls.Add(this.TtextBox3);
            this.ConclusionPanel.Controls.Add(this.TtextBox2);
            this.ConclusionPanel.Controls.Add(this.TtextBox1);
            this.ConclusionPanel.Location = new System.Drawing.Point(657, 45);
            this.ConclusionPanel.Name = "ConclusionPanel";
            this.ConclusionPanel.Size = new System.Drawing.Size(242, 266);
            this.ConclusionPanel.TabIndex = 59;
            // 
            // TtextBox6
            // 
            this.TtextBox6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TtextBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TtextBox6.Location = new System.Drawing.Point(43, 188);
            this.TtextBox6.Name = "TtextBox6";
            this.TtextBox6.Size = new System.Drawing.Size(157, 20);
            this.TtextBox6.TabIndex = 61;
            // 
            // TtextBox5
            // 
            this.TtextBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TtextBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TtextBox5.Location = new System.Drawing.Point(43, 162);
            this.TtextBox5.Name = "TtextBox5";
            this.TtextBox5.Size = new System.Drawing.Size(157, 20);
            this.TtextBox5.TabIndex = 60;
            // 
            // TtextBox4
            // 
            this.TtextBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TtextBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TtextBox4.Location = new System.Drawing.Point(43, 136);
            this.TtextBox4.Name = "TtextBox4";
            this.TtextBox4.Size = new System.Drawing.Size(157, 20);
            this.TtextBox4.TabIndex = 59;
            // 
            // TtextBox3
            // 
            this.TtextBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TtextBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TtextBox3.Location = new System.Drawing.Point(43, 110);
            this.TtextBox3.Name = "TtextBox3";
            this.TtextBox3.Size = new System.Drawing.Size(157, 20);
            this.TtextBox3.TabIndex = 58;
            // 
            // TtextBox2
            // 
            this.TtextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TtextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TtextBox2.Location = new System.Drawing.Point(43, 84);
            this.TtextBox2.Name = "TtextBox2";
            this.TtextBox2.Size = new System.Drawing.Size(157, 20);
            this.TtextBox2.TabIndex = 57;
            // 
            // TtextBox1
            // 
            this.TtextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TtextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TtextBox1.Location = new System.Drawing.Point(43, 58);
            this.TtextBox1.Name = "TtextBox1";
            this.TtextBox1.Size = new System.Drawing.Size(157, 20);
            this.TtextBox1.TabIndex = 56;
            // 
            // comboBox1
            // 
            this.comboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Any position or occurency of P waves is ok.",
            "No apparent P waves visible",
            "One P wave before each QRS complex",
            "Two P waves before each QRS complex",
            "Three P waves before each QRS complex",
            "Four P waves before each QRS complex",
            "Some P waves have fixed relation with a QRS complex",
            "P waves without fixed relation with QRS complex",
            "P waves are propably located in the QRS complex",
            "P waves are located retrograde after the QRS complex",
            "P waves have different morphology"});
            this.comboBox1.Location = new System.Drawing.Point(148, 250);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(380, 33);
            this.comboBox1.TabIndex = 58;
            this.comboBox1.Text = "Any position or occurency of P waves is ok.";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBox2.Controls.Add(this.LargeRadioButton);
            this.groupBox2.Controls.Add(this.SmallRadioButton);
            this.groupBox2.Controls.Add(this.SmallLargeRadioButton);
            this.groupBox2.Location = new System.Drawing.Point(158, 98);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox2.Size = new System.Drawing.Size(276, 38);
            this.groupBox2.TabIndex = 57;
            this.groupBox2.TabStop = false;
            // 
            // LargeRadioButton
            // 
            this.LargeRadioButton.AutoSize = true;
            this.LargeRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LargeRadioButton.Location = new System.Drawing.Point(93, 9);
            this.LargeRadioButton.Name = "LargeRadioButton";
            this.LargeRadioButton.Size = new System.Drawing.Size(72, 28);
            this.LargeRadioButton.TabIndex = 31;
            this.LargeRadioButton.TabStop = true;
            this.LargeRadioButton.Text = ">120";
            this.LargeRadioButton.UseVisualStyleBackColor = true;
            this.LargeRadioButton.CheckedChanged += new System.EventHandler(this.FillListbox);
            // 
            // SmallRadioButton
            // 
            this.SmallRadioButton.AutoSize = true;
            this.SmallRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SmallRadioButton.Location = new System.Drawing.Point(12, 9);
            this.SmallRadioButton.Name = "SmallRadioButton";
            this.SmallRadioButton.Size = new System.Drawing.Size(72, 28);
            this.SmallRadioButton.TabIndex = 30;
            this.SmallRadioButton.TabStop = true;
            this.SmallRadioButton.Text = "<120";
            this.SmallRadioButton.UseVisualStyleBackColor = true;
            this.SmallRadioButton.CheckedChanged += new System.EventHandler(this.FillListbox);
            // 
            // SmallLargeRadioButton
            // 
            this.SmallLargeRadioButton.AutoSize = true;
            this.SmallLargeRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SmallLargeRadioButton.Location = new System.Drawing.Point(178, 9);
            this.SmallLargeRadioButton.Name = "SmallLargeRadioButton";
            this.SmallLargeRadioButton.Size = new System.Drawing.Size(52, 28);
            this.SmallLargeRadioButton.TabIndex = 29;
            this.SmallLargeRadioButton.TabStop = true;
            this.SmallLargeRadioButton.Text = "All";
            this.SmallLargeRadioButton.UseVisualStyleBackColor = true;
            this.SmallLargeRadioButton.CheckedChanged += new System.EventHandler(this.FillListbox);
            // 
            // groupBox3
            // 
            this.groupBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBox3.Controls.Add(this.IrregularRadioButton);
            this.groupBox3.Controls.Add(this.RegularRadioButton);
            this.groupBox3.Controls.Add(this.RegularIrregularRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(158, 168);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox3.Size = new System.Drawing.Size(276, 40);
            this.groupBox3.TabIndex = 56;
            this.groupBox3.TabStop = false;
            // 
            // IrregularRadioButton
            // 
            this.IrregularRadioButton.AutoSize = true;
            this.IrregularRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IrregularRadioButton.Location = new System.Drawing.Point(93, 9);
            this.IrregularRadioButton.Name = "IrregularRadioButton";
            this.IrregularRadioButton.Size = new System.Drawing.Size(69, 28);
            this.IrregularRadioButton.TabIndex = 35;
            this.IrregularRadioButton.TabStop = true;
            this.IrregularRadioButton.Text = "Irreg";
            this.IrregularRadioButton.UseVisualStyleBackColor = true;
            this.IrregularRadioButton.CheckedChanged += new System.EventHandler(this.FillListbox);
            // 
            // RegularRadioButton
            // 
            this.RegularRadioButton.AutoSize = true;
            this.RegularRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RegularRadioButton.Location = new System.Drawing.Point(12, 9);
            this.RegularRadioButton.Name = "RegularRadioButton";
            this.RegularRadioButton.Size = new System.Drawing.Size(66, 28);
            this.RegularRadioButton.TabIndex = 34;
            this.RegularRadioButton.TabStop = true;
            this.RegularRadioButton.Text = "Reg";
            this.RegularRadioButton.UseVisualStyleBackColor = true;
            this.RegularRadioButton.CheckedChanged += new System.EventHandler(this.FillListbox);
            // 
            // RegularIrregularRadioButton
            // 
            this.RegularIrregularRadioButton.AutoSize = true;
            this.RegularIrregularRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RegularIrregularRadioButton.Location = new System.Drawing.Point(178, 9);
            this.RegularIrregularRadioButton.Name = "RegularIrregularRadioButton";
            this.RegularIrregularRadioButton.Size = new System.Drawing.Size(52, 28);
            this.RegularIrregularRadioButton.TabIndex = 33;
            this.RegularIrregularRadioButton.TabStop = true;
            this.RegularIrregularRadioButton.Text = "All";
            this.RegularIrregularRadioButton.UseVisualStyleBackColor = true;
            this.RegularIrregularRadioButton.CheckedChanged += new System.EventHandler(this.FillListbox);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(669, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(187, 25);
            this.label1.TabIndex = 49;
            this.label1.Text = "Persoonlijk besluit";
            // 
            // ArrowButton
            // 
            this.ArrowButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ArrowButton.ForeColor = System.Drawing.Color.Red;
            this.ArrowButton.Location = new System.Drawing.Point(599, 83);
            this.ArrowButton.Name = "ArrowButton";
            this.ArrowButton.Size = new System.Drawing.Size(52, 46);
            this.ArrowButton.TabIndex = 48;
            this.ArrowButton.Text = "=>";
            this.ArrowButton.UseVisualStyleBackColor = true;
            this.ArrowButton.Click += new System.EventHandler(this.ArrowButton_Click);
            // 
            // listBox1
            // 
            this.listBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 25;
            this.listBox1.Items.AddRange(new object[] {
            "Atriale extrasystolen.",
            "Junctioneel ritme",
            "Multifocale atriale tachycardie",
            "Sinusale bradycardie",
            "Sinusale tachycardie",
            "Ventrikel escape ritme.",
            "Ventrikeltachycardie",
            "Voorkamerfibrillatie.",
            "Voorkamerflutter met 1/1 geleiding",
            "Voorkamerflutter met 2/1 geleiding",
            "Voorkamerflutter met 3/1 geleiding",
            "Voorkamerflutter met 4/1 geleiding"});
            this.listBox1.Location = new System.Drawing.Point(434, 64);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(159, 104);
            this.listBox1.Sorted = true;
            this.listBox1.TabIndex = 47;
            // 
            // ShowAllButton
            // 
            this.ShowAllButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShowAllButton.Location = new System.Drawing.Point(415, 3);
            this.ShowAllButton.Name = "ShowAllButton";
            this.ShowAllButton.Size = new System.Drawing.Size(228, 35);
            this.ShowAllButton.TabIndex = 46;
            this.ShowAllButton.Text = "Show all";
            this.ShowAllButton.UseVisualStyleBackColor = true;
            this.ShowAllButton.Click += new System.EventHandler(this.ShowAllButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBox1.Controls.Add(this.BradRadioButton);
            this.groupBox1.Controls.Add(this.TachRadioButton);
            this.groupBox1.Controls.Add(this.TachBradRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(170, 32);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(274, 45);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            // 
            // BradRadioButton
            // 
            this.BradRadioButton.AutoSize = true;
            this.BradRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BradRadioButton.Location = new System.Drawing.Point(91, 10);
            this.BradRadioButton.Name = "BradRadioButton";
            this.BradRadioButton.Size = new System.Drawing.Size(62, 28);
            this.BradRadioButton.TabIndex = 31;
            this.BradRadioButton.TabStop = true;
            this.BradRadioButton.Text = "<60";
            this.BradRadioButton.UseVisualStyleBackColor = true;
            this.BradRadioButton.CheckedChanged += new System.EventHandler(this.FillListbox);
            // 
            // TachRadioButton
            // 
            this.TachRadioButton.AutoSize = true;
            this.TachRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TachRadioButton.Location = new System.Drawing.Point(13, 10);
            this.TachRadioButton.Name = "TachRadioButton";
            this.TachRadioButton.Size = new System.Drawing.Size(72, 28);
            this.TachRadioButton.TabIndex = 30;
            this.TachRadioButton.TabStop = true;
            this.TachRadioButton.Text = ">100";
            this.TachRadioButton.UseVisualStyleBackColor = true;
            this.TachRadioButton.CheckedChanged += new System.EventHandler(this.FillListbox);
            // 
            // TachBradRadioButton
            // 
            this.TachBradRadioButton.AutoSize = true;
            this.TachBradRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TachBradRadioButton.Location = new System.Drawing.Point(176, 13);
            this.TachBradRadioButton.Name = "TachBradRadioButton";
            this.TachBradRadioButton.Size = new System.Drawing.Size(52, 28);
            this.TachBradRadioButton.TabIndex = 29;
            this.TachBradRadioButton.TabStop = true;
            this.TachBradRadioButton.Text = "All";
            this.TachBradRadioButton.UseVisualStyleBackColor = true;
            this.TachBradRadioButton.CheckedChanged += new System.EventHandler(this.FillListbox);
            // 
            // RRLabel
            // 
            this.RRLabel.AutoSize = true;
            this.RRLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RRLabel.Location = new System.Drawing.Point(101, 146);
            this.RRLabel.Name = "RRLabel";
            this.RRLabel.Size = new System.Drawing.Size(40, 25);
            this.RRLabel.TabIndex = 44;
            this.RRLabel.Text = "RR";
            // 
            // QRSLabel
            // 
            this.QRSLabel.AutoSize = true;
            this.QRSLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QRSLabel.Location = new System.Drawing.Point(97, 98);
            this.QRSLabel.Name = "QRSLabel";
            this.QRSLabel.Size = new System.Drawing.Size(58, 25);
            this.QRSLabel.TabIndex = 43;
            this.QRSLabel.Text = "QRS";
            // 
            // FreqLabel
            // 
            this.FreqLabel.AutoSize = true;
            this.FreqLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FreqLabel.Location = new System.Drawing.Point(97, 41);
            this.FreqLabel.Name = "FreqLabel";
            this.FreqLabel.Size = new System.Drawing.Size(56, 25);
            this.FreqLabel.TabIndex = 42;
            this.FreqLabel.Text = "Freq";
            // 
            // SelectionLabel
            // 
            this.SelectionLabel.AutoSize = true;
            this.SelectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectionLabel.Location = new System.Drawing.Point(143, 10);
            this.SelectionLabel.Name = "SelectionLabel";
            this.SelectionLabel.Size = new System.Drawing.Size(90, 25);
            this.SelectionLabel.TabIndex = 41;
            this.SelectionLabel.Text = "Selectie";
            // 
            // LeftPanel
            // 
            this.LeftPanel.Controls.Add(this.PatPatLabel);
            this.LeftPanel.Controls.Add(this.PatIrrLabel);
            this.LeftPanel.Controls.Add(this.PatQRSLabel);
            this.LeftPanel.Controls.Add(this.PatFreqLabel);
            this.LeftPanel.Location = new System.Drawing.Point(14, 13);
            this.LeftPanel.Name = "LeftPanel";
            this.LeftPanel.Size = new System.Drawing.Size(77, 195);
            this.LeftPanel.TabIndex = 38;
            // 
            // CancelButton
            // 
            this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.Image = ((System.Drawing.Image)(resources.GetObject("CancelButton.Image")));
            this.CancelButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.CancelButton.Location = new System.Drawing.Point(549, 11);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(157, 59);
            this.CancelButton.TabIndex = 48;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // QuitButton
            // 
            this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QuitButton.Image = ((System.Drawing.Image)(resources.GetObject("QuitButton.Image")));
            this.QuitButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.QuitButton.Location = new System.Drawing.Point(734, 11);
            this.QuitButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.QuitButton.Name = "QuitButton";
            this.QuitButton.Size = new System.Drawing.Size(157, 59);
            this.QuitButton.TabIndex = 49;
            this.QuitButton.Text = "Quit";
            this.QuitButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.QuitButton.UseVisualStyleBackColor = true;
            this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
            // 
            // HelpButton
            // 
            this.HelpButton.BackColor = System.Drawing.SystemColors.Info;
            this.HelpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton.Image = ((System.Drawing.Image)(resources.GetObject("HelpButton.Image")));
            this.HelpButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.HelpButton.Location = new System.Drawing.Point(354, 11);
            this.HelpButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(92, 54);
            this.HelpButton.TabIndex = 85;
            this.HelpButton.Text = "Help";
            this.HelpButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.HelpButton.UseVisualStyleBackColor = false;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // RitmeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 665);
            this.ControlBox = false;
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.QuitButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.TextPanel);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RitmeForm";
            this.Text = " Rythm analysis";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.RitmeForm_Shown);
            this.TextPanel.ResumeLayout(false);
            this.TextPanel.PerformLayout();
            this.ConclusionPanel.ResumeLayout(false);
            this.ConclusionPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.LeftPanel.ResumeLayout(false);
            this.LeftPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel TextPanel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton LargeRadioButton;
        private System.Windows.Forms.RadioButton SmallRadioButton;
        private System.Windows.Forms.RadioButton SmallLargeRadioButton;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton IrregularRadioButton;
        private System.Windows.Forms.RadioButton RegularRadioButton;
        private System.Windows.Forms.RadioButton RegularIrregularRadioButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ArrowButton;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button ShowAllButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton BradRadioButton;
        private System.Windows.Forms.RadioButton TachRadioButton;
        private System.Windows.Forms.RadioButton TachBradRadioButton;
        private System.Windows.Forms.Label RRLabel;
        private System.Windows.Forms.Label QRSLabel;
        private System.Windows.Forms.Label FreqLabel;
        private System.Windows.Forms.Label SelectionLabel;
        private System.Windows.Forms.Panel LeftPanel;
        private System.Windows.Forms.Label PatPatLabel;
        private System.Windows.Forms.Label PatIrrLabel;
        private System.Windows.Forms.Label PatQRSLabel;
        private System.Windows.Forms.Label PatFreqLabel;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Panel ConclusionPanel;
        private System.Windows.Forms.TextBox TtextBox6;
        private System.Windows.Forms.TextBox TtextBox5;
        private System.Windows.Forms.TextBox TtextBox4;
        private System.Windows.Forms.TextBox TtextBox3;
        private System.Windows.Forms.TextBox TtextBox2;
        private System.Windows.Forms.TextBox TtextBox1;
        private System.Windows.Forms.Button QuitButton;
        private System.Windows.Forms.Label PatPLabel;
        private System.Windows.Forms.Button HelpButton;
    }
}
