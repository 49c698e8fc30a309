/*
 * Lets the user pick one entry from MainForm.pth, shown in the current interface language, and
 * hands the choice back through the shared static MainForm.GlobalMotivationIndex instead of a
 * return value. The constructor sizes the form and its controls as fractions of the primary
 * screen, the Shown handler fills the list, and the button and list handlers write the index and
 * close the form, with Cancel writing -1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ecg
{
    public partial class Population : Form
    {
        public Population()
        {
            InitializeComponent();
            this.MyLanguage.Translate();
            // The form spans half the screen width and three quarters of its height, a quarter in
            // from the left and an eighth down, so it sits centred horizontally; on a 1920x1080
            // screen it is 960x810 at (480, 135).
            this.Top = Screen.PrimaryScreen.Bounds.Height / 8;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 4;
            this.Width = Screen.PrimaryScreen.Bounds.Width / 2;
            this.Height = (Screen.PrimaryScreen.Bounds.Height * 3) / 4;
            this.BackColor = Functies.kleur(MainForm.FondColor);
            System.Drawing.Color kleur = Functies.kleur(MainForm.IconColor);
            this.QuitButton.BackColor = kleur;
            this.CancelButton.BackColor = kleur;
            this.labelclick.BackColor = kleur;
            // Controls sit on a grid of 96ths of the form width and 48ths of its height; for a
            // 960x810 form the list box is 710 wide and 540 tall at (80, 101).
            this.labelclick.Top = (this.Height * 2) / 48;
            this.labelclick.Left = (this.Width * 8) / 96;
            this.labelclick.Text = this.MyLanguage.str1888;
            this.listBox1.Left = (this.Width * 8) / 96;
            this.listBox1.Top = (this.Height * 6) / 48;
            this.listBox1.Height = (this.Height * 32) / 48;
            this.listBox1.Width = (this.Width * 71) / 96;
            this.QuitButton.Left = (this.Width * 8) / 96;
            this.QuitButton.Top = (this.Height * 40) / 48;
            this.toolTip1.SetToolTip(this.QuitButton, this.MyLanguage.str1070);
            this.CancelButton.Left = (this.Width * 48) / 96;
            this.CancelButton.Top = (this.Height * 40) / 48;
            this.toolTip1.SetToolTip(this.CancelButton, this.MyLanguage.str1850);
            this.CancelButton.Text = this.MyLanguage.str1850;
        }
        /// <summary>
        /// Also wired to SelectedIndexChanged, so keyboard moves update the shared index as well as
        /// mouse clicks.
        /// </summary>
        private void listBox1_Click(object sender, EventArgs e)
        {
            MainForm.GlobalMotivationIndex = this.listBox1.SelectedIndex;
        }
        private void QuitButton_Click(object sender, EventArgs e)
        {
            // Ok will not close while nothing is selected and shows the same prompt as the label
            // instead.
            if (this.listBox1.SelectedIndex == -1)
            {
                MessageBox.Show(this.MyLanguage.str1888);
                return;
            }
            MainForm.GlobalMotivationIndex = this.listBox1.SelectedIndex;
            this.Close();
        }
        private void Population_Shown(object sender, EventArgs e)
        {
            // TAAL picks the language field: 1 Dutch, 2 German, 3 English, 4 French, 5 Spanish;
            // any other value leaves the list empty, and null entries are left out.
            if (MainForm.TAAL == 1)
            {
                for (int i = 0; i < MainForm.pth.Length - 1; i++)
                {
                    if (MainForm.pth[i].Dutch != null)
                    {
                        this.listBox1.Items.Add(MainForm.pth[i].Dutch);
                    }
                }
            }
            if (MainForm.TAAL == 2)
            {
                for (int i = 0; i < MainForm.pth.Length - 1; i++)
                {
                    if (MainForm.pth[i].German != null)
                    {
                        this.listBox1.Items.Add(MainForm.pth[i].German);
                    }
                }
            }
            if (MainForm.TAAL == 3)
            {
                for (int i = 0; i < MainForm.pth.Length - 1; i++)
                {
                    if (MainForm.pth[i].English != null)
                    {
                        this.listBox1.Items.Add(MainForm.pth[i].English);
                    }
                }
            }
            if (MainForm.TAAL == 4)
            {
                for (int i = 0; i < MainForm.pth.Length - 1; i++)
                {
                    if (MainForm.pth[i].French != null)
                    {
                        this.listBox1.Items.Add(MainForm.pth[i].French);
                    }
                }
            }
            if (MainForm.TAAL == 5)
            {
                for (int i = 0; i < MainForm.pth.Length - 1; i++)
                {
                    if (MainForm.pth[i].Spanish != null)
                    {
                        this.listBox1.Items.Add(MainForm.pth[i].Spanish);
                    }
                }
            }
        }
        /// <summary>
        /// Double-click closes at once and stores whatever index the list reports, which is -1 when
        /// nothing is selected.
        /// </summary>
        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            MainForm.GlobalMotivationIndex = this.listBox1.SelectedIndex;
            this.Close();
        }
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // -1 is the same value the list uses for no selection.
            MainForm.GlobalMotivationIndex = -1;
            this.Close();
        }
    }
}
