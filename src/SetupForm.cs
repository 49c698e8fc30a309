/*
 * The form edits program-wide settings that live in static fields of MainForm: the language number
 * TAAL, the port text CMPRT, the lead order Cabrera, the Interfacing mode and thirty
 * working-directory slots WorkDir1 to WorkDir30, with WorkDirIndex and WorkDir. The constructor
 * reads those fields into the controls, then colors and lays them out. While the form is open,
 * language radios, directory typing and the plus and minus buttons already write to MainForm. OK
 * writes the remaining choices and closes. The port list is rebuilt from SerialPort.GetPortNames,
 * and the other buttons open separate forms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace Ecg
{
    /// <summary>
    /// Nothing here keeps a copy of the starting values. TAAL, the WorkDir slots and WorkDirIndex
    /// change before OK is pressed, so closing with Cancel leaves those changes in MainForm.
    /// </summary>
    public class SetupForm : Form
    {
        /// <summary>
        /// Container that owns serialPort1 and toolTip1, which InitializeComponent creates with it;
        /// Dispose releases it.
        /// </summary>
        private IContainer components;
        private GroupBox groupBoxLanguage;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Button buttonOk;
        private ComboBox comboBox1;
        private Button button2;
        /// <summary>
        /// Opened, probed and closed one port name after another by button2_Click; it is not
        /// touched elsewhere in this form.
        /// </summary>
        private SerialPort serialPort1;
        private Button buttonCancel;
        private Label label2;
        private RadioButton radioButtonNone;
        private GroupBox groupBoxInterface;
        private RadioButton radioButtonArguments;
        private RadioButton radioButtonXML;
        private RadioButton radioButtonDataTxt;
        private Button buttonSetupHints;
        private Button buttonUsers;
        private ToolTip toolTip1;
        private Button buttonSetupProtocol;
        private Button buttonScreen;
        private Label PortLabel;
        private ComboBox DirComboBox;
        private Button PlusButton;
        private Button MinButton;
        private Button buttonSetupComparator;
        private RadioButton radioButton9;
        private Button RefreshButton;
        private Button buttonExtra;
        private CheckBox BluetoothCheckBox;
        private Label labelArrow;
        private Label labelUSB;
        private Label labelBT;
        private GroupBox groupBoxCabrera;
        private RadioButton rbClassic;
        private RadioButton rbCabrera;
        private Button btnInstallDriver;
        /// <summary>
        /// Its str fields follow MainForm.TAAL only after Translate() runs. For that reason every
        /// handler that shows translated text sets TAAL from the radios first and then calls
        /// Translate.
        /// </summary>
        private Language MyLanguage = new Language();

        /// <summary>
        /// Reads MainForm state into the controls and overrides much of the designer layout. The
        /// order matters: controls must exist before they are positioned or colored, and Translate
        /// must run before any str field is read.
        /// </summary>
        public SetupForm()
        {
            // Everything after this line dereferences the designer controls, so this call has to
            // stay first.
            this.InitializeComponent();         
            this.MyLanguage.Translate();
            // The form background comes from FondColor and the panels and buttons from IconColor,
            // both passed through Functies.kleur. ScreenButton_Click repeats the same control
            // list, so add any new control to both places.
            this.BackColor = Functies.kleur(MainForm.FondColor);            
            Color color = Functies.kleur(MainForm.IconColor);
            this.PortLabel.BackColor = color;
            this.groupBoxLanguage.BackColor = color;
            this.label2.BackColor = color;
            this.PlusButton.BackColor = color;
            this.MinButton.BackColor = color;
            this.buttonSetupHints.BackColor = color;
            this.buttonSetupProtocol.BackColor = color;
            this.buttonSetupComparator.BackColor = color;
            this.buttonOk.BackColor = color;
            this.buttonCancel.BackColor = color;
            this.buttonScreen.BackColor = color;
            this.buttonExtra.BackColor = color;
            this.buttonUsers.BackColor = color;
            this.groupBoxCabrera.BackColor = color;
            this.groupBoxInterface.BackColor = color;
            this.buttonUsers.Text = this.MyLanguage.str1180;
            this.buttonCancel.Text = this.MyLanguage.str1850;
            // Form width, used only for the x positions of the language radios further down. With
            // a hypothetical Width of 1372, radioButton2 lands at 1372*7/50 = 192 after integer
            // division.
            int width = this.Width;
            int gap = 8;
            // Six buttons share the language box width minus five gaps. At the designer width of
            // 984 this gives (984 - 40) / 6 = 157, so the lefts are 8, 173, 338, 503, 668 and 833,
            // and the row ends at 990. These lefts are measured on the form, while
            // groupBoxLanguage itself starts at 16.
            int buttonWidth = (groupBoxLanguage.Width - gap * 5) / 6;
            this.buttonSetupHints.Left = gap;
            this.buttonSetupHints.Width = buttonWidth;
            this.buttonSetupProtocol.Left = buttonWidth + gap * 2;
            // Each following button copies buttonSetupHints.Top, so moving that one button moves
            // the whole row.
            this.buttonSetupProtocol.Top = this.buttonSetupHints.Top;
            this.buttonSetupProtocol.Width = buttonWidth;
            this.buttonSetupComparator.Left = buttonWidth * 2 + gap * 3;
            this.buttonSetupComparator.Top = this.buttonSetupHints.Top;
            this.buttonSetupComparator.Width = buttonWidth;
            this.buttonUsers.Left = buttonWidth * 3 + gap * 4;
            this.buttonUsers.Top = this.buttonSetupHints.Top;
            this.buttonUsers.Width = buttonWidth;
            this.buttonScreen.Left = buttonWidth * 4 + gap * 5;
            this.buttonScreen.Top = this.buttonSetupHints.Top;
            this.buttonScreen.Width = buttonWidth;
            this.buttonExtra.Left = buttonWidth * 5 + gap * 6;
            this.buttonExtra.Top = this.buttonSetupHints.Top;
            this.buttonExtra.Width = buttonWidth;
            // Both lower group boxes take the language box's left and width. This turns their
            // designer width of 997 into 984, which radioStep then depends on.
            this.groupBoxCabrera.Left = this.groupBoxLanguage.Left;
            this.groupBoxCabrera.Width = this.groupBoxLanguage.Width;
            this.groupBoxInterface.Left = this.groupBoxLanguage.Left;
            this.groupBoxInterface.Width = this.groupBoxLanguage.Width;

            // groupBoxInterface has to be widened above before this line, as radioStep is taken
            // from its width. At 984, (984 - 16) / 4 = 242. The interface radios then sit at 8,
            // 250, 492 and 734, and rbCabrera at 492, all inside their group boxes and 24 pixels
            // from the top.
            int radioStep = (groupBoxInterface.Width - gap * 2) / 4;

            // 24 pixels from the top of groupBoxCabrera, matching the interface radios below.
            this.rbClassic.Top = gap * 3;
            this.rbClassic.Left = gap;
            
            this.rbCabrera.Top = gap * 3;
            this.rbCabrera.Left = gap + radioStep * 2;

            // The other three interface radios copy this Top, so this line sets the height of the
            // whole row.
            this.radioButtonNone.Top = gap * 3;
            this.radioButtonNone.Left = gap;


            this.radioButtonArguments.Top = this.radioButtonNone.Top;
            this.radioButtonArguments.Left = gap + radioStep;
            
            this.radioButtonXML.Top = this.radioButtonNone.Top;
            this.radioButtonXML.Left = gap + radioStep * 2;
            
            this.radioButtonDataTxt.Top = this.radioButtonNone.Top;
            this.radioButtonDataTxt.Left = gap + radioStep * 3;

            this.buttonOk.Left = gap;
            // Cancel shares the comparator button's left, which is 338 at the default sizes, and
            // shares OK's top, so both sit on one line.
            this.buttonCancel.Left = this.buttonSetupComparator.Left;
            this.buttonCancel.Top = this.buttonOk.Top;

            // A fixed literal rather than a translated string. radioButton1_CheckedChanged does
            // not reset it either.
            this.groupBoxLanguage.Text = "Taal-Sprache-Language-Langue-Lengua";

            // The language captions are literals, each written in its own language, so they stay
            // the same whatever TAAL is. Their x positions are 0, 7, 14, 21 and 28 fiftieths of
            // the form width, apart from radioButton1 at 10. They all use y 40, which overrides
            // the designer value of 31.
            this.radioButton1.Location = new Point(10, 40);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Text = "Nederlands";

            this.radioButton2.Location = new Point(width * 7 / 50, 40);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Text = "Deutsch";

            this.radioButton3.Location = new Point(width * 14 / 50, 40);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Text = "English";

            this.radioButton4.Location = new Point(width * 21 / 50, 40);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Text = "Français";

            this.radioButton9.Location = new Point(width * 28 / 50, 40);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Text = "Espagnol";

            this.PortLabel.Text = this.MyLanguage.str1729;
            this.buttonScreen.Text = this.MyLanguage.str1004;
            this.buttonSetupProtocol.Text = this.MyLanguage.str1001;
            this.buttonSetupHints.Text = this.MyLanguage.str1002;
            this.buttonSetupComparator.Text = this.MyLanguage.str1003;
            // TAAL 1 to 4 maps to radioButton1 to radioButton4, and 5 maps to radioButton9. No
            // language radio is checked in the designer, so any other value leaves all five
            // unchecked. Setting Checked fires radioButton1_CheckedChanged here, which writes TAAL
            // back and retranslates.
            if (MainForm.TAAL == 1)
                this.radioButton1.Checked = true;
            if (MainForm.TAAL == 2)
                this.radioButton2.Checked = true;
            if (MainForm.TAAL == 3)
                this.radioButton3.Checked = true;
            if (MainForm.TAAL == 4)
                this.radioButton4.Checked = true;
            if (MainForm.TAAL == 5)
                this.radioButton9.Checked = true;
            // The designer checks rbClassic, so a Cabrera value other than 0 or 1 still shows
            // Classic. OK would then store 0.
            if (MainForm.Cabrera == 0)
                this.rbClassic.Checked = true;
            if (MainForm.Cabrera == 1)
                this.rbCabrera.Checked = true;
            // radioButtonNone is checked in the designer, so an Interfacing value outside 1 to 4
            // shows None, and OK then stores 1.
            if (MainForm.Interfacing == 1)
                this.radioButtonNone.Checked = true;
            if (MainForm.Interfacing == 2)
                this.radioButtonArguments.Checked = true;
            if (MainForm.Interfacing == 3)
                this.radioButtonXML.Checked = true;
            if (MainForm.Interfacing == 4)
                this.radioButtonDataTxt.Checked = true;
            // The port text is shown even when no such item exists. Items are only filled once the
            // form is activated.
            this.comboBox1.Text = MainForm.CMPRT.ToString();
            // Slots of length 0 or 1 are skipped, so the list holds the filled slots in slot
            // order. A combo position equals the slot's 0-based number only while no earlier slot
            // is skipped.
            if (MainForm.WorkDir1.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir1);
            if (MainForm.WorkDir2.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir2);
            if (MainForm.WorkDir3.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir3);
            if (MainForm.WorkDir4.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir4);
            if (MainForm.WorkDir5.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir5);
            if (MainForm.WorkDir6.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir6);
            if (MainForm.WorkDir7.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir7);
            if (MainForm.WorkDir8.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir8);
            if (MainForm.WorkDir9.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir9);
            if (MainForm.WorkDir10.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir10);
            if (MainForm.WorkDir11.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir11);
            if (MainForm.WorkDir12.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir12);
            if (MainForm.WorkDir13.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir13);
            if (MainForm.WorkDir14.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir14);
            if (MainForm.WorkDir15.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir15);
            if (MainForm.WorkDir16.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir16);
            if (MainForm.WorkDir17.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir17);
            if (MainForm.WorkDir18.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir18);
            if (MainForm.WorkDir19.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir19);
            if (MainForm.WorkDir20.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir20);
            if (MainForm.WorkDir21.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir21);
            if (MainForm.WorkDir22.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir22);
            if (MainForm.WorkDir23.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir23);
            if (MainForm.WorkDir24.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir24);
            if (MainForm.WorkDir25.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir25);
            if (MainForm.WorkDir26.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir26);
            if (MainForm.WorkDir27.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir27);
            if (MainForm.WorkDir28.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir28);
            if (MainForm.WorkDir29.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir29);
            if (MainForm.WorkDir30.Length > 1)
                DirComboBox.Items.Add(MainForm.WorkDir30);
            // Maps a 0-based WorkDirIndex to its slot. For example, 4 selects WorkDir5, and
            // anything outside 0 to 29, such as -1 from a cleared selection, falls back to
            // C:\EcgF12.
            switch (MainForm.WorkDirIndex)
            {
                case 0:
                    MainForm.WorkDir = MainForm.WorkDir1;
                    break;
                case 1:
                    MainForm.WorkDir = MainForm.WorkDir2;
                    break;
                case 2:
                    MainForm.WorkDir = MainForm.WorkDir3;
                    break;
                case 3:
                    MainForm.WorkDir = MainForm.WorkDir4;
                    break;
                case 4:
                    MainForm.WorkDir = MainForm.WorkDir5;
                    break;
                case 5:
                    MainForm.WorkDir = MainForm.WorkDir6;
                    break;
                case 6:
                    MainForm.WorkDir = MainForm.WorkDir7;
                    break;
                case 7:
                    MainForm.WorkDir = MainForm.WorkDir8;
                    break;
                case 8:
                    MainForm.WorkDir = MainForm.WorkDir9;
                    break;
                case 9:
                    MainForm.WorkDir = MainForm.WorkDir10;
                    break;
                case 10:
                    MainForm.WorkDir = MainForm.WorkDir11;
                    break;
                case 11:
                    MainForm.WorkDir = MainForm.WorkDir12;
                    break;
                case 12:
                    MainForm.WorkDir = MainForm.WorkDir13;
                    break;
                case 13:
                    MainForm.WorkDir = MainForm.WorkDir14;
                    break;
                case 14:
                    MainForm.WorkDir = MainForm.WorkDir15;
                    break;
                case 15:
                    MainForm.WorkDir = MainForm.WorkDir16;
                    break;
                case 16:
                    MainForm.WorkDir = MainForm.WorkDir17;
                    break;
                case 17:
                    MainForm.WorkDir = MainForm.WorkDir18;
                    break;
                case 18:
                    MainForm.WorkDir = MainForm.WorkDir19;
                    break;
                case 19:
                    MainForm.WorkDir = MainForm.WorkDir20;
                    break;
                case 20:
                    MainForm.WorkDir = MainForm.WorkDir21;
                    break;
                case 21:
                    MainForm.WorkDir = MainForm.WorkDir22;
                    break;
                case 22:
                    MainForm.WorkDir = MainForm.WorkDir23;
                    break;
                case 23:
                    MainForm.WorkDir = MainForm.WorkDir24;
                    break;
                case 24:
                    MainForm.WorkDir = MainForm.WorkDir25;
                    break;
                case 25:
                    MainForm.WorkDir = MainForm.WorkDir26;
                    break;
                case 26:
                    MainForm.WorkDir = MainForm.WorkDir27;
                    break;
                case 27:
                    MainForm.WorkDir = MainForm.WorkDir28;
                    break;
                case 28:
                    MainForm.WorkDir = MainForm.WorkDir29;
                    break;
                case 29:
                    MainForm.WorkDir = MainForm.WorkDir30;
                    break;
                default:
                    MainForm.WorkDir = @"C:\EcgF12";
                    break;

            }
            // A selected slot that was emptied by MinButton_Click also ends up on the default
            // directory.
            if (MainForm.WorkDir == "")
                MainForm.WorkDir = @"C:\EcgF12";
            // Shown as editable text. It need not be one of the list items, for example when it is
            // the default directory.
            DirComboBox.Text = MainForm.WorkDir;
            // These replace the English tooltips set in InitializeComponent with translated ones.
            this.toolTip1.SetToolTip(this.PlusButton, this.MyLanguage.str1820);
            this.toolTip1.SetToolTip(this.MinButton, this.MyLanguage.str1830);

            this.groupBoxInterface.Text = MyLanguage.str1908;
        }        

        /// <summary>
        /// All five language radios share this handler, so one switch fires it twice: once for the
        /// radio losing its check and once for the one gaining it. Each call reads whichever radio
        /// is checked at that moment, so the last call leaves TAAL matching the new choice.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton1.Checked)
                MainForm.TAAL = 1;
            if (this.radioButton2.Checked)
                MainForm.TAAL = 2;
            if (this.radioButton3.Checked)
                MainForm.TAAL = 3;
            if (this.radioButton4.Checked)
                MainForm.TAAL = 4;
            if (this.radioButton9.Checked)
                MainForm.TAAL = 5;
            // Retranslates and then refreshes the same captions the constructor set.
            // groupBoxLanguage's caption and the radio texts are literals and are left alone.
            this.MyLanguage.Translate();
            this.PortLabel.Text = this.MyLanguage.str1729;
            this.buttonScreen.Text = this.MyLanguage.str1004;
            this.buttonSetupComparator.Text = this.MyLanguage.str1003;
            this.buttonSetupHints.Text = this.MyLanguage.str1002;
            this.buttonSetupProtocol.Text = this.MyLanguage.str1001;
            this.buttonUsers.Text = this.MyLanguage.str1180;
            this.buttonCancel.Text = this.MyLanguage.str1850;
            this.toolTip1.SetToolTip(this.PlusButton, this.MyLanguage.str1820);
            this.toolTip1.SetToolTip(this.MinButton, this.MyLanguage.str1830);

            this.groupBoxInterface.Text = MyLanguage.str1908;
        }

        /// <summary>
        /// Handles the OK button. The port, language, lead order and interface are written to
        /// MainForm first. Then the directory text is checked: fewer than 2 characters keeps the
        /// form open with a message, but the values already written stay. Otherwise WorkDir is set,
        /// the folder is created when missing, and the form closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Takes the combo text as typed or picked, so a name not in the list is stored as
            // well.
            MainForm.CMPRT = this.comboBox1.Text;
            if (this.radioButton1.Checked)
                MainForm.TAAL = 1;
            if (this.radioButton2.Checked)
                MainForm.TAAL = 2;
            if (this.radioButton3.Checked)
                MainForm.TAAL = 3;
            if (this.radioButton4.Checked)
                MainForm.TAAL = 4;
            if (this.radioButton9.Checked)
                MainForm.TAAL = 5;
            // Exactly one radio per group is checked, so the later if never overrides the earlier
            // one.
            if (this.rbClassic.Checked)
                MainForm.Cabrera = 0;
            if (this.rbCabrera.Checked)
                MainForm.Cabrera = 1;
            if (this.radioButtonNone.Checked)
                MainForm.Interfacing = 1;
            if (this.radioButtonArguments.Checked)
                MainForm.Interfacing = 2;
            if (this.radioButtonXML.Checked)
                MainForm.Interfacing = 3;
            if (this.radioButtonDataTxt.Checked)
                MainForm.Interfacing = 4;
            // For example, "C" has length 1 and is refused, while "D:" has length 2 and is
            // accepted. Only the length is checked, not whether the path is valid.
            if (this.DirComboBox.Text.Length < 2)
            {
                MessageBox.Show(this.MyLanguage.str1736);
            }
            else
            {
                // WorkDir takes the typed text before the existence check, so it keeps that text
                // even if creating the folder fails below.
                MainForm.WorkDir = this.DirComboBox.Text;
                if (!Directory.Exists(this.DirComboBox.Text))
                {
                    try
                    {
                        // Creates any missing parent folders too. Any exception is caught and
                        // reported, and the form still closes afterwards.
                        Directory.CreateDirectory(this.DirComboBox.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Directory " + this.DirComboBox.Text.ToString() + " could not be created");
                    }
                }
                // Reset to 0 on every OK. BluetoothCheckBox is hidden in the designer and is not
                // read here.
                MainForm.Bluetooth = 0;
                this.Close();
            }   
        }

        /// <summary>
        /// Activated fires each time the form regains focus, such as after a child form closes, so
        /// the port list is rebuilt each time. Items are cleared first so entries do not pile up.
        /// </summary>
        private void SetupForm_Activated(object sender, EventArgs e)
        {
            string[] portNames = SerialPort.GetPortNames();
            this.comboBox1.Items.Clear();
            foreach (string str in portNames)
            {
                // Names longer than 4 characters that do not end in a digit lose their last
                // character. For example, "COM12x" becomes "COM12". "COM3" is too short to be
                // touched, and "COM10" is kept because it ends in a digit.
                if (str.Length > 4)
                {
                    if (char.IsNumber(str, str.Length - 1))
                        this.comboBox1.Items.Add(str);
                    else
                        this.comboBox1.Items.Add(str.Substring(0, str.Length - 1));
                }
                else
                    this.comboBox1.Items.Add(str);
            }
            // Moves focus to OK once the list is ready.
            this.buttonOk.Focus();
        }

        /// <summary>
        /// Tries each port and selects in comboBox1 a port that had bytes waiting right after
        /// opening. button2 is hidden in the designer, so this runs only if it is made visible.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string foundPort = "";
            MessageBox.Show(this.MyLanguage.str1407);
            string[] portNames = SerialPort.GetPortNames();
            // The emptiness test uses a fresh GetPortNames call, while the loop below walks the
            // array taken on the line before.
            if (SerialPort.GetPortNames().GetLength(0) < 1)
            {
                MessageBox.Show(this.MyLanguage.str1882);
            }
            else
            {
                // An empty counting loop that only spends time, so how long it takes depends on
                // the machine. The one after Open does the same with ten times the count.
                for (int index1 = 0; index1 < 1000000; ++index1)
                {
                }
                foreach (string str in portNames)
                {
                    this.serialPort1.PortName = str;
                    try
                    {
                        this.serialPort1.Open();
                        for (int index2 = 0; index2 < 10000000; ++index2)
                        {
                        }
                        // A port counts as found when bytes are already waiting after DTR and RTS
                        // are raised. Later ports overwrite foundPort, so the last responding port
                        // wins.
                        this.serialPort1.DtrEnable = true;
                        this.serialPort1.RtsEnable = true;
                        if (this.serialPort1.BytesToRead > 0)
                            foundPort = str;
                    }
                    catch
                    {
                        // Any exception inside the try sets foundPort to "Com3", replacing an
                        // earlier find. continue then skips the Close call below.
                        foundPort = "Com3";
                        continue;
                    }
                    this.serialPort1.Close();
                }
                // FindString matches a prefix and ignores case. For example, "Com3" matches
                // "COM3", but also "COM30" if that item comes first, and the first match is
                // selected.
                int index = comboBox1.FindString(foundPort);
                if (index > -1)
                    comboBox1.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Closes whichever form is active in the application, normally this one since the click
        /// came from it. Nothing written to MainForm earlier is restored.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Form.ActiveForm.Close();
        }

        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opened without blocking, so this form stays usable and the method returns at once.
        /// </summary>
        private void UserButton_Click(object sender, EventArgs e)
        {
            new Users().Show();
        }

        private void HintsButton_Click(object sender, EventArgs e)
        {
            new HintsForm().Show();        
        }

        /// <summary>
        /// TAAL is taken from the radios before ProtocolForm is created, so it is constructed with
        /// the language currently shown here.
        /// </summary>
        private void ProtocolButton_Click(object sender, EventArgs e)
        {
            if (this.radioButton1.Checked)
                MainForm.TAAL = 1;
            if (this.radioButton2.Checked)
                MainForm.TAAL = 2;
            if (this.radioButton3.Checked)
                MainForm.TAAL = 3;
            if (this.radioButton4.Checked)
                MainForm.TAAL = 4;
            if (this.radioButton9.Checked)
                MainForm.TAAL = 5;
            ProtocolForm protocolForm = new ProtocolForm();
            protocolForm.Show();            
        }

        /// <summary>
        /// The loop keeps this handler waiting until ScreenForm hides, while Application.DoEvents
        /// still processes messages, so other handlers of this form can run inside it. After that,
        /// both colors are read again from MainForm and applied to the same controls the
        /// constructor colors.
        /// </summary>
        private void ScreenButton_Click(object sender, EventArgs e)
        {
            ScreenForm screenForm = new ScreenForm(MainForm.SplitterDist);
            screenForm.Show();
            while (screenForm.Visible)
                Application.DoEvents();
            Color color = Functies.kleur(MainForm.FondColor);
            this.BackColor = color;
            color = Functies.kleur(MainForm.IconColor);
            this.PortLabel.BackColor = color;
            this.label2.BackColor = color;
            this.groupBoxLanguage.BackColor = color;
            this.groupBoxCabrera.BackColor = color;
            this.groupBoxInterface.BackColor = color;
            this.buttonSetupHints.BackColor = color;
            this.buttonSetupProtocol.BackColor = color;
            this.buttonSetupComparator.BackColor = color;
            this.buttonUsers.BackColor = color;
            this.buttonScreen.BackColor = color;
            this.buttonExtra.BackColor = color;
            this.PlusButton.BackColor = color;
            this.MinButton.BackColor = color;
            this.buttonOk.BackColor = color;
            this.buttonCancel.BackColor = color;
        }

        /// <summary>
        /// After DialogForm hides, the directory list is rebuilt from the slots in the same way as
        /// the constructor. The selection is then redone from WorkDirIndex, so a slot filled by
        /// that dialog appears without reopening this form.
        /// </summary>
        private void PlusButton_Click(object sender, EventArgs e)
        {
            DialogForm dialogForm = new DialogForm();
            dialogForm.Show();
            while (dialogForm.Visible)
                Application.DoEvents();
            // Cleared first because every filled slot is added again below.
            this.DirComboBox.Items.Clear();
            if (MainForm.WorkDir1.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir1);
            if (MainForm.WorkDir2.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir2);
            if (MainForm.WorkDir3.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir3);
            if (MainForm.WorkDir4.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir4);
            if (MainForm.WorkDir5.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir5);
            if (MainForm.WorkDir6.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir6);
            if (MainForm.WorkDir7.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir7);
            if (MainForm.WorkDir8.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir8);
            if (MainForm.WorkDir9.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir9);
            if (MainForm.WorkDir10.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir10);
            if (MainForm.WorkDir11.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir11);
            if (MainForm.WorkDir12.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir12);
            if (MainForm.WorkDir13.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir13);
            if (MainForm.WorkDir14.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir14);
            if (MainForm.WorkDir15.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir15);
            if (MainForm.WorkDir16.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir16);
            if (MainForm.WorkDir17.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir17);
            if (MainForm.WorkDir18.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir18);
            if (MainForm.WorkDir19.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir19);
            if (MainForm.WorkDir20.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir20);
            if (MainForm.WorkDir21.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir21);
            if (MainForm.WorkDir22.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir22);
            if (MainForm.WorkDir23.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir23);
            if (MainForm.WorkDir24.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir24);
            if (MainForm.WorkDir25.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir25);
            if (MainForm.WorkDir26.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir26);
            if (MainForm.WorkDir27.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir27);
            if (MainForm.WorkDir28.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir28);
            if (MainForm.WorkDir29.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir29);
            if (MainForm.WorkDir30.ToString().Length > 1)
                this.DirComboBox.Items.Add(MainForm.WorkDir30);
            // WorkDirIndex counts from 0 (0 = WorkDir1); one with no matching case falls back to C:\EcgF12.
            switch (MainForm.WorkDirIndex + 1)
            {
                case 1:
                    MainForm.WorkDir = MainForm.WorkDir1;
                    break;
                case 2:
                    MainForm.WorkDir = MainForm.WorkDir2;
                    break;
                case 3:
                    MainForm.WorkDir = MainForm.WorkDir3;
                    break;
                case 4:
                    MainForm.WorkDir = MainForm.WorkDir4;
                    break;
                case 5:
                    MainForm.WorkDir = MainForm.WorkDir5;
                    break;
                case 6:
                    MainForm.WorkDir = MainForm.WorkDir6;
                    break;
                case 7:
                    MainForm.WorkDir = MainForm.WorkDir7;
                    break;
                case 8:
                    MainForm.WorkDir = MainForm.WorkDir8;
                    break;
                case 9:
                    MainForm.WorkDir = MainForm.WorkDir9;
                    break;
                case 10:
                    MainForm.WorkDir = MainForm.WorkDir10;
                    break;
                case 11:
                    MainForm.WorkDir = MainForm.WorkDir11;
                    break;
                case 12:
                    MainForm.WorkDir = MainForm.WorkDir12;
                    break;
                case 13:
                    MainForm.WorkDir = MainForm.WorkDir13;
                    break;
                case 14:
                    MainForm.WorkDir = MainForm.WorkDir14;
                    break;
                case 15:
                    MainForm.WorkDir = MainForm.WorkDir15;
                    break;
                case 16:
                    MainForm.WorkDir = MainForm.WorkDir16;
                    break;
                case 17:
                    MainForm.WorkDir = MainForm.WorkDir17;
                    break;
                case 18:
                    MainForm.WorkDir = MainForm.WorkDir18;
                    break;
                case 19:
                    MainForm.WorkDir = MainForm.WorkDir19;
                    break;
                case 20:
                    MainForm.WorkDir = MainForm.WorkDir20;
                    break;
                case 21:
                    MainForm.WorkDir = MainForm.WorkDir21;
                    break;
                case 22:
                    MainForm.WorkDir = MainForm.WorkDir22;
                    break;
                case 23:
                    MainForm.WorkDir = MainForm.WorkDir23;
                    break;
                case 24:
                    MainForm.WorkDir = MainForm.WorkDir24;
                    break;
                case 25:
                    MainForm.WorkDir = MainForm.WorkDir25;
                    break;
                case 26:
                    MainForm.WorkDir = MainForm.WorkDir26;
                    break;
                case 27:
                    MainForm.WorkDir = MainForm.WorkDir27;
                    break;
                case 28:
                    MainForm.WorkDir = MainForm.WorkDir28;
                    break;
                case 29:
                    MainForm.WorkDir = MainForm.WorkDir29;
                    break;
                case 30:
                    MainForm.WorkDir = MainForm.WorkDir30;
                    break;
                default:
                    MainForm.WorkDir = @"C:\EcgF12";
                    break;
            }
            if (MainForm.WorkDir == "")
                MainForm.WorkDir = @"C:\EcgF12";
            // Puts the chosen directory back into the text box, since rebuilding Items does not
            // choose one.
            this.DirComboBox.Text = MainForm.WorkDir;
        }

        /// <summary>
        /// Asks for confirmation using the typed text but removes based on SelectedItem. If the
        /// text was typed and no item is selected, answering Yes returns without changing anything.
        /// Only the list and the slots change; the folder on disk, WorkDir and WorkDirIndex are
        /// left as they are.
        /// </summary>
        private void MinButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this.MyLanguage.str1050 + " " + this.DirComboBox.Text + " ?", this.MyLanguage.str1050, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (this.DirComboBox.SelectedItem == null)
                    return;
                // String == is exact and case-sensitive, and every matching slot is cleared, so
                // duplicates go together. A cleared slot becomes "", which the list builders skip
                // and which KeyDown and Leave can fill again.
                if (MainForm.WorkDir1 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir1 = "";
                if (MainForm.WorkDir2 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir2 = "";
                if (MainForm.WorkDir3 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir3 = "";
                if (MainForm.WorkDir4 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir4 = "";
                if (MainForm.WorkDir5 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir5 = "";
                if (MainForm.WorkDir6 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir6 = "";
                if (MainForm.WorkDir7 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir7 = "";
                if (MainForm.WorkDir8 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir8 = "";
                if (MainForm.WorkDir9 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir9 = "";
                if (MainForm.WorkDir10 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir10 = "";
                if (MainForm.WorkDir11 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir11 = "";
                if (MainForm.WorkDir12 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir12 = "";
                if (MainForm.WorkDir13 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir13 = "";
                if (MainForm.WorkDir14 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir14 = "";
                if (MainForm.WorkDir15 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir15 = "";
                if (MainForm.WorkDir16 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir16 = "";
                if (MainForm.WorkDir17 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir17 = "";
                if (MainForm.WorkDir18 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir18 = "";
                if (MainForm.WorkDir19 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir19 = "";
                if (MainForm.WorkDir20 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir20 = "";
                if (MainForm.WorkDir21 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir21 = "";
                if (MainForm.WorkDir22 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir22 = "";
                if (MainForm.WorkDir23 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir23 = "";
                if (MainForm.WorkDir24 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir24 = "";
                if (MainForm.WorkDir25 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir25 = "";
                if (MainForm.WorkDir26 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir26 = "";
                if (MainForm.WorkDir27 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir27 = "";
                if (MainForm.WorkDir28 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir28 = "";
                if (MainForm.WorkDir29 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir29 = "";
                if (MainForm.WorkDir30 == this.DirComboBox.SelectedItem.ToString())
                    MainForm.WorkDir30 = "";
                try
                {
                    // Any exception from Remove is swallowed, so the slots can be cleared even if
                    // the list keeps the item.
                    this.DirComboBox.Items.Remove(this.DirComboBox.SelectedItem);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Stores the list position as WorkDirIndex. The constructor and PlusButton_Click map it
        /// back through WorkDir1 to WorkDir30, so it names the same directory only while every
        /// earlier slot is filled.
        /// </summary>
        private void DirComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MainForm.WorkDirIndex = DirComboBox.SelectedIndex;
        }

        private void SetupCompButton_Click(object sender, EventArgs e)
        {
            new SetupComp().Show();            
        }

        /// <summary>
        /// On Enter, the typed text is compared, trimmed and upper-cased, with each upper-cased
        /// slot. New text goes into the first slot that is exactly "", but untrimmed and without
        /// being added to the list items. Known text sets WorkDirIndex instead. When all thirty
        /// slots are full, new text is not stored anywhere.
        /// </summary>
        private void DirComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir1.ToString().ToUpper()            
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir2.ToString().ToUpper()     
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir3.ToString().ToUpper()     
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir4.ToString().ToUpper()     
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir5.ToString().ToUpper()    
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir6.ToString().ToUpper()    
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir7.ToString().ToUpper()    
            && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir8.ToString().ToUpper()  
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir9.ToString().ToUpper()   
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir10.ToString().ToUpper()   
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir11.ToString().ToUpper()      
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir12.ToString().ToUpper()    
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir13.ToString().ToUpper()    
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir14.ToString().ToUpper()      
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir15.ToString().ToUpper()     
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir16.ToString().ToUpper()    
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir17.ToString().ToUpper()    
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir18.ToString().ToUpper()   
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir19.ToString().ToUpper()      
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir20.ToString().ToUpper()     
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir21.ToString().ToUpper()    
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir22.ToString().ToUpper()  
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir23.ToString().ToUpper()    
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir24.ToString().ToUpper()   
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir25.ToString().ToUpper()   
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir26.ToString().ToUpper()    
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir27.ToString().ToUpper()    
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir28.ToString().ToUpper()    
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir29.ToString().ToUpper()   
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir30.ToString().ToUpper())
                {
                    // For example, with WorkDir1 and WorkDir2 filled and WorkDir3 empty, the text
                    // goes to WorkDir3. WorkDirIndex is not changed in this branch, so the new
                    // slot is not selected yet.
                    if (MainForm.WorkDir1 == "")
                        MainForm.WorkDir1 = DirComboBox.Text;
                    else if (MainForm.WorkDir2 == "")
                        MainForm.WorkDir2 = DirComboBox.Text;
                    else if (MainForm.WorkDir3 == "")
                        MainForm.WorkDir3 = DirComboBox.Text;
                    else if (MainForm.WorkDir4 == "")
                        MainForm.WorkDir4 = DirComboBox.Text;
                    else if (MainForm.WorkDir5 == "")
                        MainForm.WorkDir5 = DirComboBox.Text;
                    else if (MainForm.WorkDir6 == "")
                        MainForm.WorkDir6 = DirComboBox.Text;
                    else if (MainForm.WorkDir7 == "")
                        MainForm.WorkDir7 = DirComboBox.Text;
                    else if (MainForm.WorkDir8 == "")
                        MainForm.WorkDir8 = DirComboBox.Text;
                    else if (MainForm.WorkDir9 == "")
                        MainForm.WorkDir9 = DirComboBox.Text;
                    else if (MainForm.WorkDir10 == "")
                        MainForm.WorkDir10 = DirComboBox.Text;
                    else if (MainForm.WorkDir11 == "")
                        MainForm.WorkDir11 = DirComboBox.Text;
                    else if (MainForm.WorkDir12 == "")
                        MainForm.WorkDir12 = DirComboBox.Text;
                    else if (MainForm.WorkDir13 == "")
                        MainForm.WorkDir13 = DirComboBox.Text;
                    else if (MainForm.WorkDir14 == "")
                        MainForm.WorkDir14 = DirComboBox.Text;
                    else if (MainForm.WorkDir15 == "")
                        MainForm.WorkDir15 = DirComboBox.Text;
                    else if (MainForm.WorkDir16 == "")
                        MainForm.WorkDir16 = DirComboBox.Text;
                    else if (MainForm.WorkDir17 == "")
                        MainForm.WorkDir17 = DirComboBox.Text;
                    else if (MainForm.WorkDir18 == "")
                        MainForm.WorkDir18 = DirComboBox.Text;
                    else if (MainForm.WorkDir19 == "")
                        MainForm.WorkDir19 = DirComboBox.Text;
                    else if (MainForm.WorkDir20 == "")
                        MainForm.WorkDir20 = DirComboBox.Text;
                    else if (MainForm.WorkDir21 == "")
                        MainForm.WorkDir21 = DirComboBox.Text;
                    else if (MainForm.WorkDir22 == "")
                        MainForm.WorkDir22 = DirComboBox.Text;
                    else if (MainForm.WorkDir23 == "")
                        MainForm.WorkDir23 = DirComboBox.Text;
                    else if (MainForm.WorkDir24 == "")
                        MainForm.WorkDir24 = DirComboBox.Text;
                    else if (MainForm.WorkDir25 == "")
                        MainForm.WorkDir25 = DirComboBox.Text;
                    else if (MainForm.WorkDir26 == "")
                        MainForm.WorkDir26 = DirComboBox.Text;
                    else if (MainForm.WorkDir27 == "")
                        MainForm.WorkDir27 = DirComboBox.Text;
                    else if (MainForm.WorkDir28 == "")
                        MainForm.WorkDir28 = DirComboBox.Text;
                    else if (MainForm.WorkDir29 == "")
                        MainForm.WorkDir29 = DirComboBox.Text;
                    else if (MainForm.WorkDir30 == "")
                        MainForm.WorkDir30 = DirComboBox.Text;
                }
                else
                {
                    // Every if is tested, so when two slots match the last one decides. For
                    // example, " d:\ecg " matches WorkDir3 "D:\Ecg" and gives 2. Empty text equals
                    // any empty slot, so it ends here too and picks the last empty slot's number.
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir1.ToString().ToUpper())
                        MainForm.WorkDirIndex = 0;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir2.ToString().ToUpper())
                        MainForm.WorkDirIndex = 1;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir3.ToString().ToUpper())
                        MainForm.WorkDirIndex = 2;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir4.ToString().ToUpper())
                        MainForm.WorkDirIndex = 3;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir5.ToString().ToUpper())
                        MainForm.WorkDirIndex = 4;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir6.ToString().ToUpper())
                        MainForm.WorkDirIndex = 5;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir7.ToString().ToUpper())
                        MainForm.WorkDirIndex = 6;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir8.ToString().ToUpper())
                        MainForm.WorkDirIndex = 7;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir9.ToString().ToUpper())
                        MainForm.WorkDirIndex = 8;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir10.ToString().ToUpper())
                        MainForm.WorkDirIndex = 9;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir11.ToString().ToUpper())
                        MainForm.WorkDirIndex = 10;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir12.ToString().ToUpper())
                        MainForm.WorkDirIndex = 11;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir13.ToString().ToUpper())
                        MainForm.WorkDirIndex = 12;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir14.ToString().ToUpper())
                        MainForm.WorkDirIndex = 13;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir15.ToString().ToUpper())
                        MainForm.WorkDirIndex = 14;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir16.ToString().ToUpper())
                        MainForm.WorkDirIndex = 15;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir17.ToString().ToUpper())
                        MainForm.WorkDirIndex = 16;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir18.ToString().ToUpper())
                        MainForm.WorkDirIndex = 17;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir19.ToString().ToUpper())
                        MainForm.WorkDirIndex = 18;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir20.ToString().ToUpper())
                        MainForm.WorkDirIndex = 19;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir21.ToString().ToUpper())
                        MainForm.WorkDirIndex = 20;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir22.ToString().ToUpper())
                        MainForm.WorkDirIndex = 21;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir23.ToString().ToUpper())
                        MainForm.WorkDirIndex = 22;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir24.ToString().ToUpper())
                        MainForm.WorkDirIndex = 23;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir25.ToString().ToUpper())
                        MainForm.WorkDirIndex = 24;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir26.ToString().ToUpper())
                        MainForm.WorkDirIndex = 25;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir27.ToString().ToUpper())
                        MainForm.WorkDirIndex = 26;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir28.ToString().ToUpper())
                        MainForm.WorkDirIndex = 27;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir29.ToString().ToUpper())
                        MainForm.WorkDirIndex = 28;
                    if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir30.ToString().ToUpper())
                        MainForm.WorkDirIndex = 29;
                }
            }
        }

        /// <summary>
        /// Runs the same comparison as DirComboBox_KeyDown when focus leaves the box, and the two
        /// blocks must be kept in step. After Enter has stored "F:\New" in WorkDir4, leaving the
        /// box finds that match and sets WorkDirIndex to 3.
        /// </summary>
        private void DirComboBox_Leave(object sender, EventArgs e)
        {
            if (DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir1.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir2.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir3.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir4.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir5.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir6.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir7.ToString().ToUpper()
            && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir8.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir9.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir10.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir11.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir12.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir13.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir14.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir15.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir16.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir17.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir18.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir19.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir20.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir21.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir22.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir23.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir24.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir25.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir26.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir27.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir28.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir29.ToString().ToUpper()
                 && DirComboBox.Text.Trim().ToString().ToUpper() != MainForm.WorkDir30.ToString().ToUpper())
            {
                // First slot that is exactly "" receives the untrimmed text; the list items are
                // left unchanged.
                if (MainForm.WorkDir1 == "")
                    MainForm.WorkDir1 = DirComboBox.Text;
                else if (MainForm.WorkDir2 == "")
                    MainForm.WorkDir2 = DirComboBox.Text;
                else if (MainForm.WorkDir3 == "")
                    MainForm.WorkDir3 = DirComboBox.Text;
                else if (MainForm.WorkDir4 == "")
                    MainForm.WorkDir4 = DirComboBox.Text;
                else if (MainForm.WorkDir5 == "")
                    MainForm.WorkDir5 = DirComboBox.Text;
                else if (MainForm.WorkDir6 == "")
                    MainForm.WorkDir6 = DirComboBox.Text;
                else if (MainForm.WorkDir7 == "")
                    MainForm.WorkDir7 = DirComboBox.Text;
                else if (MainForm.WorkDir8 == "")
                    MainForm.WorkDir8 = DirComboBox.Text;
                else if (MainForm.WorkDir9 == "")
                    MainForm.WorkDir9 = DirComboBox.Text;
                else if (MainForm.WorkDir10 == "")
                    MainForm.WorkDir10 = DirComboBox.Text;
                else if (MainForm.WorkDir11 == "")
                    MainForm.WorkDir11 = DirComboBox.Text;
                else if (MainForm.WorkDir12 == "")
                    MainForm.WorkDir12 = DirComboBox.Text;
                else if (MainForm.WorkDir13 == "")
                    MainForm.WorkDir13 = DirComboBox.Text;
                else if (MainForm.WorkDir14 == "")
                    MainForm.WorkDir14 = DirComboBox.Text;
                else if (MainForm.WorkDir15 == "")
                    MainForm.WorkDir15 = DirComboBox.Text;
                else if (MainForm.WorkDir16 == "")
                    MainForm.WorkDir16 = DirComboBox.Text;
                else if (MainForm.WorkDir17 == "")
                    MainForm.WorkDir17 = DirComboBox.Text;
                else if (MainForm.WorkDir18 == "")
                    MainForm.WorkDir18 = DirComboBox.Text;
                else if (MainForm.WorkDir19 == "")
                    MainForm.WorkDir19 = DirComboBox.Text;
                else if (MainForm.WorkDir20 == "")
                    MainForm.WorkDir20 = DirComboBox.Text;
                else if (MainForm.WorkDir21 == "")
                    MainForm.WorkDir21 = DirComboBox.Text;
                else if (MainForm.WorkDir22 == "")
                    MainForm.WorkDir22 = DirComboBox.Text;
                else if (MainForm.WorkDir23 == "")
                    MainForm.WorkDir23 = DirComboBox.Text;
                else if (MainForm.WorkDir24 == "")
                    MainForm.WorkDir24 = DirComboBox.Text;
                else if (MainForm.WorkDir25 == "")
                    MainForm.WorkDir25 = DirComboBox.Text;
                else if (MainForm.WorkDir26 == "")
                    MainForm.WorkDir26 = DirComboBox.Text;
                else if (MainForm.WorkDir27 == "")
                    MainForm.WorkDir27 = DirComboBox.Text;
                else if (MainForm.WorkDir28 == "")
                    MainForm.WorkDir28 = DirComboBox.Text;
                else if (MainForm.WorkDir29 == "")
                    MainForm.WorkDir29 = DirComboBox.Text;
                else if (MainForm.WorkDir30 == "")
                    MainForm.WorkDir30 = DirComboBox.Text;
            }
            else
            {
                // Later matches override earlier ones, as in DirComboBox_KeyDown.
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir1.ToString().ToUpper())
                    MainForm.WorkDirIndex = 0;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir2.ToString().ToUpper())
                    MainForm.WorkDirIndex = 1;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir3.ToString().ToUpper())
                    MainForm.WorkDirIndex = 2;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir4.ToString().ToUpper())
                    MainForm.WorkDirIndex = 3;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir5.ToString().ToUpper())
                    MainForm.WorkDirIndex = 4;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir6.ToString().ToUpper())
                    MainForm.WorkDirIndex = 5;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir7.ToString().ToUpper())
                    MainForm.WorkDirIndex = 6;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir8.ToString().ToUpper())
                    MainForm.WorkDirIndex = 7;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir9.ToString().ToUpper())
                    MainForm.WorkDirIndex = 8;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir10.ToString().ToUpper())
                    MainForm.WorkDirIndex = 9;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir11.ToString().ToUpper())
                    MainForm.WorkDirIndex = 10;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir12.ToString().ToUpper())
                    MainForm.WorkDirIndex = 11;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir13.ToString().ToUpper())
                    MainForm.WorkDirIndex = 12;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir14.ToString().ToUpper())
                    MainForm.WorkDirIndex = 13;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir15.ToString().ToUpper())
                    MainForm.WorkDirIndex = 14;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir16.ToString().ToUpper())
                    MainForm.WorkDirIndex = 15;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir17.ToString().ToUpper())
                    MainForm.WorkDirIndex = 16;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir18.ToString().ToUpper())
                    MainForm.WorkDirIndex = 17;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir19.ToString().ToUpper())
                    MainForm.WorkDirIndex = 18;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir20.ToString().ToUpper())
                    MainForm.WorkDirIndex = 19;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir21.ToString().ToUpper())
                    MainForm.WorkDirIndex = 20;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir22.ToString().ToUpper())
                    MainForm.WorkDirIndex = 21;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir23.ToString().ToUpper())
                    MainForm.WorkDirIndex = 22;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir24.ToString().ToUpper())
                    MainForm.WorkDirIndex = 23;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir25.ToString().ToUpper())
                    MainForm.WorkDirIndex = 24;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir26.ToString().ToUpper())
                    MainForm.WorkDirIndex = 25;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir27.ToString().ToUpper())
                    MainForm.WorkDirIndex = 26;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir28.ToString().ToUpper())
                    MainForm.WorkDirIndex = 27;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir29.ToString().ToUpper())
                    MainForm.WorkDirIndex = 28;
                if (DirComboBox.Text.Trim().ToString().ToUpper() == MainForm.WorkDir30.ToString().ToUpper())
                    MainForm.WorkDirIndex = 29;
            }
        }

        /// <summary>
        /// Same rebuild and name trimming as SetupForm_Activated and comboBox1_MouseClick; all
        /// three copies must agree. RefreshButton is hidden in the designer.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {

            string[] portNames = SerialPort.GetPortNames();
            this.comboBox1.Items.Clear();
            foreach (string str in portNames)
            {
                if (str.Length > 4)
                {
                    if (char.IsNumber(str, str.Length - 1))
                        this.comboBox1.Items.Add(str);
                    else
                        this.comboBox1.Items.Add(str.Substring(0, str.Length - 1));
                }
                else
                    this.comboBox1.Items.Add(str);
            }
        }


        /// <summary>
        /// Opened without blocking, like the other option forms.
        /// </summary>
        private void ExtraButton_Click(object sender, EventArgs e)
        {
            new ExtrasForm().Show();
        }

        private void SetupForm_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the list whenever the combo is clicked, so ports plugged in while the form is
        /// open show up.
        /// </summary>
        private void comboBox1_MouseClick(object sender, MouseEventArgs e)
        {

            string[] portNames = SerialPort.GetPortNames();
            comboBox1.Items.Clear();
            foreach (string str in portNames)
            {
                if (str.Length > 4)
                {
                    if (char.IsNumber(str, str.Length - 1))
                        comboBox1.Items.Add(str);
                    else
                        comboBox1.Items.Add(str.Substring(0, str.Length - 1));
                }
                else
                    comboBox1.Items.Add(str);
            }
        }

        /// <summary>
        /// Takes TAAL from the radios and retranslates before reading strBT, so the message matches
        /// the language currently shown.
        /// </summary>
        private void labelBT_Click(object sender, EventArgs e)
        {
            if (this.radioButton1.Checked)
                MainForm.TAAL = 1;
            if (this.radioButton2.Checked)
                MainForm.TAAL = 2;
            if (this.radioButton3.Checked)
                MainForm.TAAL = 3;
            if (this.radioButton4.Checked)
                MainForm.TAAL = 4;
            if (this.radioButton9.Checked)
                MainForm.TAAL = 5;
            MyLanguage.Translate();
            MessageBox.Show(this.MyLanguage.strBT);
        }

        /// <summary>
        /// Also wired to labelArrow's Click. Like labelBT_Click, it refreshes TAAL and the
        /// translation before showing strUSB.
        /// </summary>
        private void labelUSB_Click(object sender, EventArgs e)
        {
            if (this.radioButton1.Checked)
                MainForm.TAAL = 1;
            if (this.radioButton2.Checked)
                MainForm.TAAL = 2;
            if (this.radioButton3.Checked)
                MainForm.TAAL = 3;
            if (this.radioButton4.Checked)
                MainForm.TAAL = 4;
            if (this.radioButton9.Checked)
                MainForm.TAAL = 5;
            MyLanguage.Translate();
            MessageBox.Show(this.MyLanguage.strUSB);
        }

        /// <summary>
        /// Starts the executable at a fixed path and does not wait for it to finish. Any exception
        /// from Process.Start, such as the user declining an elevation prompt, shows the canceled
        /// message instead.
        /// </summary>
        private void btnInstallDriver_Click(object sender, EventArgs e)
        {
            if(File.Exists(@"C:\EcgF12\CDMUSB.exe"))
            {
                try
                {
                    System.Diagnostics.Process.Start(@"C:\EcgF12\CDMUSB.exe");
                }
                catch
                {
                    MessageBox.Show("Driver installation was canceled");
                }
            }
            else
                MessageBox.Show(@"C:\EcgF12\CDMUSB.exe not found");
        }

        /// <summary>
        /// components holds serialPort1 and toolTip1, so they are disposed here. The controls
        /// themselves are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, loads the images and icon from the form's resources and wires
        /// every event. All five language radios share radioButton1_CheckedChanged, and labelArrow
        /// shares labelUSB_Click. radioButtonNone and rbClassic start checked, while button2,
        /// RefreshButton and BluetoothCheckBox start hidden. ControlBox is false, so OK and Cancel
        /// are the form's own ways to close. Many positions and widths set here are replaced in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetupForm));
            this.groupBoxLanguage = new GroupBox();
            this.radioButton9 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.buttonOk = new Button();
            this.comboBox1 = new ComboBox();
            this.button2 = new Button();
            this.serialPort1 = new SerialPort(this.components);
            this.buttonCancel = new Button();
            this.label2 = new Label();
            this.radioButtonNone = new RadioButton();
            this.groupBoxInterface = new GroupBox();
            this.radioButtonDataTxt = new RadioButton();
            this.radioButtonArguments = new RadioButton();
            this.radioButtonXML = new RadioButton();
            this.buttonSetupHints = new Button();
            this.buttonUsers = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.PlusButton = new Button();
            this.MinButton = new Button();
            this.buttonExtra = new Button();
            this.buttonSetupProtocol = new Button();
            this.buttonScreen = new Button();
            this.PortLabel = new Label();
            this.DirComboBox = new ComboBox();
            this.buttonSetupComparator = new Button();
            this.RefreshButton = new Button();
            this.BluetoothCheckBox = new CheckBox();
            this.labelArrow = new Label();
            this.labelUSB = new Label();
            this.labelBT = new Label();
            this.groupBoxCabrera = new GroupBox();
            this.rbClassic = new RadioButton();
            this.rbCabrera = new RadioButton();
            this.btnInstallDriver = new Button();
            this.groupBoxLanguage.SuspendLayout();
            this.groupBoxInterface.SuspendLayout();
            this.groupBoxCabrera.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxLanguage
            // 
            this.groupBoxLanguage.Controls.Add(this.radioButton9);
            this.groupBoxLanguage.Controls.Add(this.radioButton4);
            this.groupBoxLanguage.Controls.Add(this.radioButton3);
            this.groupBoxLanguage.Controls.Add(this.radioButton2);
            this.groupBoxLanguage.Controls.Add(this.radioButton1);
            this.groupBoxLanguage.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.groupBoxLanguage.Location = new Point(16, 14);
            this.groupBoxLanguage.Margin = new Padding(4);
            this.groupBoxLanguage.Name = "groupBoxLanguage";
            this.groupBoxLanguage.Padding = new Padding(4);
            this.groupBoxLanguage.Size = new Size(984, 97);
            this.groupBoxLanguage.TabIndex = 0;
            this.groupBoxLanguage.TabStop = false;
            this.groupBoxLanguage.Text = "groupBox1";
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.radioButton9.Location = new Point(811, 31);
            this.radioButton9.Margin = new Padding(4);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new Size(125, 24);
            this.radioButton9.TabIndex = 4;
            this.radioButton9.TabStop = true;
            this.radioButton9.Text = "radioButton9";
            this.radioButton9.UseVisualStyleBackColor = true;
            this.radioButton9.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.radioButton4.Location = new Point(624, 31);
            this.radioButton4.Margin = new Padding(4);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(125, 24);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "radioButton4";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.radioButton3.Location = new Point(408, 31);
            this.radioButton3.Margin = new Padding(4);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(125, 24);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "radioButton3";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.radioButton2.Location = new Point(205, 31);
            this.radioButton2.Margin = new Padding(4);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(125, 24);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.radioButton1.Location = new Point(11, 31);
            this.radioButton1.Margin = new Padding(4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(125, 24);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new Font("Microsoft Sans Serif", 13.8f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.buttonOk.Location = new Point(17, 562);
            this.buttonOk.Margin = new Padding(4);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(183, 52);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.button1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.comboBox1.Font = new Font("Microsoft Sans Serif", 13.8f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.comboBox1.ForeColor = Color.Red;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(237, 149);
            this.comboBox1.Margin = new Padding(4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(175, 37);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.MouseClick += new MouseEventHandler(this.comboBox1_MouseClick);
            // 
            // button2
            // 
            this.button2.BackColor = Color.Turquoise;
            this.button2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.button2.Location = new Point(1180, 68);
            this.button2.Margin = new Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new Size(92, 43);
            this.button2.TabIndex = 3;
            this.button2.Text = "Detect";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Visible = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.buttonCancel.Location = new Point(281, 562);
            this.buttonCancel.Margin = new Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(180, 52);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.CancelButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label2.Location = new Point(21, 228);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(52, 25);
            this.label2.TabIndex = 8;
            this.label2.Text = "Dir :";
            // 
            // radioButtonNone
            // 
            this.radioButtonNone.AutoSize = true;
            this.radioButtonNone.Checked = true;
            this.radioButtonNone.Location = new Point(33, 31);
            this.radioButtonNone.Margin = new Padding(4);
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.Size = new Size(80, 29);
            this.radioButtonNone.TabIndex = 3;
            this.radioButtonNone.TabStop = true;
            this.radioButtonNone.Text = "None";
            this.radioButtonNone.UseVisualStyleBackColor = true;
            // 
            // groupBoxInterface
            // 
            this.groupBoxInterface.Controls.Add(this.radioButtonDataTxt);
            this.groupBoxInterface.Controls.Add(this.radioButtonNone);
            this.groupBoxInterface.Controls.Add(this.radioButtonArguments);
            this.groupBoxInterface.Controls.Add(this.radioButtonXML);
            this.groupBoxInterface.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.groupBoxInterface.Location = new Point(17, 461);
            this.groupBoxInterface.Margin = new Padding(4);
            this.groupBoxInterface.Name = "groupBoxInterface";
            this.groupBoxInterface.Padding = new Padding(4);
            this.groupBoxInterface.Size = new Size(997, 71);
            this.groupBoxInterface.TabIndex = 4;
            this.groupBoxInterface.TabStop = false;
            this.groupBoxInterface.Text = "Interface";
            // 
            // radioButtonDataTxt
            // 
            this.radioButtonDataTxt.AutoSize = true;
            this.radioButtonDataTxt.Location = new Point(755, 31);
            this.radioButtonDataTxt.Margin = new Padding(4);
            this.radioButtonDataTxt.Name = "radioButtonDataTxt";
            this.radioButtonDataTxt.Size = new Size(99, 29);
            this.radioButtonDataTxt.TabIndex = 4;
            this.radioButtonDataTxt.Text = "Data.txt";
            this.radioButtonDataTxt.UseVisualStyleBackColor = true;
            // 
            // radioButtonArguments
            // 
            this.radioButtonArguments.AutoSize = true;
            this.radioButtonArguments.Location = new Point(264, 31);
            this.radioButtonArguments.Margin = new Padding(4);
            this.radioButtonArguments.Name = "radioButtonArguments";
            this.radioButtonArguments.Size = new Size(128, 29);
            this.radioButtonArguments.TabIndex = 2;
            this.radioButtonArguments.Text = "Arguments";
            this.radioButtonArguments.UseVisualStyleBackColor = true;
            this.radioButtonArguments.CheckedChanged += new EventHandler(this.radioButton6_CheckedChanged);
            // 
            // radioButtonXML
            // 
            this.radioButtonXML.AutoSize = true;
            this.radioButtonXML.Location = new Point(600, 31);
            this.radioButtonXML.Margin = new Padding(4);
            this.radioButtonXML.Name = "radioButtonXML";
            this.radioButtonXML.Size = new Size(75, 29);
            this.radioButtonXML.TabIndex = 1;
            this.radioButtonXML.Text = "XML";
            this.radioButtonXML.UseVisualStyleBackColor = true;
            // 
            // buttonSetupHints
            // 
            this.buttonSetupHints.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.buttonSetupHints.Location = new Point(16, 300);
            this.buttonSetupHints.Margin = new Padding(1);
            this.buttonSetupHints.Name = "buttonSetupHints";
            this.buttonSetupHints.Size = new Size(183, 46);
            this.buttonSetupHints.TabIndex = 9;
            this.buttonSetupHints.Text = "Hints";
            this.buttonSetupHints.UseVisualStyleBackColor = true;
            this.buttonSetupHints.Click += new EventHandler(this.HintsButton_Click);
            // 
            // buttonUsers
            // 
            this.buttonUsers.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.buttonUsers.Location = new Point(524, 300);
            this.buttonUsers.Margin = new Padding(1);
            this.buttonUsers.Name = "buttonUsers";
            this.buttonUsers.Size = new Size(167, 46);
            this.buttonUsers.TabIndex = 10;
            this.buttonUsers.Text = "User(s)";
            this.buttonUsers.UseVisualStyleBackColor = true;
            this.buttonUsers.Click += new EventHandler(this.UserButton_Click);
            // 
            // PlusButton
            // 
            this.PlusButton.BackColor = Color.White;
            this.PlusButton.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.PlusButton.Location = new Point(687, 222);
            this.PlusButton.Margin = new Padding(4);
            this.PlusButton.Name = "PlusButton";
            this.PlusButton.Size = new Size(157, 43);
            this.PlusButton.TabIndex = 15;
            this.PlusButton.Text = "+";
            this.toolTip1.SetToolTip(this.PlusButton, "Add dir to list");
            this.PlusButton.UseVisualStyleBackColor = false;
            this.PlusButton.Click += new EventHandler(this.PlusButton_Click);
            // 
            // MinButton
            // 
            this.MinButton.BackColor = Color.White;
            this.MinButton.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.MinButton.Location = new Point(853, 222);
            this.MinButton.Margin = new Padding(4);
            this.MinButton.Name = "MinButton";
            this.MinButton.Size = new Size(147, 43);
            this.MinButton.TabIndex = 16;
            this.MinButton.Text = "-";
            this.toolTip1.SetToolTip(this.MinButton, "Remove this dir from list");
            this.MinButton.UseVisualStyleBackColor = false;
            this.MinButton.Click += new EventHandler(this.MinButton_Click);
            // 
            // buttonExtra
            // 
            this.buttonExtra.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.buttonExtra.Location = new Point(853, 300);
            this.buttonExtra.Margin = new Padding(1);
            this.buttonExtra.Name = "buttonExtra";
            this.buttonExtra.Size = new Size(161, 46);
            this.buttonExtra.TabIndex = 78;
            this.buttonExtra.Text = "Extra";
            this.toolTip1.SetToolTip(this.buttonExtra, "Options");
            this.buttonExtra.UseVisualStyleBackColor = true;
            this.buttonExtra.Click += new EventHandler(this.ExtraButton_Click);
            // 
            // buttonSetupProtocol
            // 
            this.buttonSetupProtocol.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.buttonSetupProtocol.Location = new Point(203, 300);
            this.buttonSetupProtocol.Margin = new Padding(1);
            this.buttonSetupProtocol.Name = "buttonSetupProtocol";
            this.buttonSetupProtocol.Size = new Size(145, 46);
            this.buttonSetupProtocol.TabIndex = 11;
            this.buttonSetupProtocol.Text = "Protocol";
            this.buttonSetupProtocol.UseVisualStyleBackColor = true;
            this.buttonSetupProtocol.Click += new EventHandler(this.ProtocolButton_Click);
            // 
            // buttonScreen
            // 
            this.buttonScreen.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.buttonScreen.Location = new Point(693, 300);
            this.buttonScreen.Margin = new Padding(1);
            this.buttonScreen.Name = "buttonScreen";
            this.buttonScreen.Size = new Size(157, 46);
            this.buttonScreen.TabIndex = 12;
            this.buttonScreen.Text = "Screen";
            this.buttonScreen.UseVisualStyleBackColor = true;
            this.buttonScreen.Click += new EventHandler(this.ScreenButton_Click);
            // 
            // PortLabel
            // 
            this.PortLabel.AutoSize = true;
            this.PortLabel.Font = new Font("Microsoft Sans Serif", 13.8f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.PortLabel.ForeColor = Color.Red;
            this.PortLabel.Location = new Point(21, 148);
            this.PortLabel.Name = "PortLabel";
            this.PortLabel.Size = new Size(85, 29);
            this.PortLabel.TabIndex = 13;
            this.PortLabel.Text = "label1";
            // 
            // DirComboBox
            // 
            this.DirComboBox.Font = new Font("Microsoft Sans Serif", 13.8f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.DirComboBox.ForeColor = Color.Red;
            this.DirComboBox.FormattingEnabled = true;
            this.DirComboBox.Location = new Point(203, 222);
            this.DirComboBox.Margin = new Padding(4);
            this.DirComboBox.MaxDropDownItems = 12;
            this.DirComboBox.Name = "DirComboBox";
            this.DirComboBox.Size = new Size(443, 37);
            this.DirComboBox.TabIndex = 14;
            this.DirComboBox.SelectedIndexChanged += new EventHandler(this.DirComboBox_SelectedIndexChanged);
            this.DirComboBox.KeyDown += new KeyEventHandler(this.DirComboBox_KeyDown);
            this.DirComboBox.Leave += new EventHandler(this.DirComboBox_Leave);
            // 
            // buttonSetupComparator
            // 
            this.buttonSetupComparator.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.buttonSetupComparator.Location = new Point(349, 300);
            this.buttonSetupComparator.Margin = new Padding(1);
            this.buttonSetupComparator.Name = "buttonSetupComparator";
            this.buttonSetupComparator.Size = new Size(173, 46);
            this.buttonSetupComparator.TabIndex = 17;
            this.buttonSetupComparator.Text = "Comparator";
            this.buttonSetupComparator.UseVisualStyleBackColor = true;
            this.buttonSetupComparator.Click += new EventHandler(this.SetupCompButton_Click);
            // 
            // RefreshButton
            // 
            this.RefreshButton.BackColor = Color.Turquoise;
            this.RefreshButton.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.RefreshButton.Location = new Point(1059, 68);
            this.RefreshButton.Margin = new Padding(4);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new Size(113, 43);
            this.RefreshButton.TabIndex = 18;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Visible = false;
            this.RefreshButton.Click += new EventHandler(this.RefreshButton_Click);
            // 
            // BluetoothCheckBox
            // 
            this.BluetoothCheckBox.AutoSize = true;
            this.BluetoothCheckBox.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.BluetoothCheckBox.Image = (Image)resources.GetObject("BluetoothCheckBox.Image");
            this.BluetoothCheckBox.ImageAlign = ContentAlignment.TopCenter;
            this.BluetoothCheckBox.Location = new Point(798, 549);
            this.BluetoothCheckBox.Margin = new Padding(3, 2, 3, 2);
            this.BluetoothCheckBox.Name = "BluetoothCheckBox";
            this.BluetoothCheckBox.Size = new Size(237, 77);
            this.BluetoothCheckBox.TabIndex = 79;
            this.BluetoothCheckBox.Text = "High speed - Bluetooth ";
            this.BluetoothCheckBox.TextImageRelation = TextImageRelation.TextAboveImage;
            this.BluetoothCheckBox.UseVisualStyleBackColor = true;
            this.BluetoothCheckBox.Visible = false;
            // 
            // labelArrow
            // 
            this.labelArrow.AutoSize = true;
            this.labelArrow.Font = new Font("Courier New", 19.8f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.labelArrow.ForeColor = Color.Crimson;
            this.labelArrow.Location = new Point(417, 149);
            this.labelArrow.Margin = new Padding(0);
            this.labelArrow.Name = "labelArrow";
            this.labelArrow.Size = new Size(57, 37);
            this.labelArrow.TabIndex = 80;
            this.labelArrow.Text = "<=";
            this.labelArrow.Click += new EventHandler(this.labelUSB_Click);
            // 
            // labelUSB
            // 
            this.labelUSB.BorderStyle = BorderStyle.FixedSingle;
            this.labelUSB.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.labelUSB.ForeColor = Color.DeepPink;
            this.labelUSB.Image = (Image)resources.GetObject("labelUSB.Image");
            this.labelUSB.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelUSB.Location = new Point(499, 135);
            this.labelUSB.Margin = new Padding(0);
            this.labelUSB.Name = "labelUSB";
            this.labelUSB.Size = new Size(129, 51);
            this.labelUSB.TabIndex = 81;
            this.labelUSB.Text = "USB";
            this.labelUSB.TextAlign = ContentAlignment.MiddleRight;
            this.labelUSB.Click += new EventHandler(this.labelUSB_Click);
            // 
            // labelBT
            // 
            this.labelBT.BorderStyle = BorderStyle.FixedSingle;
            this.labelBT.Font = new Font("Courier New", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.labelBT.ForeColor = Color.DeepPink;
            this.labelBT.Image = (Image)resources.GetObject("labelBT.Image");
            this.labelBT.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelBT.Location = new Point(878, 136);
            this.labelBT.Margin = new Padding(0);
            this.labelBT.Name = "labelBT";
            this.labelBT.Size = new Size(122, 50);
            this.labelBT.TabIndex = 82;
            this.labelBT.Text = "Info";
            this.labelBT.TextAlign = ContentAlignment.MiddleRight;
            this.labelBT.Click += new EventHandler(this.labelBT_Click);
            // 
            // groupBoxCabrera
            // 
            this.groupBoxCabrera.Controls.Add(this.rbClassic);
            this.groupBoxCabrera.Controls.Add(this.rbCabrera);
            this.groupBoxCabrera.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.groupBoxCabrera.Location = new Point(17, 366);
            this.groupBoxCabrera.Margin = new Padding(4);
            this.groupBoxCabrera.Name = "groupBoxCabrera";
            this.groupBoxCabrera.Padding = new Padding(4);
            this.groupBoxCabrera.Size = new Size(997, 71);
            this.groupBoxCabrera.TabIndex = 83;
            this.groupBoxCabrera.TabStop = false;
            this.groupBoxCabrera.Text = "Peripheral leads";
            // 
            // rbClassic
            // 
            this.rbClassic.AutoSize = true;
            this.rbClassic.Checked = true;
            this.rbClassic.Location = new Point(33, 31);
            this.rbClassic.Margin = new Padding(4);
            this.rbClassic.Name = "rbClassic";
            this.rbClassic.Size = new Size(354, 29);
            this.rbClassic.TabIndex = 3;
            this.rbClassic.TabStop = true;
            this.rbClassic.Text = "Classic order:  I  II  III  aVR  aVL  aVF";
            this.rbClassic.UseVisualStyleBackColor = true;
            // 
            // rbCabrera
            // 
            this.rbCabrera.AutoSize = true;
            this.rbCabrera.Location = new Point(437, 31);
            this.rbCabrera.Margin = new Padding(4);
            this.rbCabrera.Name = "rbCabrera";
            this.rbCabrera.Size = new Size(368, 29);
            this.rbCabrera.TabIndex = 2;
            this.rbCabrera.Text = "Cabrera order:  aVL  I  -aVR  II  aVF  III";
            this.rbCabrera.UseVisualStyleBackColor = true;
            // 
            // btnInstallDriver
            // 
            this.btnInstallDriver.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnInstallDriver.Location = new Point(640, 135);
            this.btnInstallDriver.Margin = new Padding(4);
            this.btnInstallDriver.Name = "btnInstallDriver";
            this.btnInstallDriver.Size = new Size(195, 52);
            this.btnInstallDriver.TabIndex = 84;
            this.btnInstallDriver.Text = "Install driver";
            this.btnInstallDriver.UseVisualStyleBackColor = true;
            this.btnInstallDriver.Click += new EventHandler(this.btnInstallDriver_Click);
            // 
            // SetupForm
            // 
            this.AutoScaleDimensions = new SizeF(8f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Info;
            this.ClientSize = new Size(1356, 627);
            this.ControlBox = false;
            this.Controls.Add(this.btnInstallDriver);
            this.Controls.Add(this.groupBoxCabrera);
            this.Controls.Add(this.labelBT);
            this.Controls.Add(this.labelUSB);
            this.Controls.Add(this.labelArrow);
            this.Controls.Add(this.BluetoothCheckBox);
            this.Controls.Add(this.buttonExtra);
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.buttonSetupComparator);
            this.Controls.Add(this.MinButton);
            this.Controls.Add(this.PlusButton);
            this.Controls.Add(this.DirComboBox);
            this.Controls.Add(this.PortLabel);
            this.Controls.Add(this.buttonScreen);
            this.Controls.Add(this.buttonSetupProtocol);
            this.Controls.Add(this.buttonUsers);
            this.Controls.Add(this.buttonSetupHints);
            this.Controls.Add(this.groupBoxInterface);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxLanguage);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupForm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "Setup - Configuration";
            this.Activated += new EventHandler(this.SetupForm_Activated);
            this.MouseClick += new MouseEventHandler(this.SetupForm_MouseClick);
            this.groupBoxLanguage.ResumeLayout(false);
            this.groupBoxLanguage.PerformLayout();
            this.groupBoxInterface.ResumeLayout(false);
            this.groupBoxInterface.PerformLayout();
            this.groupBoxCabrera.ResumeLayout(false);
            this.groupBoxCabrera.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
