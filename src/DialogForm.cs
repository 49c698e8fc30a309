/*
 * Registers a typed folder among MainForm's thirty WorkDir statics, which it reaches by reflection
 * on the field names WorkDir1 to WorkDir30. OK runs two passes over them in order, a lookup and
 * then a fill, and ends by setting WorkDirIndex; Cancel only closes.
 */
namespace Ecg
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Asks for a working folder. OK stores it in the first empty slot WorkDir1..WorkDir30 (or
	/// picks the slot that already holds it) and sets WorkDirIndex to that slot, 0-based as
	/// SetupForm reads it (0 = WorkDir1). Cancel closes without a change.
	/// </summary>
	public class DialogForm : Form
	{
		private Label labelDir;
		private TextBox DirTextBox;
		private Button OkButton;
		private Button CancelButton;
		Language MyLanguage = new Language();

		public DialogForm()
		{
			InitializeComponent();
			MyLanguage.Translate();
			this.Text = MyLanguage.str1820;
			labelDir.Text = MyLanguage.str1406;
			CancelButton.Text = MyLanguage.str1850;
			this.BackColor = Functies.kleur(MainForm.FondColor);
			OkButton.BackColor = Functies.kleur(MainForm.IconColor);
			CancelButton.BackColor = OkButton.BackColor;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// Trimmed before the length check, and stored and compared in that trimmed form.
			string dir = DirTextBox.Text.Trim();
			// The same two-character minimum as SetupForm's folder box.
			if (dir.Length < 2)
				{
					return;
				}
			int slot = 0;
			for (int i = 1; i <= 30 && slot == 0; i++)
				{
					// Matched without regard to case: typing c:\ecgf12 finds the default WorkDir1
					// C:\EcgF12, so slot becomes 1.
					if (((string)typeof(MainForm).GetField("WorkDir" + i).GetValue(null)).ToUpper() == dir.ToUpper())
						{
							slot = i;
						}
				}
			// Runs only when the lookup found nothing, and stops at the first empty field it
			// fills.
			for (int i = 1; i <= 30 && slot == 0; i++)
				{
					if ((string)typeof(MainForm).GetField("WorkDir" + i).GetValue(null) == "")
						{
							typeof(MainForm).GetField("WorkDir" + i).SetValue(null, dir);
							slot = i;
						}
				}
			// With all thirty slots taken the folder is dropped, as in SetupForm.
			if (slot > 0)
				{
					MainForm.WorkDirIndex = slot - 1;
				}
			this.Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.labelDir = new System.Windows.Forms.Label();
			this.DirTextBox = new System.Windows.Forms.TextBox();
			this.OkButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelDir
			// 
			this.labelDir.AutoSize = true;
			this.labelDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDir.Location = new System.Drawing.Point(20, 20);
			this.labelDir.Name = "labelDir";
			this.labelDir.Size = new System.Drawing.Size(400, 25);
			this.labelDir.TabIndex = 0;
			this.labelDir.Text = "Directory";
			// 
			// DirTextBox
			// 
			this.DirTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DirTextBox.Location = new System.Drawing.Point(20, 60);
			this.DirTextBox.Name = "DirTextBox";
			this.DirTextBox.Size = new System.Drawing.Size(560, 30);
			this.DirTextBox.TabIndex = 1;
			// 
			// OkButton
			// 
			this.OkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OkButton.Location = new System.Drawing.Point(20, 110);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(150, 45);
			this.OkButton.TabIndex = 2;
			this.OkButton.Text = "OK";
			this.OkButton.UseVisualStyleBackColor = true;
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CancelButton.Location = new System.Drawing.Point(190, 110);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(150, 45);
			this.CancelButton.TabIndex = 3;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// DialogForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(610, 180);
			this.ControlBox = false;
			this.Controls.Add(this.labelDir);
			this.Controls.Add(this.DirTextBox);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.CancelButton);
			this.Name = "DialogForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DialogForm";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
