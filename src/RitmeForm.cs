/*
 * Runs a rhythm-analysis window that draws three leads of the current recording and helps the user
 * pick rhythm disorders from a built-in table of 31 entries, filtered by heart rate, QRS width, RR
 * regularity and P-wave pattern. The constructor loads the recording, copies and filters 3000
 * samples of three leads into static arrays, sizes every control from the screen's working area,
 * presets the radio buttons from patient values held in MainForm and reloads any earlier
 * conclusions from RitmeResult.txt. All nine radio buttons and the P-wave combo box lead to
 * FillListbox, which rebuilds the middle list from the Rtm table and the static PProp value. The
 * arrow button copies list entries into six conclusion boxes, and Quit writes those boxes back to
 * the file before setting MainForm.RitmeAnalyse and closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

namespace Ecg
{
    public partial class RitmeForm : Form
    {
        #region DLL	
        /// <summary>
        /// Raw GDI calls from gdi32.dll; panel1_Paint uses the pen, selection and line calls on a
        /// device context taken from a Graphics object, and must release that context before
        /// drawing with GDI+ again.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern Int32 GetDeviceCaps(IntPtr hdc, Int32 nIndex);
        [DllImport("gdi32.dll")]
        private static extern IntPtr MoveToEx(IntPtr hdc, Int32 x, Int32 y, IntPtr lpPoint);
        [DllImport("gdi32.dll")]
        private static extern Boolean LineTo(IntPtr hdc, Int32 x, Int32 y);
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreatePen(PenStyles enPenStyle, Int32 nWidth, Int32 crColor);
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateSolidBrush(BrushStyles enBrushStyle, Int32 crColor);
        [DllImport("gdi32.dll")]
        private static extern Boolean DeleteObject(IntPtr hObject);
        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);
        [DllImport("gdi32.dll")]
        private static extern Boolean Rectangle(IntPtr hdc, Int32 X1, Int32 Y1, Int32 X2, Int32 Y2);
        [DllImport("gdi32.dll")]
        public static extern Int32 SetTextColor(IntPtr hDC, Int32 crColor);
        [DllImport("gdi32.dll")]
        public static extern bool TextOut(IntPtr hdc, Int32 nXStart, Int32 nYStart, string lpString, Int32 cbString);
        #endregion

        #region struct
        /// <summary>
        /// One row of the rhythm table: three filter codes, a P-wave code and the disorder name in
        /// five languages, picked by MainForm.TAAL values 1 to 5 in FillListbox.
        /// </summary>
        public struct RitmeStoornis
        {
            /// <summary>
            /// Rate code as FillListbox reads it: 0 fast, 1 slow, 2 matches either choice.
            /// </summary>
            public int Slow;
            /// <summary>
            /// QRS code: 1 matches the "&lt;120" button, 0 the "&gt;120" button, 2 matches both.
            /// </summary>
            public int Narrow;
            /// <summary>
            /// RR code: 1 regular, 0 irregular, 2 matches both.
            /// </summary>
            public int Regular;
            /// <summary>
            /// Must equal the P-wave combo box index for the row to pass the filter, unless that
            /// index is 0; a row with 0 here therefore only shows while the combo box is at index
            /// 0.
            /// </summary>
            public int PProp;
            /// <summary>
            /// Only Nl is shown when TAAL is 1, and Ge, En, Fr and Es are shown for TAAL 2 to 5 in
            /// that order.
            /// </summary>
            public string Nl;
            public string Ge;
            public string En;
            public string Fr;
            public string Es;
        }
        #endregion

        /// <summary>
        /// Per-instance helpers: file loading, filtering and the translated strings (str1901,
        /// str1070, str1889, str1731) used for captions.
        /// </summary>
        EcgFileIO MyEcgFileIO = new EcgFileIO();
        EcgFilter MyEcgFilter = new EcgFilter();
        Language MyLanguage = new Language();

        #region Fields
        /// <summary>
        /// Three leads of 3000 samples each. The arrays are static, so every RitmeForm instance
        /// shares them and each constructor overwrites them before Paint reads them.
        /// </summary>
        public static int[] RA1 = new int[3000];
        public static int[] RA2 = new int[3000];
        public static int[] RA7 = new int[3000];
        /// <summary>
        /// Sixty entries, set to zero by each constructor.
        /// </summary>
        public static int[] PWaveReeks = new int[60];
        public static int PWaveIndex = 0;
        public static int oldxcoord = 0;
        public static int newxcoord = 0;
        /// <summary>
        /// P-wave filter value shared by FillListbox, the combo box handler and the Shown handler.
        /// Because it is static, it would keep the last choice across instances, which is why Shown
        /// resets it.
        /// </summary>
        public static int PProp = 0;
        /// <summary>
        /// Fixed at 31 rows; FillListbox and ShowAllButton_Click both loop to 31, so adding a row
        /// means changing all three.
        /// </summary>
        public static RitmeStoornis[] Rtm = new RitmeStoornis[31];
        #endregion

        #region Constructor
        /// <summary>
        /// The steps run in a fixed order: controls exist, data and strings load, the table is
        /// built, layout is computed, leads are filtered, then radio buttons are checked. The order
        /// matters because checking a radio button immediately runs FillListbox, which needs Rtm
        /// filled.
        /// </summary>
        public RitmeForm()
        {
            int t = 0;

            InitializeComponent();

            // Fills MyEcgFileIO.A1, A2 and A7, which are copied into the static lead arrays
            // further down.
            MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);

            // Must run before any str… field is read for captions below.
            MyLanguage.Translate();

            System.Drawing.Color tempColor = new System.Drawing.Color();
            // The form background comes from MainForm.FondColor, and the four action buttons all
            // get the IconColor instead.
            tempColor = Functies.kleur(MainForm.FondColor);
            this.BackColor = tempColor;
            tempColor = Functies.kleur(MainForm.IconColor);
            QuitButton.BackColor = tempColor;
            CancelButton.BackColor = tempColor;
            ShowAllButton.BackColor = tempColor;
            ArrowButton.BackColor = tempColor;

            t = 0;
            // Replaces each struct with a default one before the rows below set every field again,
            // so a second instance starts from the same table.
            while (t < 31)
            {
                Rtm[t] = new RitmeStoornis();
                t = t + 1;
            } // for t

            // Reading a row: Rtm[0] is fast (Slow 0), narrow (Narrow 1), regular (Regular 1), and
            // needs combo index 2, "One P wave before each QRS complex".
            Rtm[0].Slow = 0; Rtm[0].Narrow = 1; Rtm[0].Regular = 1; Rtm[0].PProp = 2; Rtm[0].Nl = "Sinusale tachycardie"; Rtm[0].Ge = "Sinusaler Tachykardie"; Rtm[0].En = "Sinus tachycardia"; Rtm[0].Fr = "Tachycardie sinusale"; Rtm[0].Es = "Taquicardia sinusal";
            Rtm[1].Slow = 0; Rtm[1].Narrow = 1; Rtm[1].Regular = 1; Rtm[1].PProp = 2; Rtm[1].Nl = "Atriale tachycardie"; Rtm[1].Ge = "Atrialer Tachykardie"; Rtm[1].En = "Atrial tachycardia"; Rtm[1].Fr = "Tachycardie atriale"; Rtm[1].Es = "Taquicardia atrial";
            Rtm[2].Slow = 0; Rtm[2].Narrow = 1; Rtm[2].Regular = 0; Rtm[2].PProp = 0; Rtm[2].Nl = "Atriale flutter met wisselende geleiding"; Rtm[2].Ge = "Vorkammerflattern"; Rtm[2].En = "Atrial flutter"; Rtm[2].Fr = "Flutter auriculaire"; Rtm[2].Es = "Flutter auricular";
            Rtm[3].Slow = 0; Rtm[3].Narrow = 1; Rtm[3].Regular = 1; Rtm[3].PProp = 2; Rtm[3].Nl = "Atriale flutter 1/1"; Rtm[3].Ge = "Vorkammerflattern 1/1"; Rtm[3].En = "Atrial flutter 1/1"; Rtm[3].Fr = "Flutter auriculaire 1/1"; Rtm[3].Es = "Flutter auricular 1/1";
            Rtm[4].Slow = 0; Rtm[4].Narrow = 1; Rtm[4].Regular = 1; Rtm[4].PProp = 3; Rtm[4].Nl = "Atriale flutter 2/1"; Rtm[4].Ge = "Vorkammerflattern 2/1"; Rtm[4].En = "Atrial flutter 2/1"; Rtm[4].Fr = "Flutter auriculaire 2/1"; Rtm[4].Es = "Flutter auricular 2/1";
            Rtm[5].Slow = 0; Rtm[5].Narrow = 1; Rtm[5].Regular = 1; Rtm[5].PProp = 4; Rtm[5].Nl = "Atriale flutter 3/1"; Rtm[5].Ge = "Vorkammerflattern 3/1"; Rtm[5].En = "Atrial flutter 3/1"; Rtm[5].Fr = "Flutter auriculaire 3/1"; Rtm[5].Es = "Flutter auricular 3/1";
            Rtm[6].Slow = 0; Rtm[6].Narrow = 1; Rtm[6].Regular = 1; Rtm[6].PProp = 5; Rtm[6].Nl = "Atriale flutter 4/1"; Rtm[6].Ge = "Vorkammerflattern 4/1"; Rtm[6].En = "Atrial flutter 4/1"; Rtm[6].Fr = "Flutter auriculaire 4/1"; Rtm[6].Es = "Flutter auricular 4/1";
            Rtm[7].Slow = 0; Rtm[7].Narrow = 1; Rtm[7].Regular = 1; Rtm[7].PProp = 2; Rtm[7].Nl = "Sinusknoop reentry tachycardie"; Rtm[7].Ge = "Sinus Knoten reentry Tachykardie"; Rtm[7].En = "Sinus node reentry tachycardie"; Rtm[7].Fr = "Sinus node reentry tachycardie"; Rtm[7].Es = "Taquicardia sinusal nodal reentry";
            // Rows with Slow 2 are listed whatever rate button is chosen; Rtm[8] also ignores QRS
            // width, so only the RR and P-wave choices can hide it.
            Rtm[8].Slow = 2; Rtm[8].Narrow = 2; Rtm[8].Regular = 0; Rtm[8].PProp = 1; Rtm[8].Nl = "Voorkamerfibrillatie"; Rtm[8].Ge = "Vorkammerflimmern"; Rtm[8].En = "Auricular fibrillation"; Rtm[8].Fr = "Fibrillation auriculaire"; Rtm[8].Es = "Fibrilação atrial";
            // A 2 in all three filter codes means only the P-wave choice (index 10 or 0) decides
            // whether this row shows.
            Rtm[9].Slow = 2; Rtm[9].Narrow = 2; Rtm[9].Regular = 2; Rtm[9].PProp = 10; Rtm[9].Nl = "Multifocale atriale tachycardie"; Rtm[9].Ge = "Multifocaler atrialer Tachykardie"; Rtm[9].En = "Multifocal atrial tachycardia"; Rtm[9].Fr = "Tachycardie auriculaire multifocale"; Rtm[9].Es = "Taquicardia auricular multifocal";
            Rtm[10].Slow = 0; Rtm[10].Narrow = 1; Rtm[10].Regular = 1; Rtm[10].PProp = 0; Rtm[10].Nl = "AVRT atrioventriculaire reentry tachycardie"; Rtm[10].Ge = "AVRT atrioventricular reentry tachycardia"; Rtm[10].En = "AVRT atrioventricular reentry tachycardia"; Rtm[10].Fr = "AVRT tachycardie auriculoventriculaire reentry"; Rtm[10].Es = "AVRT taquicardia auriculoventricular reentry";
            Rtm[11].Slow = 0; Rtm[11].Narrow = 1; Rtm[11].Regular = 1; Rtm[11].PProp = 8; Rtm[11].Nl = "AVNRT AV nodale reentry tachycardie"; Rtm[11].Ge = "AVNRT atrioventricular nodal reentry tachycardia"; Rtm[11].En = "AVNRT atrioventricular nodal reentry tachycardia"; Rtm[11].Fr = "AVNRT Tachycardie AV nodale circulaire"; Rtm[11].Es = "AVNRT Taquicardia AV nodal reentry";
            Rtm[12].Slow = 0; Rtm[12].Narrow = 1; Rtm[12].Regular = 1; Rtm[12].PProp = 1; Rtm[12].Nl = "Automatische junctionele tachycardie"; Rtm[12].Ge = "Automatic junctional tachycardia"; Rtm[12].En = "Automatic junctional tachycardia"; Rtm[12].Fr = "Tachycardie junctionale automatique"; Rtm[12].Es = "Taquicardia junctional automático";
            Rtm[13].Slow = 0; Rtm[13].Narrow = 0; Rtm[13].Regular = 1; Rtm[13].PProp = 0; Rtm[13].Nl = "Ventrikeltachycardie"; Rtm[13].Ge = "Ventrikulare Tachykardie"; Rtm[13].En = "Ventricular tachycardia"; Rtm[13].Fr = "Tachycardie ventriculaire"; Rtm[13].Es = "Taquicardia ventricular";
            Rtm[14].Slow = 0; Rtm[14].Narrow = 1; Rtm[14].Regular = 1; Rtm[14].PProp = 9; Rtm[14].Nl = "Antidrome atrioventriculaire reentry tachycardie AVRT"; Rtm[14].Ge = "Antidromic atrioventricular reentry tachycardia AVRT"; Rtm[14].En = "Antidromic atrioventricular reentry tachycardia AVRT"; Rtm[14].Fr = "Tachycardie atrioventriculaire circulaire antidromic AVRT"; Rtm[14].Es = "Taquicardia atrioventricular reentry antidromic AVRT";
            Rtm[15].Slow = 0; Rtm[15].Narrow = 0; Rtm[15].Regular = 1; Rtm[15].PProp = 0; Rtm[15].Nl = "Regelmatige supraventriculaire tachycardie met aberrante geleiding"; Rtm[15].Ge = "Regular supraventricular tachycardia with aberrant conduction"; Rtm[15].En = "Regular supraventricular tachycardia with aberrant conduction"; Rtm[15].Fr = "Tachycardie supraventriculaire regulaire avec conduction aberrante"; Rtm[15].Es = "Taquicardia supraventricular regular con conducción aberrante";
            Rtm[16].Slow = 0; Rtm[16].Narrow = 0; Rtm[16].Regular = 0; Rtm[16].PProp = 0; Rtm[16].Nl = "Ventrikel fibrillatie"; Rtm[16].Ge = "Ventricular fibrillation"; Rtm[16].En = "Ventricular fibrillation"; Rtm[16].Fr = "Fibrillation ventriculaire"; Rtm[16].Es = "Fibrilação ventricular";
            Rtm[17].Slow = 0; Rtm[17].Narrow = 0; Rtm[17].Regular = 0; Rtm[17].PProp = 0; Rtm[17].Nl = "Polymorfe ventrikeltachycardie"; Rtm[17].Ge = "Polymorphic VT"; Rtm[17].En = "Polymorphic VT"; Rtm[17].Fr = "Tachycardie ventriculaire polymorphique"; Rtm[17].Es = "Taquicardia ventricular polimórfico";
            Rtm[18].Slow = 0; Rtm[18].Narrow = 0; Rtm[18].Regular = 0; Rtm[18].PProp = 0; Rtm[18].Nl = "Torsades de Pointes"; Rtm[18].Ge = "Torsades de Pointes"; Rtm[18].En = "Torsades de Pointes"; Rtm[18].Fr = "Torsades de Pointes"; Rtm[18].Es = "Torsades de Pointes";
            Rtm[19].Slow = 0; Rtm[19].Narrow = 0; Rtm[19].Regular = 0; Rtm[19].PProp = 0; Rtm[19].Nl = "Voorkamer fibrillatie met WPW syndroom"; Rtm[19].Ge = "Atrial fibrillation with WPW syndrom"; Rtm[19].En = "Atrial fibrillation with WPW syndrom"; Rtm[19].Fr = "Fibrillation auriculaire avec syndrome WPW"; Rtm[19].Es = "Fibrilação auricular y syndrome WPW";
            Rtm[20].Slow = 0; Rtm[20].Narrow = 0; Rtm[20].Regular = 0; Rtm[20].PProp = 0; Rtm[20].Nl = "Onregelmatige supraventriculaire tachycardie met aberrante geleiding"; Rtm[20].Ge = "Irregular supraventricular tachycardia with aberrant conduction"; Rtm[20].En = "Irregular supraventricular tachycardia with aberrant conduction"; Rtm[20].Fr = "Tachycardie supraventriculaire irrégulière avec conduction aberrante"; Rtm[20].Es = "Taquicardia supraventricular y conducción aberrante";
            Rtm[21].Slow = 1; Rtm[21].Narrow = 2; Rtm[21].Regular = 2; Rtm[21].PProp = 2; Rtm[21].Nl = "Sinusbradycardie"; Rtm[21].Ge = "Sinusbradycardia"; Rtm[21].En = "Sinusbradycardia"; Rtm[21].Fr = "Bradycardie sinusale"; Rtm[21].Es = "Bradicardia sinusal";
            Rtm[22].Slow = 1; Rtm[22].Narrow = 2; Rtm[22].Regular = 2; Rtm[22].PProp = 10; Rtm[22].Nl = "Sinus node exit block"; Rtm[22].Ge = "Sinus node exit block"; Rtm[22].En = "Sinus node exit block"; Rtm[22].Fr = "Sinus node exit block"; Rtm[22].Es = "Sinus node exit block";
            Rtm[23].Slow = 1; Rtm[23].Narrow = 2; Rtm[23].Regular = 2; Rtm[23].PProp = 10; Rtm[23].Nl = "Sinus pause - arrest"; Rtm[23].Ge = "Sinus pause - arrest"; Rtm[23].En = "Sinus pause - arrest"; Rtm[23].Fr = "Sinus pause - arrêt"; Rtm[23].Es = "Sinus pause - arrest";
            Rtm[24].Slow = 2; Rtm[24].Narrow = 2; Rtm[24].Regular = 2; Rtm[24].PProp = 6; Rtm[24].Nl = "AV blok graad 2 Mobitz I - Wenkebach"; Rtm[24].Ge = "AV block:2nd degree Mobitz I - Wenkebach"; Rtm[24].En = "AV block:2nd degree Mobitz I - Wenkebach"; Rtm[24].Fr = "AV bloc degree 2 Mobitz I - Wenkebach"; Rtm[24].Es = "AV bloqueio 2 Mobitz I - Wenkebach";
            Rtm[25].Slow = 2; Rtm[25].Narrow = 2; Rtm[25].Regular = 2; Rtm[25].PProp = 6; Rtm[25].Nl = "AV blok graad 2 Mobitz II"; Rtm[25].Ge = "AV block:2nd degree Mobitz II"; Rtm[25].En = "AV block:2nd degree Mobitz II"; Rtm[25].Fr = "AV bloc degree 2 Mobitz II"; Rtm[25].Es = "AV bloqueio 2 Mobitz II";
            Rtm[26].Slow = 1; Rtm[26].Narrow = 2; Rtm[26].Regular = 0; Rtm[26].PProp = 7; Rtm[26].Nl = "AV blok graad 3, volledig AV blok"; Rtm[26].Ge = "AV block:3rd degree complete AV block"; Rtm[26].En = "AV block:3rd degree complete AV block"; Rtm[26].Fr = "AV bloc degree 3, bloc complet"; Rtm[26].Es = "AV bloqueio III : AV bloquieo completo";
            Rtm[27].Slow = 1; Rtm[27].Narrow = 1; Rtm[27].Regular = 1; Rtm[27].PProp = 1; Rtm[27].Nl = "Junctioneel escape ritme"; Rtm[27].Ge = "Junctional escape Rhythmus"; Rtm[27].En = "Junctional escape rhythm"; Rtm[27].Fr = "Junctional escape rythme"; Rtm[27].Es = "Junctional escape ritmo";
            Rtm[28].Slow = 1; Rtm[28].Narrow = 0; Rtm[28].Regular = 1; Rtm[28].PProp = 1; Rtm[28].Nl = "Ventrikel escape ritme"; Rtm[28].Ge = "Ventricular escape Rythmus"; Rtm[28].En = "Ventricular escape rhythm"; Rtm[28].Fr = "Ventricular escape rythme"; Rtm[28].Es = "Ventricular escape ritmo";
            // Rtm[29] and Rtm[30] accept any rate, so they also appear for patients preset to
            // "<60" or ">100".
            Rtm[29].Slow = 2; Rtm[29].Narrow = 1; Rtm[29].Regular = 1; Rtm[29].PProp = 2; Rtm[29].Nl = "Normaal sinusaal ritme"; Rtm[29].Ge = "Normales sinusaler Rythmus"; Rtm[29].En = "Normal sinus rhythm"; Rtm[29].Fr = "Ritme sinusale normale"; Rtm[29].Es = "Ritmo normal sinusal";
            Rtm[30].Slow = 2; Rtm[30].Narrow = 1; Rtm[30].Regular = 0; Rtm[30].PProp = 2; Rtm[30].Nl = "Respiratoire arytmie, sinusaal ritme"; Rtm[30].Ge = "Respiratoire Arythmie,sinusaler Rhythmus"; Rtm[30].En = "Respiratory arythmia, sinus rhythm"; Rtm[30].Fr = "Arythmie respiratoire, rytme sinusale"; Rtm[30].Es = "Ritmo sinusal ";

            // form
            this.Top = 0;
            // The form covers the primary screen's working area, and all later sizes are fractions
            // of it.
            this.Left = 0;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            this.Text = MyLanguage.str1901;

            // The layout grid is 30 columns by 16 rows. On a 1920 by 1040 working area, ChUnit is
            // 64 and ChHeight is 65.
            Int32 ChUnit = this.Width / 30;
            Int32 ChHeight = this.Height / 16;
            int tussenruimte = 2;

            // Cancel and Quit are each three units wide and right-aligned, with a 2-pixel gap
            // between them. With ChUnit 64 and width 1920, Cancel starts at 1532 and ends at 1724,
            // and Quit starts at 1726.
            CancelButton.Left = this.Width - (ChUnit * 6 + tussenruimte * 2);
            CancelButton.Top = tussenruimte;
            CancelButton.Width = ChUnit * 3;
            CancelButton.Height = ChHeight;
            QuitButton.Left = this.Width - (ChUnit * 3 + tussenruimte);
            QuitButton.Top = tussenruimte;
            QuitButton.Width = ChUnit * 3;
            QuitButton.Height = ChHeight;
            QuitButton.Text = MyLanguage.str1070;

            HelpButton.Top = tussenruimte;
            // TextPanel starts halfway down the buttons and takes 7/24 of the remaining height.
            // With ChHeight 65 it gets Top 32 and Height (1040 - 32) * 7 / 24 = 294.
            TextPanel.Top = CancelButton.Height / 2;
            TextPanel.Height = (this.Height - TextPanel.Top) * 7 / 24;
            TextPanel.Width = this.Width;

            LeftPanel.Top = tussenruimte * 2;
            LeftPanel.Left = 0;
            LeftPanel.Width = ChUnit;
            // Holds the four patient-value labels stacked below, each one ChHeight apart.
            LeftPanel.Height = TextPanel.Height * 13 / 16;

            PatPatLabel.Top = 20;
            PatPatLabel.Left = 10;
            PatPatLabel.Width = ChUnit;
            PatPatLabel.Height = ChHeight;

            // Each label sits one grid row below the one above: rate, then QRS time, then
            // irregularity.
            PatFreqLabel.Top = PatPatLabel.Top + ChHeight;
            PatFreqLabel.Left = 6;
            PatFreqLabel.Width = ChUnit;
            PatFreqLabel.Height = ChHeight;

            PatQRSLabel.Top = PatFreqLabel.Top + ChHeight;
            PatQRSLabel.Left = 6;
            PatQRSLabel.Width = ChUnit;
            PatQRSLabel.Height = ChHeight;

            PatIrrLabel.Top = PatQRSLabel.Top + ChHeight;
            PatIrrLabel.Left = 6;
            PatIrrLabel.Width = ChUnit;
            PatIrrLabel.Height = ChHeight;

            // Anchors the red "P=>" label to the bottom edge of TextPanel, level with the combo
            // box placed beside it.
            PatPLabel.Top = TextPanel.Height - PatPLabel.Height;
            PatPLabel.Left = 0;
            PatPLabel.Width = ChUnit;

            ShowAllButton.Top = tussenruimte;
            // ShowAllButton and listBox1 share the middle third of TextPanel. The button starts
            // one unit in and is three units narrower than a third.
            ShowAllButton.Left = TextPanel.Width / 3 + ChUnit;
            ShowAllButton.Width = (TextPanel.Width / 3) - (ChUnit * 3);
            ShowAllButton.Height = ChHeight - (tussenruimte * 2);

            FreqLabel.Top = ChHeight + (tussenruimte * 2);
            FreqLabel.Left = ChUnit + (tussenruimte * 2);
            // All three filter groups share this left edge, so they stay in one column beside the
            // Freq, QRS and RR labels.
            groupBox1.Left = (8 + FreqLabel.Width) + FreqLabel.Left;
            groupBox1.Top = ChHeight;
            groupBox1.Width = (TextPanel.Width / 3) - ((ChUnit * 3) + (tussenruimte * 3));
            groupBox1.Height = ChHeight;

            QRSLabel.Top = (ChHeight * 2) + (tussenruimte * 4);
            QRSLabel.Left = 4 + LeftPanel.Width;
            groupBox2.Left = (8 + FreqLabel.Width) + FreqLabel.Left;
            groupBox2.Top = ChHeight * 2;
            groupBox2.Width = groupBox1.Width;
            groupBox2.Height = ChHeight;

            RRLabel.Left = 4 + LeftPanel.Width;
            RRLabel.Top = (ChHeight * 3) + (tussenruimte * 6);
            groupBox3.Left = (8 + FreqLabel.Width) + FreqLabel.Left;
            groupBox3.Top = ChHeight * 3;
            groupBox3.Width = groupBox1.Width;
            groupBox3.Height = ChHeight;

            // The combo box starts where PatPLabel ends and sits 2 pixels above the bottom of
            // TextPanel.
            comboBox1.Left = (PatPLabel.Left + PatPLabel.Width);
            comboBox1.Top = TextPanel.Height - (comboBox1.Height + tussenruimte);
            comboBox1.Width = (TextPanel.Width / 3) - (ChUnit + (tussenruimte * 3));

            SelectionLabel.Left = 30 + FreqLabel.Width + FreqLabel.Left;
            SelectionLabel.Top = 24;
            SelectionLabel.Text = MyLanguage.str1889;

            // The list fills the middle third from the second grid row down to the bottom of
            // TextPanel.
            listBox1.Left = TextPanel.Width / 3;
            listBox1.Top = ChHeight;
            listBox1.Width = (TextPanel.Width / 3) - ChUnit;
            listBox1.Height = TextPanel.Height - (ChHeight + tussenruimte);

            // The arrow sits one unit left of the last third, just before ConclusionPanel, and
            // halfway down TextPanel.
            ArrowButton.Left = (TextPanel.Width * 2 / 3) - ChUnit;
            ArrowButton.Top = TextPanel.Height / 2;
            ArrowButton.Width = ChUnit;
            ArrowButton.Height = ChHeight;

            label1.Left = ArrowButton.Left + ArrowButton.Width;
            label1.Top = 10;
            label1.Text = MyLanguage.str1731;
            toolTip1.SetToolTip(this.label1, MyLanguage.str1731);

            // ConclusionPanel takes the right third. Its height, split into six slices by
            // recHeight, sets the top of each of the six boxes.
            ConclusionPanel.Left = TextPanel.Width * 2 / 3;
            ConclusionPanel.Width = (TextPanel.Width / 3);
            ConclusionPanel.Height = TextPanel.Height - (ChHeight + tussenruimte * 2);
            Int32 recHeight = ConclusionPanel.Height / 6;
            TtextBox1.Left = 10;
            TtextBox1.Top = tussenruimte;
            // Box width is 20/64 of the panel width, a little under the conclusion column's third.
            // On a 1920-wide panel that is 600 pixels against 640.
            TtextBox1.Width = TextPanel.Width * 20 / 64;
            int recH = TextPanel.Height / 8;
            TtextBox1.Height = recH;
            TtextBox2.Left = 10;
            TtextBox2.Top = recHeight;
            TtextBox2.Width = TtextBox1.Width;
            TtextBox2.Height = recH;
            TtextBox3.Left = 10;
            TtextBox3.Top = recHeight * 2;
            TtextBox3.Width = TtextBox1.Width;
            TtextBox3.Height = recH;
            TtextBox4.Left = 10;
            TtextBox4.Top = recHeight * 3;
            TtextBox4.Width = TtextBox1.Width;
            TtextBox4.Height = recH;
            TtextBox5.Left = 10;
            TtextBox5.Top = recHeight * 4;
            TtextBox5.Width = TtextBox1.Width;
            TtextBox5.Height = recH;
            TtextBox6.Left = 10;
            TtextBox6.Top = recHeight * 5;
            TtextBox6.Width = TtextBox1.Width;
            TtextBox6.Height = recH;

            panel1.Left = 0;
            // The trace panel starts 2 pixels under TextPanel and spans the full form width; Paint
            // scales all drawing to its final size.
            panel1.Top = TextPanel.Top + TextPanel.Height + tussenruimte;
            panel1.Width = this.Width;
            panel1.Height = this.Height - (TextPanel.Height + tussenruimte * 2);

            // For TAAL 1, 4 and 5 the designer's English P-wave items are replaced in the same
            // order. The index meaning must stay the same, because the index is the PProp code.
            // For other TAAL values the English items stay.
            if (MainForm.TAAL == 1)
            {
                TachBradRadioButton.Text = "Alle";
                SmallLargeRadioButton.Text = "Alle";
                RegularIrregularRadioButton.Text = "Alle";
                ShowAllButton.Text = "Toon alles";
                comboBox1.Items.Clear();
                comboBox1.Items.Add("Ieder aspect of voorkomen van de P golf");
                comboBox1.Items.Add("Geen duidelijk zichtbare P golven");
                comboBox1.Items.Add("Iedere P golf wordt door een QRS complex gevolgd");
                comboBox1.Items.Add("Er zijn twee P golven voor ieder QRS complex");
                comboBox1.Items.Add("Er zijn drie P golven voor ieder QRS complex");
                comboBox1.Items.Add("Er zijn vier P golven voor ieder QRS complex");
                comboBox1.Items.Add("Sommige P golven hebben een vaste relatie met een QRS complex");
                comboBox1.Items.Add("De P golven hebben geen enkele relatie met het QRS complex");
                comboBox1.Items.Add("De P golven bevinden zich waarschijnlijk in het QRS complex");
                comboBox1.Items.Add("De P golven bevinden zich achter, retrograad na het QRS complex");
                comboBox1.Items.Add("De P golven zijn morfologisch erg verschillend");
                comboBox1.Text = "Ieder aspect of voorkomen van de P golf";
            }
            if (MainForm.TAAL == 4)
            {
                TachBradRadioButton.Text = "Tout";
                SmallLargeRadioButton.Text = "Tout";
                RegularIrregularRadioButton.Text = "Tout";
                ShowAllButton.Text = "Tout les anomalies";
                comboBox1.Items.Clear();
                comboBox1.Items.Add("L'onde P n'a pas d'importance");
                comboBox1.Items.Add("Pas d'ondes P visibles");
                comboBox1.Items.Add("L'onde P est suivie par un complexe QRS");
                comboBox1.Items.Add("Deux ondes P avant chaque complexe QRS");
                comboBox1.Items.Add("Trois ondes P avant chaque complexe QRS ");
                comboBox1.Items.Add("Quatre ondes P avant chaque complexe QRS ");
                comboBox1.Items.Add("Certaines ondes P sont en relation fixe QRS");
                comboBox1.Items.Add("Ondes P sans aucune relation avec complexe QRS");
                comboBox1.Items.Add("P se trouve probablement dans le complexe QRS");
                comboBox1.Items.Add("Ondes P se trouvent après le complexe QRS");
                comboBox1.Items.Add("Les ondes P possedent un aspect différent");
                comboBox1.Text = "L'onde P n'a pas d'importance";
            }
            if (MainForm.TAAL == 5)
            {
                TachBradRadioButton.Text = "Todo";
                SmallLargeRadioButton.Text = "Todo";
                RegularIrregularRadioButton.Text = "Todo";
                ShowAllButton.Text = "Todo los patologias";
                comboBox1.Items.Clear();
                comboBox1.Items.Add("Onda P sin importancia");
                comboBox1.Items.Add("No ondas P visible");
                comboBox1.Items.Add("Ondas P no hacer complejo QRS");
                comboBox1.Items.Add("Dos ondas P ante de complejo QRS");
                comboBox1.Items.Add("Tres ondas P ante de complejo QRS");
                comboBox1.Items.Add("Cuatro ondas P ante de complejo QRS");
                comboBox1.Items.Add("Ondas P fijo complejo QRS");
                comboBox1.Items.Add("Ondas P no fijo complejo QRS ");
                comboBox1.Items.Add("Onda P presumible in complejo QRS");
                comboBox1.Items.Add("Onda P detrás de complejo QRS");
                comboBox1.Items.Add("Ondas P hacer aspecto diverso");
                comboBox1.Text = "Onda P sin importancia";
            }

            // Copies the first 3000 samples of the three loaded leads into the shared static
            // arrays that Paint draws.
            t = 0;
            while (t < 3000)
            {
                RitmeForm.RA1[t] = MyEcgFileIO.A1[t];
                RitmeForm.RA2[t] = MyEcgFileIO.A2[t];
                RitmeForm.RA7[t] = MyEcgFileIO.A7[t];
                t = t + 1;
            } //while t

            t = 0;
            while (t < 60)
            {
                RitmeForm.PWaveReeks[t] = 0;
                t = t + 1;
            } //while t

            // The two global filter settings are set only around these three calls and restored
            // right afterwards, so the values the rest of the program sees are unchanged.
            int fl_temp = MainForm.GlobalFilter;
            int filteroud = MainForm.GlobalDriftFilter;
            MainForm.GlobalFilter = 2;
            MainForm.GlobalDriftFilter = 1;
            MyEcgFilter.CentralFilter(ref RitmeForm.RA1, 0, 3000, MainForm.Gelijkmaker, 0);
            MyEcgFilter.CentralFilter(ref RitmeForm.RA2, 0, 3000, MainForm.Gelijkmaker, 0);
            MyEcgFilter.CentralFilter(ref RitmeForm.RA7, 0, 3000, MainForm.Gelijkmaker, 0);
            MainForm.GlobalFilter = fl_temp;
            MainForm.GlobalDriftFilter = filteroud;

            // Samples 50 to 2950 of each lead are passed with the argument 5. The call goes by
            // reference, so the arrays Paint reads are changed in place.
            Functies.MeanBepalen(ref RitmeForm.RA1, 50, 2950, 5);
            Functies.MeanBepalen(ref RitmeForm.RA2, 50, 2950, 5);
            Functies.MeanBepalen(ref RitmeForm.RA7, 50, 2950, 5);

            // Radiobuttons set
            TachBradRadioButton.Checked = true;
            // Each group is first set to "All", so any value that matches no specific case leaves
            // "All" selected. Each change fires FillListbox, so the list is rebuilt several times
            // during construction; this is harmless because it clears first.
            SmallLargeRadioButton.Checked = true;
            RegularIrregularRadioButton.Checked = true;
            // A rate of 60 to 99 keeps "All". For example, 100 selects ">100" and 59 selects
            // "<60".
            if (MainForm.Frequentie > 99)
            {
                TachRadioButton.Checked = true;
            }
            if (MainForm.Frequentie < 60)
            {
                BradRadioButton.Checked = true;
            }
            // A value of 120 counts as narrow and checks "<120", because the test is below 121.
            if (MainForm.QRStime < 121)
            {
                SmallRadioButton.Checked = true;
            }
            else
            {
                LargeRadioButton.Checked = true;
            }
            // Irregularity above 8 percent counts as irregular. For example, 8 checks Reg and 9
            // checks Irreg.
            if (MainForm.ARSNS > 8)
            {
                IrregularRadioButton.Checked = true;
            }
            else
            {
                RegularRadioButton.Checked = true;
            }

            // show print values
            PatFreqLabel.Text = MainForm.Frequentie.ToString();
            // The three patient values are shown as received, with a percent sign added to the
            // irregularity.
            PatQRSLabel.Text = MainForm.QRStime.ToString();
            PatIrrLabel.Text = MainForm.ARSNS.ToString() + "%";

            // conclusion
            TtextBox1.Clear();
            // The boxes are emptied first so that, when no saved file exists, nothing from the
            // designer remains.
            TtextBox2.Clear();
            TtextBox3.Clear();
            TtextBox4.Clear();
            TtextBox5.Clear();
            TtextBox6.Clear();

            #region File handling
            // Reloads the conclusions saved by an earlier Quit, one line per box in box order.
            if (File.Exists(MainForm.InstallationDir + "\\RitmeResult.txt"))
            {
                using (StreamReader sr = new StreamReader(MainForm.InstallationDir + "\\RitmeResult.txt"))
                {
                    // Past the end of a shorter file, ReadLine returns null, which leaves that box
                    // empty.
                    TtextBox1.Text = sr.ReadLine();
                    TtextBox2.Text = sr.ReadLine();
                    TtextBox3.Text = sr.ReadLine();
                    TtextBox4.Text = sr.ReadLine();
                    TtextBox5.Text = sr.ReadLine();
                    TtextBox6.Text = sr.ReadLine();
                    sr.Close();
                }
            }
            #endregion
        } // constructor
        #endregion

        #region Events

        #region Quit_Button
        /// <summary>
        /// Saves the six boxes as six lines, so the next form can reload them, and sets RitmeAnalyse
        /// to 1 for the viewer waiting on it. Cancel closes without saving and sets it too.
        /// </summary>
        private void QuitButton_Click(object sender, EventArgs e)
        {
            #region File handling
            // save textboxes for reuse in result.txt
            if (File.Exists(MainForm.InstallationDir + "\\RitmeResult.txt")) File.Delete(MainForm.InstallationDir + "\\RitmeResult.txt");
            // The file is deleted and rewritten with exactly six lines. Empty boxes become empty
            // lines, so the constructor's six ReadLine calls line up again.
            using (StreamWriter sw = new StreamWriter(MainForm.InstallationDir + "\\RitmeResult.txt"))
            {
                sw.WriteLine(TtextBox1.Text);
                sw.WriteLine(TtextBox2.Text);
                sw.WriteLine(TtextBox3.Text);
                sw.WriteLine(TtextBox4.Text);
                sw.WriteLine(TtextBox5.Text);
                sw.WriteLine(TtextBox6.Text);
                sw.Close();
            }
            #endregion

            MainForm.RitmeAnalyse = 1;
            // This closes whichever form is active at that moment, not by reference to this
            // instance.
            Form.ActiveForm.Close();
        }
        #endregion

        #region Ritme
        /// <summary>
        /// When the form is first shown, the list is filled for the default P-wave choice.
        /// </summary>
        void RitmeForm_Shown(object sender, EventArgs e)
        {
            // PProp is reset because it is static and may still hold the last instance's combo
            // choice. The list shown at start is then filtered only by the preset radio buttons.
            PProp = 0;
            FillListbox(sender, e);
        } // shown

        /// <summary>
        /// The traces are drawn whenever panel1 is shown or uncovered.
        /// </summary>
        void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Draws on a Graphics object made from the panel, not e.Graphics, and disposes it at
            // the end.
            System.Drawing.Graphics r = panel1.CreateGraphics();

            // The divisor that shrinks sample values into pixel heights is larger on short forms.
            // With a form height of 700, comps is 3, so a sample of 300 plots at y 100 instead of
            // 150.
            Int32 comps = 2;
            if (this.Height < 760) comps = 3;

            // GDI calls need a raw device context. While it is held, the GDI+ object r must not be
            // used, which is why the labels are drawn only after ReleaseHdc.
            IntPtr hDC = r.GetHdc();

            // Line width and colour come from the program's signal settings. The old pen is kept
            // so it can be selected back before this one is deleted.
            IntPtr myPen = CreatePen(PenStyles.PS_SOLID, MainForm.SignalThickness, Functies.intkleur(MainForm.SignalColor));
            IntPtr oldPen = SelectObject(hDC, myPen);

 
            int t = 0;
            int x1 = 0;
            int x2 = 0;
            int yUitOud = panel1.Height;
            // The loop starts at 1 because each segment joins sample t-1 to sample t, giving 2999
            // segments per lead.
            t = 1;
            while (t < 3000)
            {
                // Sample index maps to x by scaling 3000 samples to the panel width. On a
                // 1920-pixel panel, sample 1500 lands at 960, and neighbouring samples often share
                // an x.
                x1 = (t - 1) * panel1.Width / 3000;
                x2 = (t - 0) * panel1.Width / 3000;
                MoveToEx(hDC, x1, RitmeForm.RA1[t - 1] / comps, IntPtr.Zero);
                LineTo(hDC, x2, RitmeForm.RA1[t] / comps);
                MoveToEx(hDC, x1, RitmeForm.RA2[t - 1] / comps + ((yUitOud * 5) / 16), IntPtr.Zero);
                LineTo(hDC, x2, RitmeForm.RA2[t] / comps + ((yUitOud * 5) / 16));
                MoveToEx(hDC, x1, RitmeForm.RA7[t - 1] / comps + ((yUitOud * 3) / 5), IntPtr.Zero);
                LineTo(hDC, x2, RitmeForm.RA7[t] / comps + ((yUitOud * 3) / 5));
                t = t + 1;
            }
            // A GDI pen has to be deselected before DeleteObject can free it, so the old pen goes
            // back first.
            SelectObject(hDC, oldPen);
            DeleteObject(myPen);

            // A second, 1-pixel pen with a fixed colour is used for the vertical marker lines.
            myPen = CreatePen(PenStyles.PS_SOLID, 1, 16711680);
            SelectObject(hDC, myPen);
            t = 0;
            while (t < 60)
            {
                // Entries equal to 1 are skipped. Any other value, including 0, draws a
                // full-height line at the same x scale as the samples.
                if (MainForm.GRAPHPOINT[t] != 1)
                {
                    MoveToEx(hDC, MainForm.GRAPHPOINT[t] * panel1.Width / 3000, 0, IntPtr.Zero);
                    LineTo(hDC, MainForm.GRAPHPOINT[t] * panel1.Width / 3000, panel1.Height);
                }
                t = t + 1;
            }
            SelectObject(hDC, oldPen);
            DeleteObject(myPen);

            // The context is handed back before GDI+ draws the lead names below.
            r.ReleaseHdc(hDC);

            // The lead names sit at 2/8, 4/8 and 6/8 of the panel height, near the left edge,
            // regardless of where the traces are drawn.
            System.Drawing.Font myFont = new System.Drawing.Font("Arial", 10);
            r.DrawString("I", myFont, Brushes.Black, 8, panel1.Height * 2 / 8);
            r.DrawString("II", myFont, Brushes.Black, 8, panel1.Height * 4 / 8);
            r.DrawString("V1", myFont, Brushes.Black, 8, panel1.Height * 6 / 8);
            myFont.Dispose();

            r.Dispose();
        }

        void panel1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        void panel1_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void Stuk(System.Drawing.Graphics g, int pos)
        {
        }

        /// <summary>
        /// Copies the highlighted diagnosis into the first conclusion box that holds fewer than 2
        /// non-blank characters. If nothing is highlighted, the top entry is used; an empty list adds
        /// nothing. When all six boxes are filled, the click changes nothing. The same text can be
        /// added more than once.
        /// </summary>
        private void ArrowButton_Click(object sender, EventArgs e)
        {
            // With nothing highlighted, the top entry is selected, so the user also sees which
            // text was copied.
            if (listBox1.SelectedIndex < 0)
            {
                if (listBox1.Items.Count == 0) return;
                listBox1.SelectedIndex = 0;
            }
            string dest = listBox1.Items[listBox1.SelectedIndex].ToString();
            // Trimming means a box holding only spaces or one character such as " a " counts as
            // free and is overwritten.
            if (TtextBox1.Text.Trim().Length < 2)
            {
                TtextBox1.Text = dest;
                return;
            }
            if (TtextBox2.Text.Trim().Length < 2)
            {
                TtextBox2.Text = dest;
                return;
            }
            if (TtextBox3.Text.Trim().Length < 2)
            {
                TtextBox3.Text = dest;
                return;
            }
            if (TtextBox4.Text.Trim().Length < 2)
            {
                TtextBox4.Text = dest;
                return;
            }
            if (TtextBox5.Text.Trim().Length < 2)
            {
                TtextBox5.Text = dest;
                return;
            }
            if (TtextBox6.Text.Trim().Length < 2)
            {
                TtextBox6.Text = dest;
                return;
            }
        }

        /// <summary>
        /// Rebuilds the middle list from Rtm using the three radio groups and PProp. A row passes
        /// each group when its code matches the choice, its code is 2, or the choice is 2 ("All").
        /// Because listBox1 is sorted, items appear in alphabetical order, not table order.
        /// </summary>
        public void FillListbox(object sender, EventArgs e)
        {
            Int32 t;
            // Starts at 2, so if no button in a group is checked, that group filters nothing.
            int slow = 2; // 0 fast, 1 slow, 2 doesn't matter
            int irr_reg = 2; // irregular or regular
            int bro_smal = 2; // small or broadQRS
            int ppro = 0; // P wave property

            // The P-wave value comes from the static field, not from the combo box, so the Shown
            // reset and the combo handler both control it.
            ppro = RitmeForm.PProp;
            // Only one button per group can be checked, so at most one of each group's three
            // assignments takes effect.
            if (TachRadioButton.Checked) slow = 0;
            if (BradRadioButton.Checked) slow = 1;
            if (TachBradRadioButton.Checked) slow = 2;
            if (SmallRadioButton.Checked) bro_smal = 1;
            if (LargeRadioButton.Checked) bro_smal = 0;
            if (SmallLargeRadioButton.Checked) bro_smal = 2;
            if (RegularRadioButton.Checked) irr_reg = 1;
            if (IrregularRadioButton.Checked) irr_reg = 0;
            if (RegularIrregularRadioButton.Checked) irr_reg = 2;
            // clear listbox
            listBox1.Items.Clear();
            // loop
            for (t = 0; t < 31; t++)
            {
                // Example: >100, <120 and Reg with PProp 3 leave only Rtm[4], since no other row
                // has PProp 3. With PProp 0 the same buttons also list Rtm[29], whose rate code is
                // 2.
                if ((Rtm[t].Slow == slow) || (Rtm[t].Slow == 2) || (slow == 2))
                {
                    if ((Rtm[t].Narrow == bro_smal) || (Rtm[t].Narrow == 2) || (bro_smal == 2))
                    {
                        if ((Rtm[t].Regular == irr_reg) || (Rtm[t].Regular == 2) || (irr_reg == 2))
                        {
                            // A PProp that matches no row, for example -1 when the combo box has
                            // no selected item, empties the list.
                            if ((Rtm[t].PProp == ppro) || (ppro == 0))
                            {
                                // A TAAL outside 1 to 5 adds nothing, leaving the list empty.
                                if (MainForm.TAAL == 1) listBox1.Items.Add(Rtm[t].Nl);
                                if (MainForm.TAAL == 2) listBox1.Items.Add(Rtm[t].Ge);
                                if (MainForm.TAAL == 3) listBox1.Items.Add(Rtm[t].En);
                                if (MainForm.TAAL == 4) listBox1.Items.Add(Rtm[t].Fr);
                                if (MainForm.TAAL == 5) listBox1.Items.Add(Rtm[t].Es);
                            }
                        }
                    }
                }
            } // for t
        } // fillistbox

        /// <summary>
        /// The combo box index is used directly as the P-wave code matched against Rtm[].PProp, so
        /// the order of the items must match the codes in the table.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            RitmeForm.PProp = comboBox1.SelectedIndex; // 0 irrelevant
            FillListbox(sender, e);
        }

        /// <summary>
        /// Lists all 31 rows in the current language and ignores every filter. The radio buttons
        /// are left unchanged, so the next change to one of them filters the list again.
        /// </summary>
        private void ShowAllButton_Click(object sender, EventArgs e)
        {
            // clear listbox
            listBox1.Items.Clear();
            for (Int32 t = 0; t < 31; t++)
            {
                if (MainForm.TAAL == 1) listBox1.Items.Add(Rtm[t].Nl);
                if (MainForm.TAAL == 2) listBox1.Items.Add(Rtm[t].Ge);
                if (MainForm.TAAL == 3) listBox1.Items.Add(Rtm[t].En);
                if (MainForm.TAAL == 4) listBox1.Items.Add(Rtm[t].Fr);
                if (MainForm.TAAL == 5) listBox1.Items.Add(Rtm[t].Es);
            }
        }

        /// <summary>
        /// Closes without writing RitmeResult.txt, so the file keeps whatever the last Quit saved.
        /// MainForm.RitmeAnalyse is still set to 1, as in Quit.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            MainForm.RitmeAnalyse = 1;
            Form.ActiveForm.Close();
        }
        #endregion

        /// <summary>
        /// Shows the help text in Dutch for TAAL 1 and French for TAAL 4. All other values,
        /// including 2 and 5, get the English text.
        /// </summary>
        private void HelpButton_Click(object sender, EventArgs e)
        {
            if (MainForm.TAAL == 1)
                System.Windows.Forms.MessageBox.Show("Frequentie, breedte van het QRS complex en de regelmaat van het RR interval zijn geselecteerd volgens de patient gegevens.\nP=>: selecteer de P golven om de overeenkomstige mogelijkheden in de middenste lijst te zien\n");
            else if (MainForm.TAAL == 4)
                System.Windows.Forms.MessageBox.Show("Frequence, complexe QRS et régularité de l'intervalle RR sont sélectionné suivant les données du patient.\nP=>: sélectionnez les ondes P afin d'afficher les possibilités.\n");
            else
                System.Windows.Forms.MessageBox.Show("Frequency, QRS complex width and regularity of RR interval are selected according to the patient data.\nP=>: select morphology of P waves to view the corresponding possibilities in the middle listbox\n");
}

        #endregion
    }
}
