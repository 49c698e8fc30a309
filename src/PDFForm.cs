/*
 * Sets up a form that exports the ECG recording named by MainForm.EcgFileName to an encrypted PDF.
 * The constructor styles the controls from MainForm settings and loads the recording once to
 * suggest an output file name built from the patient's name. When the export button is clicked,
 * the recording is reloaded and filtered, the checked radio buttons pick which page layouts go
 * into one Document, and the result is written to the name in textBox1 and then opened.
 * MyEcgFileIO is shared by the constructor and the export path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using dbAutoTrack.PDFWriter;

namespace Ecg
{
    public partial class PDFForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button QuitButton;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button PDFGridColorButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.VScrollBar vScrollBar2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label PassWordLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button PDFSignalColorButton;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button GridStylebutton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton GridRadioButtonD;
        private System.Windows.Forms.RadioButton GridRadioButtonC;
        private System.Windows.Forms.RadioButton GridRadioButtonB;
        private System.Windows.Forms.RadioButton GridRadioButtonA;
        private System.Windows.Forms.RadioButton GridRadioButtonE;

        /// <summary>
        /// Holds the patient fields read in the constructor and the lead arrays A1 to A12 that
        /// PDFFileLaden reloads and filters before each export.
        /// </summary>
        EcgFileIO MyEcgFileIO = new EcgFileIO();
        Language MyLanguage = new Language();
        EcgProtocol MyEcgProtocol = new EcgProtocol();
        EcgFilter MyEcgFilter = new EcgFilter();

        public PDFForm()
        {
            InitializeComponent();

            MyLanguage.Translate();
            // MainForm keeps colours in a form that Functies.kleur turns into a Color, and the
            // same icon colour is reused for every button, label and group box below.
            this.BackColor = Ecg.Functies.kleur(MainForm.FondColor);
            Color MyColor = Ecg.Functies.kleur(MainForm.IconColor);
            this.panel1.BackColor = Color.Transparent;

            this.label3.BackColor = MyColor;
            this.QuitButton.BackColor = MyColor;
            this.button1.BackColor = MyColor;
            this.PassWordLabel.BackColor = MyColor;
            this.PDFSignalColorButton.BackColor = MyColor;
            this.PDFGridColorButton.BackColor = MyColor;
            this.GridStylebutton.BackColor = MyColor;
            this.groupBox1.BackColor = MyColor;
            this.groupBox2.BackColor = MyColor;


            // The labels show the stored thickness numbers, and the scroll bars hold them
            // inverted.
            this.label1.Text = MainForm.PDFSignalThickness.ToString();
            this.label2.Text = MainForm.PDFGridThickness.ToString();

            // Exactly one grid radio button is checked for a style from 0 to 4; any other value
            // leaves them all unchecked.
            if (MainForm.PDFGridStyle == 0) { this.GridRadioButtonA.Checked = true; }
            if (MainForm.PDFGridStyle == 1) { this.GridRadioButtonB.Checked = true; }
            if (MainForm.PDFGridStyle == 2) { this.GridRadioButtonC.Checked = true; }
            if (MainForm.PDFGridStyle == 3) { this.GridRadioButtonD.Checked = true; }
            if (MainForm.PDFGridStyle == 4) { this.GridRadioButtonE.Checked = true; }

            // Worked example: a signal thickness of 5 sets vScrollBar1 to 15, so a thickness above
            // 20 gives a negative value that the scroll bar may reject.
            this.vScrollBar1.Value = 20 - MainForm.PDFSignalThickness;
            this.vScrollBar2.Value = 20 - MainForm.PDFGridThickness;

            string MyFileName = "";
            // FileInfo.Name drops the directory, so the suggested PDF name has no path and is
            // written relative to the current working directory.
            FileInfo MyFileInfo = new FileInfo(MainForm.EcgFileName);
            MyFileName = MyFileInfo.Name;
            // Only the exact spellings ".F12" and ".f12" are swapped, so "rec.F12" becomes
            // "rec.pdf" but a mixed-case extension is left unchanged.
            MyFileName = MyFileName.Replace(".F12", ".pdf");
            MyFileName = MyFileName.Replace(".f12", ".pdf");


            // The recording is loaded here only to get the patient name fields.
            MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);

            string PatientName = MyEcgFileIO.PatientName.Trim() + "_" + MyEcgFileIO.PatientFirstName.Trim() + ".pdf";
            // Worked example: surname "Doe", first name "John" and file "rec.pdf" give
            // "Doe_Johnrec.pdf", and any "/" becomes "_"; the PatientName variant gets no such
            // replacement.
            string MyNameName = MyEcgFileIO.PatientName.Trim() + "_" + MyEcgFileIO.PatientFirstName.Trim() + MyFileName;
            MyNameName = MyNameName.Replace("/", "_");
            this.textBox1.Text = MyFileName;
            if (comboBox3.SelectedIndex == 0) { this.textBox1.Text = MyFileName; }
            if (comboBox3.SelectedIndex == 1) { this.textBox1.Text = PatientName; }
            if (comboBox3.SelectedIndex == 2) { this.textBox1.Text = MyNameName; }

            this.button1.Text = MyLanguage.str1721 + " PDF";
            this.PDFGridColorButton.Text = MyLanguage.str1722;
            this.GridStylebutton.Text = MyLanguage.str1733;
            this.PDFSignalColorButton.Text = MyLanguage.str1723;
            this.toolTip1.SetToolTip(this.vScrollBar1, MyLanguage.str1726);
            this.toolTip1.SetToolTip(this.vScrollBar2, MyLanguage.str1725);
            this.toolTip1.SetToolTip(this.label1, MyLanguage.str1726);
            this.toolTip1.SetToolTip(this.label2, MyLanguage.str1725);
            this.toolTip1.SetToolTip(this.QuitButton, MyLanguage.str1070);
            this.QuitButton.Text = MyLanguage.str1070;
            button1.Focus();

            // The three naming choices map to indexes 0, 1 and 2: file name only,
            // surname_firstname.pdf, and surname_firstname plus the file name.
            comboBox3.Items.Clear();
            comboBox3.Items.Add(MyLanguage.str1840);
            comboBox3.Items.Add(MyLanguage.str1841);
            comboBox3.Items.Add(MyLanguage.str1842);
            // PDFIndex has to be between -1 and 2 here, because ComboBox throws
            // ArgumentOutOfRangeException for any index outside its three items.
            comboBox3.SelectedIndex = MainForm.PDFIndex;
        }

        private void QuitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds one Document, fills it from the checked layout options, writes it to disk and
        /// opens it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Pumps pending window messages before the wait cursor is set and the long synchronous
            // work starts.
            System.Windows.Forms.Application.DoEvents();
            progressBar1.Value = 0;
            Cursor = Cursors.WaitCursor;

         
            string ResultPDFName;
            Document MyDocument = new Document();
            MyDocument.Title = "Ecg.pdf file";
            MyDocument.Author = "Sample Author";
            MyDocument.Creator = "dbAutoTrack.PDFWriter";

   
            // RC4 128-bit encryption is applied with copy, edit and print all permitted, so the
            // password in textBox2 only controls who can open the file.
            SecurityManager MySecurityManager = new SecurityManager();
            MySecurityManager.Encryption = Encryption.RC4_128;
            MySecurityManager.OwnerPassword = "OWNER_PASSWORD_PLACEHOLDER";
            MySecurityManager.UserPassword = textBox2.Text.ToString().Trim();
            MySecurityManager.AllowCopy = true;
            MySecurityManager.AllowEdit = true;
            MySecurityManager.AllowPrint = true;
            MyDocument.SecurityManager = MySecurityManager;

            // Reloads and filters the leads before any layout call, so each export starts from
            // fresh data.
            PDFFileLaden(sender, e);
            // The checks are independent ifs, so every checked option adds its pages to the same
            // Document in this order; radioButton3 adds two Printen25 passes.
            if (radioButton1.Checked) { Printen25(MyDocument, 3); }
            if (radioButton2.Checked) { Printen4x3(MyDocument, 1); }
            if (radioButton3.Checked) { Printen25(MyDocument, 1); Printen25(MyDocument, 2); }

            // The combo box indexes are zero-based and passed plus one, so the first entry passes
            // 1.
            if (radioButton4.Checked) { PrintPDFAverage(MyDocument, comboBox2.SelectedIndex + 1); }
            if (radioButton5.Checked) { PrintPDFCondens(MyDocument, comboBox1.SelectedIndex + 1); }

            if (radioButton6.Checked) { PrintPDF_ST(MyDocument, 1); }
            ResultPDFName = textBox1.Text.ToString();
            // FileMode.Create overwrites an existing file with the same name.
            System.IO.FileStream MyFilestream = new System.IO.FileStream(ResultPDFName, System.IO.FileMode.Create, System.IO.FileAccess.Write);

            // The finally block flushes and closes the stream even when Generate throws, which
            // releases the file handle.
            try
            {
                MyDocument.Generate(MyFilestream);
            }

            finally
            {
                MyFilestream.Flush();
                MyFilestream.Close();
            }
            // If starting the PDF directly fails with Win32Exception, xdg-open is tried with the
            // path wrapped in quotes so that spaces survive.
            try { System.Diagnostics.Process.Start(ResultPDFName); } catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", "\"" + ResultPDFName + "\""); }

            Cursor = Cursors.Default;
            this.Paint(sender, e);
        }

        /// <summary>
        /// Reloads the recording and runs CentralFilterOfAll with mode 1 on all twelve lead arrays.
        /// </summary>
        private void PDFFileLaden(object sender, EventArgs e)
        {
            MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);
            // The arrays are passed by ref, so the filter can replace the arrays held in
            // MyEcgFileIO as well as change their contents.
            MyEcgFilter.CentralFilterOfAll(1, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5, ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);
        }

    }
}
