/*
 * Shows the ten User fields of MainForm in a list and lets the selected one be renamed. List
 * position i-1 stands for field User i in both directions. The constructor selects the current
 * UserIndex, which raises SelectedIndexChanged and so fills the box before the form appears.
 */
namespace Ecg
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Lists the ten user names User1..User10. Clicking a name selects it and puts it in the box,
	/// where it can be changed; OK stores the box text as that user's name and makes it the
	/// current user (MainForm.User, UserIndex 1-based), then closes.
	/// </summary>
	public class Users : Form
	{
		private ListBox listBox1;
		private TextBox textBox1;
		private Button OkButton;
		private Label labelUsers;
		Language MyLanguage = new Language();

		public Users()
		{
			InitializeComponent();
			MyLanguage.Translate();
			this.Text = MyLanguage.str1180;
			labelUsers.Text = MyLanguage.str1180;
			this.BackColor = Functies.kleur(MainForm.FondColor);
			OkButton.BackColor = Functies.kleur(MainForm.IconColor);
			for (int i = 1; i <= 10; i++)
				{
					listBox1.Items.Add(typeof(MainForm).GetField("User" + i).GetValue(null));
				}
			// An index outside 1..10 leaves nothing selected and the box empty.
			if (MainForm.UserIndex >= 1 && MainForm.UserIndex <= 10)
				{
					listBox1.SelectedIndex = MainForm.UserIndex - 1;
				}
		}

		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBox1.SelectedIndex > -1)
				{
					textBox1.Text = listBox1.SelectedItem.ToString();
				}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// Without a selection the window stays open.
			if (listBox1.SelectedIndex < 0)
				{
					return;
				}
			// Position 2 in the list gives n = 3, so User3 is rewritten.
			int n = listBox1.SelectedIndex + 1;
			typeof(MainForm).GetField("User" + n).SetValue(null, textBox1.Text);
			MainForm.User = textBox1.Text;
			MainForm.UserIndex = n;
			this.Close();
		}

		private void listBox1_DoubleClick(object sender, EventArgs e)
		{
			// A double click renames and closes just as OK does.
			OkButton_Click(sender, e);
		}

		private void InitializeComponent()
		{
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.OkButton = new System.Windows.Forms.Button();
			this.labelUsers = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelUsers
			// 
			this.labelUsers.AutoSize = true;
			this.labelUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelUsers.Location = new System.Drawing.Point(20, 15);
			this.labelUsers.Name = "labelUsers";
			this.labelUsers.Size = new System.Drawing.Size(80, 25);
			this.labelUsers.TabIndex = 0;
			this.labelUsers.Text = "Users";
			// 
			// listBox1
			// 
			this.listBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBox1.FormattingEnabled = true;
			this.listBox1.ItemHeight = 25;
			this.listBox1.Location = new System.Drawing.Point(20, 50);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(340, 260);
			this.listBox1.TabIndex = 1;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(20, 320);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(340, 30);
			this.textBox1.TabIndex = 2;
			// 
			// OkButton
			// 
			this.OkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OkButton.Location = new System.Drawing.Point(20, 365);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(120, 45);
			this.OkButton.TabIndex = 3;
			this.OkButton.Text = "OK";
			this.OkButton.UseVisualStyleBackColor = true;
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// Users
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(385, 430);
			this.ControlBox = false;
			this.Controls.Add(this.labelUsers);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.OkButton);
			this.Name = "Users";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Users";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
