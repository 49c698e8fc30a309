/*
 * Shows the MainForm comparator statics in a grid and writes edited values back. The constructor
 * adds one row per entry of Keys and fills the min, max and Percent cells through Field. OK reads
 * the same cells back through the same lookup, so row names and field names must stay in step.
 * Cancel only closes, so every static keeps its value.
 */
namespace Ecg
{
	using System;
	using System.Reflection;
	using System.Windows.Forms;

	/// <summary>
	/// Edits the comparator ranges, one row per value: "comp" + row name + "min", "max" and
	/// "Percent" (case ignored) name the MainForm statics; an empty Percent cell has none. OK
	/// writes the rows back; the settings file keeps them (written when Setup closes and at Quit).
	/// </summary>
	public class SetupComp : Form
	{
		private static readonly string[] Keys = { "FREQ", "PP", "PQ", "QRS", "QT", "QTc", "Ppos", "Pneg", "Q", "R", "QR", "S", "RS", "STpos", "STneg", "STinc", "STdec", "Tpos", "Tneg" };
		/// <summary>
		/// Index 0 stands for the name column and is never read; columns 1 to 3 map to these
		/// suffixes in order, so the grid column order must match.
		/// </summary>
		private static readonly string[] Suffix = { "", "min", "max", "Percent" };
		Language MyLanguage = new Language();

		public SetupComp()
		{
			InitializeComponent();
			MyLanguage.Translate();
			this.Text = MyLanguage.str1003;
			this.BackColor = Functies.kleur(MainForm.FondColor);
			buttonOk.BackColor = Functies.kleur(MainForm.IconColor);
			buttonCancel.BackColor = buttonOk.BackColor;
			buttonCancel.Text = MyLanguage.str1850;
			ColumnPercent.HeaderText = MyLanguage.str1720;
			foreach (string key in Keys)
			{
				int row = dataGridView1.Rows.Add(key);
				for (int c = 1; c < 4; c++)
				{
					// For example, row QTc in column 3 looks up compQTcPercent.
					FieldInfo f = Field(key + Suffix[c]);
					dataGridView1.Rows[row].Cells[c].Value = f == null ? null : f.GetValue(null);
					// A missing field leaves an empty cell that cannot be edited, and OK skips
					// that cell too.
					dataGridView1.Rows[row].Cells[c].ReadOnly = f == null;
				}
			}
		}

		private static FieldInfo Field(string name)
		{
			return typeof(MainForm).GetField("comp" + name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
		}

		/// <summary>
		/// A cell that does not hold a whole number leaves its static as it was.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			// Commits a cell still in edit mode, so the last typed value is included.
			dataGridView1.EndEdit();
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				for (int c = 1; c < 4; c++)
				{
					FieldInfo f = Field(row.Cells[0].Value + Suffix[c]);
					int v;
					// An empty cell converts to an empty string, which fails to parse. SetValue
					// passes an int, so each field found must accept one.
					if (f != null && int.TryParse(Convert.ToString(row.Cells[c].Value), out v))
					{
						f.SetValue(null, v);
					}
				}
			}
			this.Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#region Windows Form Designer generated code
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMin;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMax;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPercent;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		private void InitializeComponent()
		{
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ColumnName,
			this.ColumnMin,
			this.ColumnMax,
			this.ColumnPercent});
			this.dataGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridView1.Location = new System.Drawing.Point(12, 12);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.Size = new System.Drawing.Size(456, 560);
			this.dataGridView1.TabIndex = 0;
			// 
			// ColumnName
			// 
			this.ColumnName.HeaderText = "";
			this.ColumnName.Name = "ColumnName";
			this.ColumnName.ReadOnly = true;
			// 
			// ColumnMin
			// 
			this.ColumnMin.HeaderText = "min";
			this.ColumnMin.Name = "ColumnMin";
			// 
			// ColumnMax
			// 
			this.ColumnMax.HeaderText = "max";
			this.ColumnMax.Name = "ColumnMax";
			// 
			// ColumnPercent
			// 
			this.ColumnPercent.HeaderText = "Percent";
			this.ColumnPercent.Name = "ColumnPercent";
			// 
			// buttonOk
			// 
			this.buttonOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOk.Location = new System.Drawing.Point(12, 584);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(150, 50);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = false;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCancel.Location = new System.Drawing.Point(180, 584);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(150, 50);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// SetupComp
			// 
			this.ClientSize = new System.Drawing.Size(480, 646);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.Name = "SetupComp";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
