/*
 * Settings dialog for several integer flags held as static fields on MainForm. The constructor
 * copies each flag into a check box or radio button, sets translated captions and colours, and
 * stretches the form over the primary screen's working area. Nothing is written back while the
 * dialog is open. QuitButton_Click stores the control states in the flags and closes the form.
 * HelpButton_Click only reveals a hidden text box.
 */
#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Ecg
{
	public class ExtrasForm : System.Windows.Forms.Form
	{
		public ExtrasForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// MyLanguage is a field initializer, so it already exists when this constructor body
			// runs.
			MyLanguage.Translate();
            // Any nonzero flag ticks its box. For example, a stored 2 shows as ticked and is saved
            // back as 1 on Quit.
            if (MainForm.Cabrera == 0) { chkCabrera.Checked = false; } else { chkCabrera.Checked = true; }
            if (MainForm.BatTensionMessage == 0) { BatTensionCheckBox.Checked = false; } else { BatTensionCheckBox.Checked = true; }
            if (MainForm.APPONMessage == 0) { APPONCheckBox.Checked = false; } else { APPONCheckBox.Checked = true; }
			if (MainForm.ShowRefPoints == 0) {RefCheckBox.Checked = false;} else {RefCheckBox.Checked = true;}
			if (MainForm.ViewStatusLabel == 0) {ViewCheckBox.Checked = false;} else {ViewCheckBox.Checked = true;}
			// Only the value 1 selects 50 Hz. Any other value selects 60 Hz, overriding the
			// designer default that ticks radioButton50.
			if (MainForm.Filter5060Hertz == 1) {radioButton50.Checked = true;} else {radioButton60.Checked = true;}
			
			this.BackColor = Functies.kleur(MainForm.FondColor);
			Color kleur = Functies.kleur(MainForm.IconColor);
			QuitButton.BackColor = kleur;
			
			this.Text = MyLanguage.str1560;
			// The negative offsets and the added 14 and 22 pixels make the form reach past every
			// edge of the working area.
			this.Top=-80;
			this.Left=-20;
			this.Width = Screen.PrimaryScreen.WorkingArea.Width +14;
			this.Height = Screen.PrimaryScreen.WorkingArea.Height +22;

			ExtraLabel.Text = MyLanguage.str1902;
			APPONCheckBox.Text = MyLanguage.str1886;
			BatTensionCheckBox.Text = MyLanguage.str1890;
			RefCheckBox.Text = MyLanguage.str1900;
			ViewCheckBox.Text = MyLanguage.str1903;
			HelpButton.BackColor = kleur;
			HelpButton.Text = MyLanguage.str1875;
			
			toolTip1.SetToolTip(this.QuitButton, MyLanguage.str1070);
			QuitButton.Text = MyLanguage.str1070;
			
		}
		Language MyLanguage = new Language();
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is disposed only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		
		#region Fields

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel InfoPanel;
        private System.Windows.Forms.CheckBox ViewCheckBox;
        private System.Windows.Forms.Label ExtraLabel;
        private System.Windows.Forms.CheckBox RefCheckBox;
        private System.Windows.Forms.CheckBox APPONCheckBox;
        private System.Windows.Forms.CheckBox BatTensionCheckBox;
        private System.Windows.Forms.Button QuitButton;
        private System.Windows.Forms.GroupBox Powerline;
        private System.Windows.Forms.RadioButton radioButton60;
        private System.Windows.Forms.RadioButton radioButton50;
        private ToolTip toolTip1;
        private TextBox CountryTextBox;
        private Button HelpButton;
        private CheckBox chkCabrera;
		#endregion
		
		#region QuitButton_Click
		/// <summary>
		/// Every flag with a box here is first cleared to 0 and then set to 1 for each ticked box,
		/// so an unticked box always stores 0. Flags with no box here keep their values.
		/// </summary>
		void QuitButton_Click(object sender, System.EventArgs e)
		{
            MainForm.Cabrera = 0;
            MainForm.BatTensionMessage = 0;
            MainForm.APPONMessage = 0;
			MainForm.ShowRefPoints = 0;
			MainForm.ViewStatusLabel = 0;
            if (chkCabrera.Checked) { MainForm.Cabrera = 1;}
            if (BatTensionCheckBox.Checked) { MainForm.BatTensionMessage = 1;}
            if (APPONCheckBox.Checked) { MainForm.APPONMessage = 1;}
			if (RefCheckBox.Checked) {MainForm.ShowRefPoints = 1;}
			if (ViewCheckBox.Checked) {MainForm.ViewStatusLabel = 1;}
			// Writes 1 for 50 Hz and 2 for 60 Hz. The two radio buttons share one group, so
			// exactly one of these results is stored.
			MainForm.Filter5060Hertz = 1;
			if (radioButton60.Checked) {MainForm.Filter5060Hertz = 2;}
			
			// ControlBox is false, so the title bar has no close box. This button is the shown way
			// to apply the settings and leave.
			this.Close();
		}
		#endregion
		

		
		#region HelpButton_Click
		void HelpButton_Click(object sender, System.EventArgs e)
		{
			// Nothing in this form hides the text box again once it is shown.
			CountryTextBox.Visible = true;
		}
		#endregion
		
		#region InitializeComponent
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtrasForm));
			this.InfoPanel = new System.Windows.Forms.Panel();
            this.ViewCheckBox = new System.Windows.Forms.CheckBox();
            this.ExtraLabel = new System.Windows.Forms.Label();
            this.RefCheckBox = new System.Windows.Forms.CheckBox();
            this.APPONCheckBox = new System.Windows.Forms.CheckBox();
            this.BatTensionCheckBox = new System.Windows.Forms.CheckBox();
            this.QuitButton = new System.Windows.Forms.Button();
            this.Powerline = new System.Windows.Forms.GroupBox();
            this.radioButton60 = new System.Windows.Forms.RadioButton();
            this.radioButton50 = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.CountryTextBox = new System.Windows.Forms.TextBox();
            this.HelpButton = new System.Windows.Forms.Button();
            this.chkCabrera = new System.Windows.Forms.CheckBox();
            this.InfoPanel.SuspendLayout();
            this.Powerline.SuspendLayout();
            this.SuspendLayout();
            // 
            // InfoPanel
            // 
            this.InfoPanel.BackColor = System.Drawing.SystemColors.HighlightText;
            this.InfoPanel.Controls.Add(this.chkCabrera);
            this.InfoPanel.Controls.Add(this.ViewCheckBox);
            this.InfoPanel.Controls.Add(this.ExtraLabel);
            this.InfoPanel.Controls.Add(this.RefCheckBox);
            this.InfoPanel.Controls.Add(this.APPONCheckBox);
            this.InfoPanel.Controls.Add(this.BatTensionCheckBox);
            this.InfoPanel.Location = new System.Drawing.Point(70, 222);
            this.InfoPanel.Name = "InfoPanel";
            this.InfoPanel.Size = new System.Drawing.Size(1041, 317);
            this.InfoPanel.TabIndex = 80;
            // 
            // ViewCheckBox
            // 
            this.ViewCheckBox.AutoSize = true;
            this.ViewCheckBox.Checked = true;
            this.ViewCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ViewCheckBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewCheckBox.Location = new System.Drawing.Point(8, 229);
            this.ViewCheckBox.Name = "ViewCheckBox";
            this.ViewCheckBox.Size = new System.Drawing.Size(299, 27);
            this.ViewCheckBox.TabIndex = 83;
            this.ViewCheckBox.Text = "Viewscreen: statuslabel visible";
            this.ViewCheckBox.UseVisualStyleBackColor = true;
            // 
            // ExtraLabel
            // 
            this.ExtraLabel.AutoSize = true;
            this.ExtraLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExtraLabel.Location = new System.Drawing.Point(3, 14);
            this.ExtraLabel.Name = "ExtraLabel";
            this.ExtraLabel.Size = new System.Drawing.Size(156, 29);
            this.ExtraLabel.TabIndex = 82;
            this.ExtraLabel.Text = "Extras setup";
            // 
            // RefCheckBox
            // 
            this.RefCheckBox.AutoSize = true;
            this.RefCheckBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RefCheckBox.Location = new System.Drawing.Point(8, 187);
            this.RefCheckBox.Name = "RefCheckBox";
            this.RefCheckBox.Size = new System.Drawing.Size(393, 27);
            this.RefCheckBox.TabIndex = 81;
            this.RefCheckBox.Text = "Adjust refpoints after each new recording";
            this.RefCheckBox.UseVisualStyleBackColor = true;
            // 
            // APPONCheckBox
            // 
            this.APPONCheckBox.AutoSize = true;
            this.APPONCheckBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.APPONCheckBox.Location = new System.Drawing.Point(8, 144);
            this.APPONCheckBox.Name = "APPONCheckBox";
            this.APPONCheckBox.Size = new System.Drawing.Size(289, 27);
            this.APPONCheckBox.TabIndex = 80;
            this.APPONCheckBox.Text = "Quit: apparatus ON message";
            this.APPONCheckBox.UseVisualStyleBackColor = true;
            // 
            // BatTensionCheckBox
            // 
            this.BatTensionCheckBox.AutoSize = true;
            this.BatTensionCheckBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BatTensionCheckBox.Location = new System.Drawing.Point(8, 101);
            this.BatTensionCheckBox.Name = "BatTensionCheckBox";
            this.BatTensionCheckBox.Size = new System.Drawing.Size(180, 27);
            this.BatTensionCheckBox.TabIndex = 79;
            this.BatTensionCheckBox.Text = "show bat tension";
            this.BatTensionCheckBox.UseVisualStyleBackColor = true;
            // 
            // QuitButton
            // 
            this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QuitButton.Image = ((System.Drawing.Image)(resources.GetObject("QuitButton.Image")));
            this.QuitButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.QuitButton.Location = new System.Drawing.Point(678, 14);
            this.QuitButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.QuitButton.Name = "QuitButton";
            this.QuitButton.Size = new System.Drawing.Size(101, 71);
            this.QuitButton.TabIndex = 79;
            this.QuitButton.Text = "Quit";
            this.QuitButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.QuitButton.UseVisualStyleBackColor = true;
            this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
            // 
            // Powerline
            // 
            this.Powerline.BackColor = System.Drawing.SystemColors.HighlightText;
            this.Powerline.Controls.Add(this.radioButton60);
            this.Powerline.Controls.Add(this.radioButton50);
            this.Powerline.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Powerline.Location = new System.Drawing.Point(73, 86);
            this.Powerline.Name = "Powerline";
            this.Powerline.Size = new System.Drawing.Size(327, 78);
            this.Powerline.TabIndex = 81;
            this.Powerline.TabStop = false;
            this.Powerline.Text = "AC Powerline";
            // 
            // radioButton60
            // 
            this.radioButton60.AutoSize = true;
            this.radioButton60.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton60.Location = new System.Drawing.Point(176, 43);
            this.radioButton60.Name = "radioButton60";
            this.radioButton60.Size = new System.Drawing.Size(106, 29);
            this.radioButton60.TabIndex = 1;
            this.radioButton60.Text = "60 Hertz";
            this.radioButton60.UseVisualStyleBackColor = true;
            // 
            // radioButton50
            // 
            this.radioButton50.AutoSize = true;
            this.radioButton50.Checked = true;
            this.radioButton50.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton50.Location = new System.Drawing.Point(24, 43);
            this.radioButton50.Name = "radioButton50";
            this.radioButton50.Size = new System.Drawing.Size(106, 29);
            this.radioButton50.TabIndex = 0;
            this.radioButton50.TabStop = true;
            this.radioButton50.Text = "50 Hertz";
            this.radioButton50.UseVisualStyleBackColor = true;
            // 
            // CountryTextBox
            // 
            this.CountryTextBox.BackColor = System.Drawing.Color.Bisque;
            this.CountryTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CountryTextBox.Location = new System.Drawing.Point(566, 86);
            this.CountryTextBox.Multiline = true;
            this.CountryTextBox.Name = "CountryTextBox";
            this.CountryTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.CountryTextBox.Size = new System.Drawing.Size(545, 107);
            this.CountryTextBox.TabIndex = 82;
            this.CountryTextBox.Text = "Most counties have 50 Hertz powerline.   Some countries with 60 Hertz powerline a" +
    "re: Brazil, Canada, Ecuador, Peru, Saoudi Arabie, Taiwan, US.";
            this.CountryTextBox.Visible = false;
            // 
            // HelpButton
            // 
            this.HelpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton.Image = ((System.Drawing.Image)(resources.GetObject("HelpButton.Image")));
            this.HelpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.HelpButton.Location = new System.Drawing.Point(404, 86);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(165, 78);
            this.HelpButton.TabIndex = 83;
            this.HelpButton.Text = "Help";
            this.HelpButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.HelpButton.UseVisualStyleBackColor = true;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // chkCabrera
            // 
            this.chkCabrera.AutoSize = true;
            this.chkCabrera.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCabrera.Location = new System.Drawing.Point(8, 56);
            this.chkCabrera.Name = "chkCabrera";
            this.chkCabrera.Size = new System.Drawing.Size(627, 27);
            this.chkCabrera.TabIndex = 84;
            this.chkCabrera.Text = "Show pheripheral leads in Cabrera order (AVL  I  -AVR  II  AVF   III)";
            this.chkCabrera.UseVisualStyleBackColor = true;
            // 
            // ExtrasForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1166, 708);
            this.ControlBox = false;
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.CountryTextBox);
            this.Controls.Add(this.Powerline);
            this.Controls.Add(this.InfoPanel);
            this.Controls.Add(this.QuitButton);
            this.Name = "ExtrasForm";
            this.Text = "ExtrasForm";
            this.TopMost = true;
            this.InfoPanel.ResumeLayout(false);
            this.InfoPanel.PerformLayout();
            this.Powerline.ResumeLayout(false);
            this.Powerline.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
