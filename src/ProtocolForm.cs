/*
 * Moves rules between MainForm.pth and the editors by looking up Pathology fields by name. The
 * constructor builds the limit grid and the rule list, then selects rule 0. That fires the
 * selection handler, which fills the editors and reruns the formula check. Each edit of a formula
 * line reruns the check, and AND or OR is inserted into whichever line last had focus. Save writes
 * the editors back through the same field names. The list index is the pth index throughout.
 */
namespace Ecg
{
	using System;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;

	/// <summary>
	/// Edits the rules MainForm.pth that the viewer's conclusion tab evaluates (only pth[0..39]
	/// are evaluated). The list shows every rule by number and name in the current language; a
	/// click loads it into the editors: its names in five languages, its limits as the lower and
	/// upper bound of each measure (the pairs EcgProtocol.BuildProtocolListBox compares) and its
	/// formula Line0..Line4. The formula is checked as it is typed (OK / NOT OK). Save stores the
	/// editors in the rule and writes all rules to Ecgprotocol.xml; Quit closes.
	/// </summary>
	public class ProtocolForm : Form
	{
		// Row n of the limit table holds the lower bound MinFields[n] and the upper bound
		// MaxFields[n] ("" when the rule has none); Measures are the trace names of Reportprotocol.txt.
		private static readonly string[] Measures = { "Freq", "P  °", "QRS°", "T  °", "PP", "PQ", "QRS", "QT", "QTc", "ARSNS", "RRSR7" };
		/// <summary>
		/// Arrays are parallel by row. The last measure has no upper-bound field, hence the "" in
		/// MaxFields.
		/// </summary>
		private static readonly string[] MinFields = { "E1", "E2", "E3", "E4", "E5", "E6", "E7", "E8", "E9", "E19", "E20" };
		private static readonly string[] MaxFields = { "E10", "E11", "E12", "E13", "E14", "E15", "E16", "E17", "E18", "E23", "" };
		/// <summary>
		/// Order matches TAAL 1..5 and NameBoxes(), so index n pairs a field with its text box.
		/// </summary>
		private static readonly string[] NameFields = { "Dutch", "German", "English", "French", "Spanish" };

		private Label labelClick;
		private ListBox listBox1;
		private Label labelDutch;
		private Label labelGerman;
		private Label labelEnglish;
		private Label labelFrench;
		private Label labelSpanish;
		private TextBox DutchTextBox;
		private TextBox GermanTextBox;
		private TextBox EnglishTextBox;
		private TextBox FrenchTextBox;
		private TextBox SpanishTextBox;
		private DataGridView dataGridView1;
		private DataGridViewTextBoxColumn ColumnMin;
		private DataGridViewTextBoxColumn ColumnMax;
		private Label labelFormula;
		private TextBox Line0TextBox;
		private TextBox Line1TextBox;
		private TextBox Line2TextBox;
		private TextBox Line3TextBox;
		private TextBox Line4TextBox;
		private Button AndButton;
		private Button OrButton;
		private Label labelCheck;
		private Label labelBackup;
		private Button SaveButton;
		private Button QuitButton;
		Language MyLanguage = new Language();
		/// <summary>
		/// Used here only to run the formula check, never to evaluate a real recording.
		/// </summary>
		EcgProtocol MyEcgProtocol = new EcgProtocol();
		/// <summary>
		/// The formula box that last had focus, where AND and OR are inserted; it starts on Line0
		/// so the buttons work before any box is entered.
		/// </summary>
		private TextBox LastLine;

