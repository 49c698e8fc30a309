/*
 * Edits the per-lead hint limits held in public static MainForm fields named by limit and lead
 * number, such as Q_sens1 or T_neg12, reached by reflection with typeof(MainForm).GetField. The
 * constructor copies all 60 fields into a 12-by-5 grid. OK parses the cells back and closes;
 * Default only rewrites the grid, so nothing changes until OK.
 */
namespace Ecg
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Edits the hint limits that Hints.cs reads per lead: Q_sens (Q depth, % of R), ST_pos and
	/// ST_neg (ST40 elevation and depression, 10 = 1 mm), T_pos and T_neg (T height, % of R). One
	/// row per lead, one column per limit. OK writes the table to MainForm, Default refills it
	/// with the program's initial values, Cancel closes without a change.
	/// </summary>
	public class HintsForm : Form
	{
		/// <summary>
		/// Cell c of every row belongs to Limits[c], so this order must match the Columns.AddRange
		/// order.
		/// </summary>
		private static readonly string[] Limits = { "Q_sens", "ST_pos", "ST_neg", "T_pos", "T_neg" };
		/// <summary>
		/// Entry i names lead number i+1, the suffix of the field names, and row i of the grid is
		/// that lead.
		/// </summary>
		private static readonly string[] LeadNames = { "I", "II", "III", "AVR", "AVL", "AVF", "V1", "V2", "V3", "V4", "V5", "V6" };

		private DataGridView dataGridView1;
		private DataGridViewTextBoxColumn ColumnQ;
		private DataGridViewTextBoxColumn ColumnSTpos;
		private DataGridViewTextBoxColumn ColumnSTneg;
		private DataGridViewTextBoxColumn ColumnTpos;
		private DataGridViewTextBoxColumn ColumnTneg;
		private Button OkButton;
		private Button CancelButton;
		private Button DefaultButton;
		private Button HelpButton;
		private TextBox HelpTextBox;
		Language MyLanguage = new Language();

		public HintsForm()
		{
			InitializeComponent();
			MyLanguage.Translate();
			this.Text = MyLanguage.str1002;
			CancelButton.Text = MyLanguage.str1850;
			DefaultButton.Text = MyLanguage.str1877;
			HelpButton.Text = MyLanguage.str1875;
			HelpTextBox.Text = MyLanguage.str1870 + Environment.NewLine + MyLanguage.str1873 + Environment.NewLine + MyLanguage.str1874 +
				Environment.NewLine + MyLanguage.str1871 + Environment.NewLine + MyLanguage.str1872;
			this.BackColor = Functies.kleur(MainForm.FondColor);
			System.Drawing.Color kleur = Functies.kleur(MainForm.IconColor);
			OkButton.BackColor = kleur;
			CancelButton.BackColor = kleur;
			DefaultButton.BackColor = kleur;
			HelpButton.BackColor = kleur;
			for (int lead = 1; lead <= 12; lead++)
				{
					int row = dataGridView1.Rows.Add();
					dataGridView1.Rows[row].HeaderCell.Value = LeadNames[lead - 1];
					for (int c = 0; c < Limits.Length; c++)
						{
							// For example, Limits[1] with lead 7 reads the field ST_pos7;
							// GetValue(null) works because the fields are static.
							dataGridView1.Rows[row].Cells[c].Value = typeof(MainForm).GetField(Limits[c] + lead).GetValue(null);
						}
				}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			for (int lead = 1; lead <= 12; lead++)
				{
					for (int c = 0; c < Limits.Length; c++)
						{
							int value;
							// A cell that does not hold a whole number keeps the old limit.
							if (int.TryParse(Convert.ToString(dataGridView1.Rows[lead - 1].Cells[c].Value), out value))
								{
									// A cell holds a loaded field value, a Default int or typed
									// text, and Convert.ToString turns each into text; any whole
									// number, negative too, is stored with no range check.
									typeof(MainForm).GetField(Limits[c] + lead).SetValue(null, value);
								}
						}
				}
			this.Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The initial values of MainForm: Q 30, ST 10 for the limb leads; Q 25, ST 20 for V1..V6;
		/// T+ 66 and T- 14 everywhere. They land in the table; OK stores them.
		/// </summary>
		private void DefaultButton_Click(object sender, EventArgs e)
		{
			for (int lead = 1; lead <= 12; lead++)
				{
					DataGridViewCellCollection cells = dataGridView1.Rows[lead - 1].Cells;
					cells[0].Value = lead <= 6 ? 30 : 25;
					cells[1].Value = lead <= 6 ? 10 : 20;
					cells[2].Value = lead <= 6 ? 10 : 20;
					cells[3].Value = 66;
					cells[4].Value = 14;
				}
		}

		private void HelpButton_Click(object sender, EventArgs e)
		{
			// HelpTextBox starts hidden, so the first click shows it and swaps the caption.
			HelpTextBox.Visible = !HelpTextBox.Visible;
			HelpButton.Text = HelpTextBox.Visible ? MyLanguage.str1876 : MyLanguage.str1875;
		}

		private void InitializeComponent()
		{
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.ColumnQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnSTpos = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnSTneg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnTpos = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnTneg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OkButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.DefaultButton = new System.Windows.Forms.Button();
			this.HelpButton = new System.Windows.Forms.Button();
			this.HelpTextBox = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.ColumnQ,
				this.ColumnSTpos,
				this.ColumnSTneg,
				this.ColumnTpos,
				this.ColumnTneg});
			this.dataGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridView1.Location = new System.Drawing.Point(20, 20);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersWidth = 70;
			this.dataGridView1.RowTemplate.Height = 26;
			this.dataGridView1.Size = new System.Drawing.Size(500, 350);
			this.dataGridView1.TabIndex = 0;
			// 
			// ColumnQ
			// 
			this.ColumnQ.HeaderText = "Q %";
			this.ColumnQ.Name = "ColumnQ";
			this.ColumnQ.Width = 80;
			// 
			// ColumnSTpos
			// 
			this.ColumnSTpos.HeaderText = "ST+";
			this.ColumnSTpos.Name = "ColumnSTpos";
			this.ColumnSTpos.Width = 80;
			// 
			// ColumnSTneg
			// 
			this.ColumnSTneg.HeaderText = "ST-";
			this.ColumnSTneg.Name = "ColumnSTneg";
			this.ColumnSTneg.Width = 80;
			// 
			// ColumnTpos
			// 
			this.ColumnTpos.HeaderText = "T+ %";
			this.ColumnTpos.Name = "ColumnTpos";
			this.ColumnTpos.Width = 80;
			// 
			// ColumnTneg
			// 
			this.ColumnTneg.HeaderText = "T- %";
			this.ColumnTneg.Name = "ColumnTneg";
			this.ColumnTneg.Width = 80;
			// 
			// OkButton
			// 
			this.OkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OkButton.Location = new System.Drawing.Point(20, 385);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(110, 45);
			this.OkButton.TabIndex = 1;
			this.OkButton.Text = "OK";
			this.OkButton.UseVisualStyleBackColor = true;
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CancelButton.Location = new System.Drawing.Point(140, 385);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(110, 45);
			this.CancelButton.TabIndex = 2;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// DefaultButton
			// 
			this.DefaultButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DefaultButton.Location = new System.Drawing.Point(260, 385);
			this.DefaultButton.Name = "DefaultButton";
			this.DefaultButton.Size = new System.Drawing.Size(110, 45);
			this.DefaultButton.TabIndex = 3;
			this.DefaultButton.Text = "Default";
			this.DefaultButton.UseVisualStyleBackColor = true;
			this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
			// 
			// HelpButton
			// 
			this.HelpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HelpButton.Location = new System.Drawing.Point(380, 385);
			this.HelpButton.Name = "HelpButton";
			this.HelpButton.Size = new System.Drawing.Size(120, 45);
			this.HelpButton.TabIndex = 4;
			this.HelpButton.Text = "Help";
			this.HelpButton.UseVisualStyleBackColor = true;
			this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
			// 
			// HelpTextBox
			// 
			this.HelpTextBox.BackColor = System.Drawing.Color.Bisque;
			this.HelpTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HelpTextBox.Location = new System.Drawing.Point(540, 20);
			this.HelpTextBox.Multiline = true;
			this.HelpTextBox.Name = "HelpTextBox";
			this.HelpTextBox.ReadOnly = true;
			this.HelpTextBox.Size = new System.Drawing.Size(420, 350);
			this.HelpTextBox.TabIndex = 5;
			this.HelpTextBox.Visible = false;
			// 
			// HintsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(980, 450);
			this.ControlBox = false;
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.DefaultButton);
			this.Controls.Add(this.HelpButton);
			this.Controls.Add(this.HelpTextBox);
			this.Name = "HintsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "HintsForm";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
