namespace Ecg
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// The calculations of the viewer (More menu): per lead the measures that EcgProtocol.LocalProtocol
	/// leaves in MainForm (P, P-, Q, Q time, R, S, ST at four distances, T, T-), in the file's units.
	/// Quit closes it.
	/// </summary>
	public class ValForm : Form
	{
		private ListView listView1;
		private Button QuitButton;
		Language MyLanguage = new Language();

		static readonly string[] Leads = { "I", "II", "III", "AVR", "AVL", "AVF", "V1", "V2", "V3", "V4", "V5", "V6" };
		// The MainForm names per lead n: four characters and n for 1..9, the first three and n for
		// 10..12 (PPPP1, PPP10); the ST values are ST2, ST4, ST6, ST8 and n in two digits (ST201).
		static readonly string[] Measures = { "PPPP", "PPPM", "QQQQ", "QTQQ", "RRRR", "SSSS", "ST2", "ST4", "ST6", "ST8", "TTTT", "TTTM" };

		public ValForm()
		{
			InitializeComponent();
			MyLanguage.Translate();
			this.Text = MyLanguage.str1921;
			QuitButton.Text = MyLanguage.str1070;
			this.BackColor = Functies.kleur(MainForm.FondColor);
			QuitButton.BackColor = Functies.kleur(MainForm.IconColor);
			for (int n = 1; n <= 12; n++)
				{
					ListViewItem item = new ListViewItem(Leads[n - 1]);
					foreach (string m in Measures)
						{
							string name = m.StartsWith("ST") ? m + n.ToString("00") : (n < 10 ? m + n : m.Remove(2, 1) + n);
							item.SubItems.Add(typeof(MainForm).GetField(name).GetValue(null).ToString());
						}
					listView1.Items.Add(item);
				}
		}

		private void QuitButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.QuitButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.Add("", 60);
			foreach (string c in new string[] { "P", "P-", "Q", "Q ms", "R", "S", "ST2", "ST4", "ST6", "ST8", "T", "T-" })
				{
					this.listView1.Columns.Add(c, 58);
				}
			this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(20, 15);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(780, 330);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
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
			// ValForm
			// 
			this.ClientSize = new System.Drawing.Size(820, 420);
			this.ControlBox = false;
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.QuitButton);
			this.Name = "ValForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ValForm";
			this.ResumeLayout(false);
		}
	}
}