		public ProtocolForm()
		{
			InitializeComponent();
			// Must run before the str fields below are read, since it fills them for the current
			// language.
			MyLanguage.Translate();
			this.Text = MyLanguage.str1001;
			labelClick.Text = MyLanguage.str1160;
			labelFormula.Text = MyLanguage.str1190;
			AndButton.Text = MyLanguage.str1413;
			OrButton.Text = MyLanguage.str1414;
			SaveButton.Text = MyLanguage.str1140;
			labelBackup.Text = MyLanguage.str1171;
			QuitButton.Text = MyLanguage.str1070;
			this.BackColor = Functies.kleur(MainForm.FondColor);
			System.Drawing.Color kleur = Functies.kleur(MainForm.IconColor);
			AndButton.BackColor = kleur;
			OrButton.BackColor = kleur;
			SaveButton.BackColor = kleur;
			QuitButton.BackColor = kleur;
			// Row index equals the array index, which load and save rely on.
			for (int row = 0; row < Measures.Length; row++)
				{
					dataGridView1.Rows.Add();
					dataGridView1.Rows[row].HeaderCell.Value = Measures[row];
				}
			// The last row has no upper bound to edit, so its max cell is locked.
			dataGridView1.Rows[Measures.Length - 1].Cells[1].ReadOnly = true;
			LastLine = Line0TextBox;
			// List item i is rule pth[i]; the handlers use SelectedIndex directly as the array
			// index.
			for (int i = 0; i < MainForm.pth.Length; i++)
				{
					listBox1.Items.Add(i.ToString() + "  " + RuleName(i));
				}
			// Setting the index fires listBox1_SelectedIndexChanged, which loads rule 0 and shows
			// its check result.
			listBox1.SelectedIndex = 0;
		}

		/// <summary>
		/// The rule's name in the language TAAL selects (1 Dutch .. 5 Spanish).
		/// </summary>
		private string RuleName(int i)
		{
			// Out-of-range TAAL is clamped: 0 shows Dutch and 7 shows Spanish.
			int taal = Math.Max(1, Math.Min(5, MainForm.TAAL));
			return (string)typeof(MainForm.Pathology).GetField(NameFields[taal - 1]).GetValue(MainForm.pth[i]) ?? "";
		}

		/// <summary>
		/// A new array on each call, in the same order as NameFields.
		/// </summary>
		private TextBox[] NameBoxes()
		{
			return new TextBox[] { DutchTextBox, GermanTextBox, EnglishTextBox, FrenchTextBox, SpanishTextBox };
		}

		private TextBox[] LineBoxes()
		{
			return new TextBox[] { Line0TextBox, Line1TextBox, Line2TextBox, Line3TextBox, Line4TextBox };
		}

		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when no item is selected.
			if (listBox1.SelectedIndex < 0)
				{
					return;
				}
			object p = MainForm.pth[listBox1.SelectedIndex];
			for (int n = 0; n < 5; n++)
				{
					NameBoxes()[n].Text = (string)typeof(MainForm.Pathology).GetField(NameFields[n]).GetValue(p);
					LineBoxes()[n].Text = (string)typeof(MainForm.Pathology).GetField("Line" + n).GetValue(p);
				}
			for (int row = 0; row < Measures.Length; row++)
				{
					dataGridView1.Rows[row].Cells[0].Value = typeof(MainForm.Pathology).GetField(MinFields[row]).GetValue(p);
					// Rows without an upper-bound field get an empty max cell.
					dataGridView1.Rows[row].Cells[1].Value = MaxFields[row] == "" ? null : typeof(MainForm.Pathology).GetField(MaxFields[row]).GetValue(p);
				}
			// TextChanged fires only when a line's text actually changes, so this call updates the
			// check even when the new rule's formula equals the old one.
			Line_TextChanged(sender, e);
		}

		/// <summary>
		/// Stores the editors in the selected rule and writes all rules to
		/// InstallationDir\Ecgprotocol.xml. A limit that is not a whole number keeps its old value.
		/// </summary>
		private void SaveButton_Click(object sender, EventArgs e)
		{
			int i = listBox1.SelectedIndex;
			if (i < 0)
				{
					return;
				}
			object p = MainForm.pth[i];
			for (int n = 0; n < 5; n++)
				{
					typeof(MainForm.Pathology).GetField(NameFields[n]).SetValue(p, NameBoxes()[n].Text);
					typeof(MainForm.Pathology).GetField("Line" + n).SetValue(p, LineBoxes()[n].Text);
				}
			for (int row = 0; row < Measures.Length; row++)
				{
					SetLimit(p, MinFields[row], dataGridView1.Rows[row].Cells[0].Value);
					SetLimit(p, MaxFields[row], dataGridView1.Rows[row].Cells[1].Value);
				}
			// When Pathology is a value type, p is a boxed copy and SetValue changes only that
			// copy. This assignment carries the edits back into the array.
			MainForm.pth[i] = (MainForm.Pathology)p;
			new XMLClass().SaveEcgProtocol(sender, e, MainForm.InstallationDir);
			// Refreshes the entry, since the name in the current language may have been edited.
			listBox1.Items[i] = i.ToString() + "  " + RuleName(i);
		}

