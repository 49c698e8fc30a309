/*
 * Fills the help window once, in its constructor: each fixed placeholder caption that
 * InitializeComponent set is replaced by a Language string read after Translate, and the colours
 * come from MainForm.FondColor and MainForm.IconColor. Nothing is stored; the only handler closes
 * the form.
 */
namespace Ecg
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// The help window of the main window: the about box (maker and version) and the short help
	/// texts of the main window's controls. Quit closes it.
	/// </summary>
	public class HelpForm : Form
	{
		private GroupBox groupBoxAbout;
		private Label labelAbout;
		private GroupBox groupBoxInfo;
		private TextBox InfoTextBox;
		private Button QuitButton;
		Language MyLanguage = new Language();

		public HelpForm()
		{
			InitializeComponent();
			MyLanguage.Translate();
			this.Text = MyLanguage.str1220;
			groupBoxAbout.Text = MyLanguage.str1250;
			labelAbout.Text = MyLanguage.str1550 + Environment.NewLine + MyLanguage.strVersion;
			groupBoxInfo.Text = MyLanguage.str1210.Replace("&", "");
			// Lines are joined with NewLine. Each caption loses its '&', which marks an access key
			// in Windows Forms captions but would show literally in a text box, and is then paired
			// with its help text; the last line stands alone.
			InfoTextBox.Text = string.Join(Environment.NewLine, new string[] {
				MyLanguage.str1100.Replace("&", "") + ": " + MyLanguage.strEcg,
				MyLanguage.str1030.Replace("&", "") + ": " + MyLanguage.str1899,
				MyLanguage.str1080.Replace("&", "") + ": " + MyLanguage.str1410,
				MyLanguage.str1040.Replace("&", "") + ": " + MyLanguage.str1895,
				MyLanguage.str1170.Replace("&", "") + ": " + MyLanguage.str1898,
				MyLanguage.str1110.Replace("&", "") + ": " + MyLanguage.str1897,
				MyLanguage.str1270 + ": " + MyLanguage.str1894,
				MyLanguage.str1893 });
			QuitButton.Text = MyLanguage.str1070;
			this.BackColor = Functies.kleur(MainForm.FondColor);
			QuitButton.BackColor = Functies.kleur(MainForm.IconColor);
		}

		private void QuitButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.groupBoxAbout = new System.Windows.Forms.GroupBox();
			this.labelAbout = new System.Windows.Forms.Label();
			this.groupBoxInfo = new System.Windows.Forms.GroupBox();
			this.InfoTextBox = new System.Windows.Forms.TextBox();
			this.QuitButton = new System.Windows.Forms.Button();
			this.groupBoxAbout.SuspendLayout();
			this.groupBoxInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxAbout
			// 
			this.groupBoxAbout.Controls.Add(this.labelAbout);
			this.groupBoxAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxAbout.Location = new System.Drawing.Point(20, 15);
			this.groupBoxAbout.Name = "groupBoxAbout";
			this.groupBoxAbout.Size = new System.Drawing.Size(760, 110);
			this.groupBoxAbout.TabIndex = 1;
			this.groupBoxAbout.TabStop = false;
			this.groupBoxAbout.Text = "About";
			// 
			// labelAbout
			// 
			this.labelAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAbout.Location = new System.Drawing.Point(15, 35);
			this.labelAbout.Name = "labelAbout";
			this.labelAbout.Size = new System.Drawing.Size(730, 60);
			this.labelAbout.TabIndex = 0;
			// 
			// groupBoxInfo
			// 
			this.groupBoxInfo.Controls.Add(this.InfoTextBox);
			this.groupBoxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxInfo.Location = new System.Drawing.Point(20, 140);
			this.groupBoxInfo.Name = "groupBoxInfo";
			this.groupBoxInfo.Size = new System.Drawing.Size(760, 270);
			this.groupBoxInfo.TabIndex = 2;
			this.groupBoxInfo.TabStop = false;
			this.groupBoxInfo.Text = "Info";
			// 
			// InfoTextBox
			// 
			this.InfoTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InfoTextBox.Location = new System.Drawing.Point(15, 30);
			this.InfoTextBox.Multiline = true;
			this.InfoTextBox.Name = "InfoTextBox";
			this.InfoTextBox.ReadOnly = true;
			this.InfoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.InfoTextBox.Size = new System.Drawing.Size(730, 225);
			this.InfoTextBox.TabIndex = 0;
			// 
			// QuitButton
			// 
			this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.QuitButton.Location = new System.Drawing.Point(20, 425);
			this.QuitButton.Name = "QuitButton";
			this.QuitButton.Size = new System.Drawing.Size(130, 45);
			this.QuitButton.TabIndex = 0;
			this.QuitButton.Text = "Quit";
			this.QuitButton.UseVisualStyleBackColor = true;
			this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
			// 
			// HelpForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 490);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxAbout);
			this.Controls.Add(this.groupBoxInfo);
			this.Controls.Add(this.QuitButton);
			this.Name = "HelpForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "HelpForm";
			this.TopMost = true;
			this.groupBoxAbout.ResumeLayout(false);
			this.groupBoxInfo.ResumeLayout(false);
			this.groupBoxInfo.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
