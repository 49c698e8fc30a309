namespace Ecg
{
	using System;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// Why the viewer concluded a finding (Motivation): the finding, and for a finding by rule the
	/// rule's part of the trace that EcgProtocol.BuildProtocolListBox writes to
	/// InstallationDir\Reportprotocol.txt (its formula and each measured value against its limits).
	/// Quit closes it.
	/// </summary>
	public class MotivationForm : Form
	{
		private TextBox textBox1;
		private Button QuitButton;
		Language MyLanguage = new Language();

		public MotivationForm(string finding)
		{
			InitializeComponent();
			MyLanguage.Translate();
			this.Text = MyLanguage.str1919;
			QuitButton.Text = MyLanguage.str1070;
			this.BackColor = Functies.kleur(MainForm.FondColor);
			QuitButton.BackColor = Functies.kleur(MainForm.IconColor);
			textBox1.Text = finding;
			string trace = MainForm.InstallationDir + "\\Reportprotocol.txt";
			if (finding == "" || !File.Exists(trace))
				{
					return;
				}
			// The trace holds one part per rule (0..39): its Dutch name, a line, "Number i", the
			// formula and the values, up to "NEXT".
			string[] lines = File.ReadAllLines(trace);
			for (int i = 0; i < 40; i++)
				{
					MainForm.Pathology p = MainForm.pth[i];
					if (finding != p.Dutch && finding != p.German && finding != p.English && finding != p.French && finding != p.Spanish)
						{
							continue;
						}
					int start = Array.IndexOf(lines, "Number " + i.ToString());
					if (start < 0)
						{
							return;
						}
					for (int j = start + 1; j < lines.Length && lines[j] != "NEXT"; j++)
						{
							textBox1.AppendText(Environment.NewLine + lines[j]);
						}
					return;
				}
		}

		private void QuitButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.QuitButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("Courier New", 10.2F);
			this.textBox1.Location = new System.Drawing.Point(20, 15);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(560, 330);
			this.textBox1.TabIndex = 1;
			// 
			// QuitButton
			// 
			this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.QuitButton.Location = new System.Drawing.Point(20, 360);
			this.QuitButton.Name = "QuitButton";
			this.QuitButton.Size = new System.Drawing.Size(130, 45);
			this.QuitButton.TabIndex = 0;
			this.QuitButton.Text = "Quit";
			this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
			// 
			// MotivationForm
			// 
			this.ClientSize = new System.Drawing.Size(600, 420);
			this.ControlBox = false;
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.QuitButton);
			this.Name = "MotivationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MotivationForm";
			this.ResumeLayout(false);
		}
	}
}