		private void SetLimit(object p, string field, object cell)
		{
			int value;
			// An empty field name, the last row's missing maximum, is skipped. An empty cell gives
			// "", which fails to parse, so "", "12.5" or "abc" leave the limit unchanged, while
			// "-3" is stored.
			if (field != "" && int.TryParse(Convert.ToString(cell), out value))
				{
					typeof(MainForm.Pathology).GetField(field).SetValue(p, value);
				}
		}

		/// <summary>
		/// The formula as EcgProtocol evaluates it: blanks and brackets removed, each comparison
		/// term between AND and OR replaced by its value from Uitvoeren, then reduced by CleanupOR
		/// and CleanupAND (eight passes each). It is OK when that leaves a single TRUE or FALSE;
		/// an empty formula counts as TRUE.
		/// </summary>
		private bool FormulaOk(string formula)
		{
			string s = MyEcgProtocol.GetZonderHaakjes(MyEcgProtocol.RemoveBlanc(formula));
			if (s == "")
				{
					return true;
				}
			string r = "";
			// The capture group keeps the operators in the result, so "QRS>120ANDPQ<200" splits
			// into "QRS>120", "AND", "PQ<200".
			foreach (string part in Regex.Split(s, "(AND|OR)"))
				{
					if (part != "AND" && part != "OR" && (part.Contains("<") || part.Contains(">")))
						{
							// Terms are evaluated against zero-filled arrays, so the check tests
							// whether the formula reduces, not what it would conclude on a trace.
							r += MyEcgProtocol.Uitvoeren(part, 0, new int[3000], new int[6]).Trim();
						}
					else
						{
							// Operators and parts without a comparison are kept as typed.
							r += part;
						}
				}
			// The pass count is fixed; the result counts only if it has come down to one word
			// after these passes.
			for (int n = 0; n < 8; n++)
				{
					r = MyEcgProtocol.CleanupOR(r);
				}
			for (int n = 0; n < 8; n++)
				{
					r = MyEcgProtocol.CleanupAND(r);
				}
			// Either value is accepted; only the shape of the formula is judged.
			return r == "TRUE" || r == "FALSE";
		}

		private void Line_TextChanged(object sender, EventArgs e)
		{
			// The five lines form one formula in order Line0..Line4.
			string formula = Line0TextBox.Text + " " + Line1TextBox.Text + " " + Line2TextBox.Text + " " + Line3TextBox.Text + " " + Line4TextBox.Text;
			bool ok = FormulaOk(formula);
			labelCheck.Text = ok ? MyLanguage.str1415 : MyLanguage.str1416;
			labelCheck.ForeColor = ok ? System.Drawing.Color.Green : System.Drawing.Color.Red;
		}

		private void Line_Enter(object sender, EventArgs e)
		{
			// Only the five formula boxes are wired to this handler, so LastLine is always one of
			// them.
			LastLine = (TextBox)sender;
		}

		private void AndButton_Click(object sender, EventArgs e)
		{
			// Replaces any selected text in that box or inserts at the caret. The change raises
			// TextChanged, which reruns the check.
			LastLine.SelectedText = " AND ";
		}

		private void OrButton_Click(object sender, EventArgs e)
		{
			LastLine.SelectedText = " OR ";
		}

		private void QuitButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Each formula box shares the TextChanged and Enter handlers. ControlBox is off and the
		/// form stays on top, so it is closed with Quit.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelClick = new System.Windows.Forms.Label();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.labelDutch = new System.Windows.Forms.Label();
			this.labelGerman = new System.Windows.Forms.Label();
			this.labelEnglish = new System.Windows.Forms.Label();
			this.labelFrench = new System.Windows.Forms.Label();
			this.labelSpanish = new System.Windows.Forms.Label();
			this.DutchTextBox = new System.Windows.Forms.TextBox();
			this.GermanTextBox = new System.Windows.Forms.TextBox();
			this.EnglishTextBox = new System.Windows.Forms.TextBox();
			this.FrenchTextBox = new System.Windows.Forms.TextBox();
			this.SpanishTextBox = new System.Windows.Forms.TextBox();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.ColumnMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.labelFormula = new System.Windows.Forms.Label();
			this.Line0TextBox = new System.Windows.Forms.TextBox();
			this.Line1TextBox = new System.Windows.Forms.TextBox();
			this.Line2TextBox = new System.Windows.Forms.TextBox();
			this.Line3TextBox = new System.Windows.Forms.TextBox();
			this.Line4TextBox = new System.Windows.Forms.TextBox();
			this.AndButton = new System.Windows.Forms.Button();
			this.OrButton = new System.Windows.Forms.Button();
			this.labelCheck = new System.Windows.Forms.Label();
			this.labelBackup = new System.Windows.Forms.Label();
			this.SaveButton = new System.Windows.Forms.Button();
			this.QuitButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			System.Drawing.Font font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// labelClick
			// 
			this.labelClick.AutoSize = true;
			this.labelClick.Font = font;
			this.labelClick.Location = new System.Drawing.Point(15, 12);
			this.labelClick.Name = "labelClick";
			this.labelClick.TabIndex = 0;
			// 
			// listBox1
			// 
			this.listBox1.Font = font;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new System.Drawing.Point(15, 40);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(400, 600);
			this.listBox1.TabIndex = 1;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// labelDutch
			// 
			this.labelDutch.Font = font;
			this.labelDutch.Location = new System.Drawing.Point(435, 43);
			this.labelDutch.Name = "labelDutch";
			this.labelDutch.Size = new System.Drawing.Size(100, 22);
			this.labelDutch.TabIndex = 2;
			this.labelDutch.Text = "Nederlands";
			// 
			// labelGerman
			// 
			this.labelGerman.Font = font;
			this.labelGerman.Location = new System.Drawing.Point(435, 73);
			this.labelGerman.Name = "labelGerman";
			this.labelGerman.Size = new System.Drawing.Size(100, 22);
			this.labelGerman.TabIndex = 3;
			this.labelGerman.Text = "Deutsch";
			// 
			// labelEnglish
			// 
			this.labelEnglish.Font = font;
			this.labelEnglish.Location = new System.Drawing.Point(435, 103);
			this.labelEnglish.Name = "labelEnglish";
			this.labelEnglish.Size = new System.Drawing.Size(100, 22);
			this.labelEnglish.TabIndex = 4;
			this.labelEnglish.Text = "English";
			// 
			// labelFrench
			// 
			this.labelFrench.Font = font;
			this.labelFrench.Location = new System.Drawing.Point(435, 133);
			this.labelFrench.Name = "labelFrench";
			this.labelFrench.Size = new System.Drawing.Size(100, 22);
			this.labelFrench.TabIndex = 5;
			this.labelFrench.Text = "Français";
			// 
			// labelSpanish
			// 
			this.labelSpanish.Font = font;
			this.labelSpanish.Location = new System.Drawing.Point(435, 163);
			this.labelSpanish.Name = "labelSpanish";
			this.labelSpanish.Size = new System.Drawing.Size(100, 22);
			this.labelSpanish.TabIndex = 6;
			this.labelSpanish.Text = "Espagnol";
			// 
			// DutchTextBox
			// 
			this.DutchTextBox.Font = font;
			this.DutchTextBox.Location = new System.Drawing.Point(540, 40);
			this.DutchTextBox.Name = "DutchTextBox";
			this.DutchTextBox.Size = new System.Drawing.Size(420, 27);
			this.DutchTextBox.TabIndex = 7;
			// 
			// GermanTextBox
			// 
			this.GermanTextBox.Font = font;
			this.GermanTextBox.Location = new System.Drawing.Point(540, 70);
			this.GermanTextBox.Name = "GermanTextBox";
			this.GermanTextBox.Size = new System.Drawing.Size(420, 27);
			this.GermanTextBox.TabIndex = 8;
			// 
			// EnglishTextBox
			// 
			this.EnglishTextBox.Font = font;
			this.EnglishTextBox.Location = new System.Drawing.Point(540, 100);
			this.EnglishTextBox.Name = "EnglishTextBox";
			this.EnglishTextBox.Size = new System.Drawing.Size(420, 27);
			this.EnglishTextBox.TabIndex = 9;
			// 
			// FrenchTextBox
			// 
			this.FrenchTextBox.Font = font;
			this.FrenchTextBox.Location = new System.Drawing.Point(540, 130);
			this.FrenchTextBox.Name = "FrenchTextBox";
			this.FrenchTextBox.Size = new System.Drawing.Size(420, 27);
			this.FrenchTextBox.TabIndex = 10;
			// 
			// SpanishTextBox
			// 
			this.SpanishTextBox.Font = font;
			this.SpanishTextBox.Location = new System.Drawing.Point(540, 160);
			this.SpanishTextBox.Name = "SpanishTextBox";
			this.SpanishTextBox.Size = new System.Drawing.Size(420, 27);
			this.SpanishTextBox.TabIndex = 11;
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.ColumnMin,
				this.ColumnMax});
			this.dataGridView1.Font = font;
			this.dataGridView1.Location = new System.Drawing.Point(435, 200);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersWidth = 80;
			this.dataGridView1.Size = new System.Drawing.Size(320, 330);
			this.dataGridView1.TabIndex = 12;
			// 
			// ColumnMin
			// 
			this.ColumnMin.HeaderText = "min";
			this.ColumnMin.Name = "ColumnMin";
			this.ColumnMin.Width = 100;
			// 
			// ColumnMax
			// 
			this.ColumnMax.HeaderText = "max";
			this.ColumnMax.Name = "ColumnMax";
			this.ColumnMax.Width = 100;
			// 
			// labelFormula
			// 
			this.labelFormula.AutoSize = true;
			this.labelFormula.Font = font;
			this.labelFormula.Location = new System.Drawing.Point(755, 200);
			this.labelFormula.Name = "labelFormula";
			this.labelFormula.TabIndex = 13;
			// 
			// Line0TextBox
			// 
			this.Line0TextBox.Font = font;
			this.Line0TextBox.Location = new System.Drawing.Point(755, 228);
			this.Line0TextBox.Name = "Line0TextBox";
			this.Line0TextBox.Size = new System.Drawing.Size(420, 27);
			this.Line0TextBox.TabIndex = 14;
			this.Line0TextBox.TextChanged += new System.EventHandler(this.Line_TextChanged);
			this.Line0TextBox.Enter += new System.EventHandler(this.Line_Enter);
			// 
			// Line1TextBox
			// 
			this.Line1TextBox.Font = font;
			this.Line1TextBox.Location = new System.Drawing.Point(755, 258);
			this.Line1TextBox.Name = "Line1TextBox";
			this.Line1TextBox.Size = new System.Drawing.Size(420, 27);
			this.Line1TextBox.TabIndex = 15;
			this.Line1TextBox.TextChanged += new System.EventHandler(this.Line_TextChanged);
			this.Line1TextBox.Enter += new System.EventHandler(this.Line_Enter);
			// 
			// Line2TextBox
			// 
			this.Line2TextBox.Font = font;
			this.Line2TextBox.Location = new System.Drawing.Point(755, 288);
			this.Line2TextBox.Name = "Line2TextBox";
			this.Line2TextBox.Size = new System.Drawing.Size(420, 27);
			this.Line2TextBox.TabIndex = 16;
			this.Line2TextBox.TextChanged += new System.EventHandler(this.Line_TextChanged);
			this.Line2TextBox.Enter += new System.EventHandler(this.Line_Enter);
			// 
			// Line3TextBox
			// 
			this.Line3TextBox.Font = font;
			this.Line3TextBox.Location = new System.Drawing.Point(755, 318);
			this.Line3TextBox.Name = "Line3TextBox";
			this.Line3TextBox.Size = new System.Drawing.Size(420, 27);
			this.Line3TextBox.TabIndex = 17;
			this.Line3TextBox.TextChanged += new System.EventHandler(this.Line_TextChanged);
			this.Line3TextBox.Enter += new System.EventHandler(this.Line_Enter);
			// 
			// Line4TextBox
			// 
			this.Line4TextBox.Font = font;
			this.Line4TextBox.Location = new System.Drawing.Point(755, 348);
			this.Line4TextBox.Name = "Line4TextBox";
			this.Line4TextBox.Size = new System.Drawing.Size(420, 27);
			this.Line4TextBox.TabIndex = 18;
			this.Line4TextBox.TextChanged += new System.EventHandler(this.Line_TextChanged);
			this.Line4TextBox.Enter += new System.EventHandler(this.Line_Enter);
			// 
			// AndButton
			// 
			this.AndButton.Font = font;
			this.AndButton.Location = new System.Drawing.Point(755, 385);
			this.AndButton.Name = "AndButton";
			this.AndButton.Size = new System.Drawing.Size(90, 40);
			this.AndButton.TabIndex = 19;
			this.AndButton.Text = "AND";
			this.AndButton.UseVisualStyleBackColor = true;
			this.AndButton.Click += new System.EventHandler(this.AndButton_Click);
			// 
			// OrButton
			// 
			this.OrButton.Font = font;
			this.OrButton.Location = new System.Drawing.Point(855, 385);
			this.OrButton.Name = "OrButton";
			this.OrButton.Size = new System.Drawing.Size(90, 40);
			this.OrButton.TabIndex = 20;
			this.OrButton.Text = "OR";
			this.OrButton.UseVisualStyleBackColor = true;
			this.OrButton.Click += new System.EventHandler(this.OrButton_Click);
			// 
			// labelCheck
			// 
			this.labelCheck.AutoSize = true;
			this.labelCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCheck.Location = new System.Drawing.Point(965, 392);
			this.labelCheck.Name = "labelCheck";
			this.labelCheck.TabIndex = 21;
			// 
			// labelBackup
			// 
			this.labelBackup.AutoSize = true;
			this.labelBackup.Font = font;
			this.labelBackup.ForeColor = System.Drawing.Color.Red;
			this.labelBackup.Location = new System.Drawing.Point(755, 445);
			this.labelBackup.Name = "labelBackup";
			this.labelBackup.TabIndex = 22;
			// 
			// SaveButton
			// 
			this.SaveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SaveButton.Location = new System.Drawing.Point(755, 480);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(130, 50);
			this.SaveButton.TabIndex = 23;
			this.SaveButton.Text = "Save";
			this.SaveButton.UseVisualStyleBackColor = true;
			this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// QuitButton
			// 
			this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.QuitButton.Location = new System.Drawing.Point(895, 480);
			this.QuitButton.Name = "QuitButton";
			this.QuitButton.Size = new System.Drawing.Size(130, 50);
			this.QuitButton.TabIndex = 24;
			this.QuitButton.Text = "Quit";
			this.QuitButton.UseVisualStyleBackColor = true;
			this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
			// 
			// ProtocolForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1200, 660);
			this.ControlBox = false;
			this.Controls.Add(this.labelClick);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.labelDutch);
			this.Controls.Add(this.labelGerman);
			this.Controls.Add(this.labelEnglish);
			this.Controls.Add(this.labelFrench);
			this.Controls.Add(this.labelSpanish);
			this.Controls.Add(this.DutchTextBox);
			this.Controls.Add(this.GermanTextBox);
			this.Controls.Add(this.EnglishTextBox);
			this.Controls.Add(this.FrenchTextBox);
			this.Controls.Add(this.SpanishTextBox);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.labelFormula);
			this.Controls.Add(this.Line0TextBox);
			this.Controls.Add(this.Line1TextBox);
			this.Controls.Add(this.Line2TextBox);
			this.Controls.Add(this.Line3TextBox);
			this.Controls.Add(this.Line4TextBox);
			this.Controls.Add(this.AndButton);
			this.Controls.Add(this.OrButton);
			this.Controls.Add(this.labelCheck);
			this.Controls.Add(this.labelBackup);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.QuitButton);
			this.Name = "ProtocolForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ProtocolForm";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
