/*
 * Runs the main window of the ECG program and keeps, as static fields, the settings, patient
 * fields, interval values, lead copies and comparison tables that its handlers share. The
 * constructor loads settings, translates the texts and sizes the buttons to the screen. The Shown
 * event then fills listView1 from the work folder or from the library index, and column 4 of each
 * row holds a recording's path. Most action handlers copy that path from the selected row into
 * EcgFileName, load it into MyEcgFileIO, filter the leads in place where needed, and open a child
 * form while Application.DoEvents spins until it hides.
 */
namespace Ecg
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;
	using System.Threading;
	using System.IO;

	/// <summary>
	/// Public static fields live for the whole process and are not tied to one instance of this
	/// form. A value set by one handler therefore stays in place for the next handler and for the
	/// next file.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
		{
			/// <summary>
			/// Set in the constructor to User, User1 and User2 joined and upper-cased. For example,
			/// "ab", "" and "cd" give "ABCD".
			/// </summary>
			public static string TempUser = "";
		    /// <summary>
		    /// Result buffer for the comparator. buttonComparator_Click blanks entries 0 to 998,
		    /// then writes the matching file paths from index 0 upward in list order, so the first
		    /// blank entry after the matches marks where they end.
		    /// </summary>
		    public static string[] GlobalFileStrings = new string[1000];
		    public static string [] GlobalStrings = new string[100];
            public static int CompFreqPercent = 20;
            public static int CompPQPercent = 20;
            public static int CompQRSPercent = 20;
	
			public static int CompFREQmin = 60;
			public static int CompFREQmax = 100;
			public static int  CompPPmin = 20;
			public static int compPPmax = 80;
			public static int compPQmin = 120;
			public static int  compPQmax = 200;
			public static int compQRSmin = 60;
			public static int compQRSmax = 120;
			public static int compQTmin = 320;
			public static int compQTmax = 420;
			public static int compQTcmin = 320;
			public static int  compQTcmax = 420;
			public static int compPposmin = 1;
			public static int compPposmax = 40;
			public static int compPnegmin = 1;
			public static int compPnegmax = 40;
			public static int compQmin = 3;
			public static int compQmax = 300;
			public static int compRmin = 200;
			public static int compRmax = 1500;
			public static int compQRmin = 0;
			public static int compQRmax = 25;
			public static int compSmin = 200;
			public static int compSmax = 1500;
			public static int compRSmin = 400;
			public static int compRSmax = 3000;
			public static int compSTposmin = 0;
			public static int compSTposmax = 150;
			public static int compSTnegmin = 0;
			public static int compSTnegmax = 150;
			public static int compSTincmin = 0;
			public static int compSTincmax = 150;
			public static int compSTdecmin = 0;
			public static int compSTdecmax = 50;
			public static int compTposmin = 100;
			public static int compTposmax = 400;
			public static int compTnegmin = 50;
			public static int compTnegmax = 250;
            public static int GlobalDivider = 663;
            public static string GlobalAttribuutString = "";
            public static int GlobalLocation = 0;

		    /// <summary>
		    /// Selects the language of the texts taken from the file. Quick view reads the set for
		    /// values 1 to 5, and ReadBibData's replacement tables use Dutch for 1, German for 2,
		    /// English for 3 and French for 4. Any other value shows no text in quick view and
		    /// leaves library names untranslated.
		    /// </summary>
		    public static int TAAL = 3;
	
		    public static int RecordMode = 1; 
		    public static int WorkDirIndex = 0;
		    /// <summary>
		    /// Set to 1 just before the user picker is shown in the constructor.
		    /// </summary>
		    public static int UserIndex = 1;
		    /// <summary>
		    /// The constructor shows the Users form only when User2 is not the literal "User2" and
		    /// is longer than three characters after trimming. Otherwise start-up goes on with the
		    /// current values.
		    /// </summary>
		    public static string User = "";
		    public static string User1 = "";
		    public static string User2 = "";
		    public static string User3 = "";
		    public static string User4 = "";
		    public static string User5 = "";
		    public static string User6 = "";
		    public static string User7 = "";
		    public static string User8 = "";
		    public static string User9 = "";
		    public static string User10 = "";
		    /// <summary>
		    /// Set from Application.StartupPath in the constructor. Saving settings, loading the
		    /// protocol, and the patient files of interfacing modes 3 and 4 all use this folder.
		    /// </summary>
		    public static string InstallationDir;
		    /// <summary>
		    /// Folder whose *.F12 files fill the list when the library box is unchecked. The
		    /// constructor creates it if it does not exist.
		    /// </summary>
		    public static string WorkDir;
		    public static string WorkDir1;
		    public static string WorkDir2;
		    public static string WorkDir3;
		    public static string WorkDir4;
		    public static string WorkDir5;
		    public static string WorkDir6;
		    public static string WorkDir7;
		    public static string WorkDir8;
		    public static string WorkDir9;
		    public static string WorkDir10;
		    public static string WorkDir11;
		    public static string WorkDir12;
		    public static string WorkDir13;
		    public static string WorkDir14;
		    public static string WorkDir15;
		    public static string WorkDir16;
		    public static string WorkDir17;
		    public static string WorkDir18;
		    public static string WorkDir19;
		    public static string WorkDir20;
		    public static string WorkDir21;
		    public static string WorkDir22;
		    public static string WorkDir23;
		    public static string WorkDir24;
		    public static string WorkDir25;
		    public static string WorkDir26;
		    public static string WorkDir27;
		    public static string WorkDir28;
		    public static string WorkDir29;
		    public static string WorkDir30;
		    /// <summary>
		    /// Chooses where patient data comes from. Mode 1 starts a recording from the selected
		    /// row's file. Mode 2 takes the patient from command-line arguments 1 to 5. Mode 3
		    /// reads the patient from an XML file in InstallationDir and deletes those files on
		    /// quit. Mode 4 reads four lines from Data.txt. Modes above 1 also preselect the
		    /// matching row.
		    /// </summary>
		    public static int Interfacing = 0;
		    public static int NewFormat = 0;
		    /// <summary>
		    /// Set to 1 once the record flow's patient form has closed. QuitButton_Click only talks
		    /// to the serial device when this is 1 and APPONMessage is 1.
		    /// </summary>
		    public static int Recorded = 0;
		    /// <summary>
		    /// Serial port name used by QuitButton_Click, which opens it at 115200 baud.
		    /// </summary>
		    public static string CMPRT = "COM3";
		    public static int GlobalFilter = 1; // 1 = 0.5 - 150 HZ Hansen filter with extra mains filter
		    public static int GlobalDriftFilter = 0; // 0 = disabled , 1 = enabled
		    public static int Filter5060Hertz = 1; // 0 = disabled, 1 = enabled
		    public static int Gelijkmaker = 105; // Maximum cut-off voor de amplitude ingevoerde ecg signalen        
		    public static bool Ready = false; 
		    public static int LeadSelector = 1; // 1 is strip 8 lead, 2 = 10 strip standard 	
		    public static int GlobalMode = 0; // 0 = Self defined VB, 1 = Karolinska model
		    /// <summary>
		    /// Copies of the lead arrays A1 to A12 and A14 of MyEcgFileIO, 3000 samples each.
		    /// ViewButton_Click fills them after the viewer closes and the file has been reloaded.
		    /// </summary>
		    public static int[] B1 = new int[3000];
		    public static int[] B2 = new int[3000];
		    public static int[] B3 = new int[3000];
		    public static int[] B4 = new int[3000];
		    public static int[] B5 = new int[3000];
		    public static int[] B6 = new int[3000];
		    public static int[] B7 = new int[3000];
		    public static int[] B8 = new int[3000];
		    public static int[] B9 = new int[3000];
		    public static int[] B10 = new int[3000];
		    public static int[] B11 = new int[3000];
		    public static int[] B12 = new int[3000];
		    public static int[] B14 = new int[3000];
		    /// <summary>
		    /// Sixty points per recording. ViewButton_Click copies them to GRAPHPOINTVORIG.
		    /// PopulationButton_Click reads entries 0 to 28 to measure how irregular the spacing
		    /// is, and skips entries whose value is 1.
		    /// </summary>
		    public static int[] GRAPHPOINT = new int[60];
		    public static int[] GRAPHPOINTVORIG = new int[60];
		    public static int[] RRSGRAPH = new int[2240];
		    public static int[] RRDGRAPH = new int[2240];
		    public static int[] LOADWGRAPH = new int[2240];
		    /// <summary>
		    /// Patient fields that RecordButton_Click copies from the selected file in interfacing
		    /// mode 1, before the patient form opens.
		    /// </summary>
		    public static string PatientName = "";
		    public static string PatientFirstName = "";
		    public static string PatientBirthDate = "";
		    public static string PatientBirthYear = "";
		    public static string PatientBirthMonth = "";
		    public static string PatientBirthDay = "";
		    public static string PatientDossier = "";
		    public static string PatientSex = "M";
		    /// <summary>
		    /// Path of the recording that the next form or load works on. Handlers set it from
		    /// column 4 of the selected row, and the list rebuild sets it for each file it reads.
		    /// </summary>
		    public static string EcgFileName = "";
		    public static int GridThickness = 1; 
		    public static int GridEen = 2;
		    public static int GridVijf = 3;
		    public static int GridTien = 4;
		    public static int PrintSignalThickness = 4;
		    public static int PrintGridThickness = 2;
		    public static int ImgSignalThickness;
		    public static int ImgGridThickness;
		    public static int PDFSignalThickness = 3;
		    public static int PDFGridThickness = 1;
		    public static int PDFGridStyle = 2; // kleiner dan 1 alleen lijntjes
		    public static int PDFIndex = 0;
		    public static int SignalThickness;
		    public static int SignalColor;
		    public static int GridColor;
		    public static int FondColor;
		    public static int IconColor = 255;
		    public static int SignalColor1;
		    public static int SignalColor2;
		    public static int SignalColor3;
		    public static int PrintSignalColor;
		    public static int PrintGridColor;
		    public static int ImgSignalColor;
		    public static int ImgGridColor;
		    public static int PDFSignalColor;
		    public static int PDFGridColor;
		    public static int PrintGridStyle = 2; // kleiner dan 1 alleen lijntjes
		    public static int PrinterKeuze = 0;
		    public static int ImgGridStyle = 2;
		    public static int ImgType = 3;
		    public static int SplitterDist = 1000;
		    public static int SplitterDistRec = 800;
		    public static int Tabulator = 1;
		    public static int Advanced = 0;

		    public static int PPPP1;
		    public static int PPPP2;
		    public static int PPPP3;
		    public static int PPPP4;
		    public static int PPPP5;
		    public static int PPPP6;
		    public static int PPPP7;
		    public static int PPPP8;
		    public static int PPPP9;
		    public static int PPP10;
		    public static int PPP11;
		    public static int PPP12;
		    public static int PPPM1;
		    public static int PPPM2;
		    public static int PPPM3;
		    public static int PPPM4;
		    public static int PPPM5;
		    public static int PPPM6;
		    public static int PPPM7;
		    public static int PPPM8;
		    public static int PPPM9;
		    public static int PPM10;
		    public static int PPM11;
		    public static int PPM12;
		    public static int QQQQ1;
		    public static int QQQQ2;
		    public static int QQQQ3;
		    public static int QQQQ4;
		    public static int QQQQ5;
		    public static int QQQQ6;
		    public static int QQQQ7;
		    public static int QQQQ8;
		    public static int QQQQ9;
		    public static int QQQ10;
		    public static int QQQ11;
		    public static int QQQ12;
		    public static int QTQQ1;
		    public static int QTQQ2;
		    public static int QTQQ3;
		    public static int QTQQ4;
		    public static int QTQQ5;
		    public static int QTQQ6;
		    public static int QTQQ7;
		    public static int QTQQ8;
		    public static int QTQQ9;
		    public static int QTQ10;
		    public static int QTQ11;
		    public static int QTQ12;
		    public static int RRRR1;
		    public static int RRRR2;
		    public static int RRRR3;
		    public static int RRRR4;
		    public static int RRRR5;
		    public static int RRRR6;
		    public static int RRRR7;
		    public static int RRRR8;
		    public static int RRRR9;
		    public static int RRR10;
		    public static int RRR11;
		    public static int RRR12;
		    public static int SSSS1;
		    public static int SSSS2;
		    public static int SSSS3;
		    public static int SSSS4;
		    public static int SSSS5;
		    public static int SSSS6;
		    public static int SSSS7;
		    public static int SSSS8;
		    public static int SSSS9;
		    public static int SSS10;
		    public static int SSS11;
		    public static int SSS12;
		    public static int SSST1;
		    public static int SSST2;
		    public static int SSST3;
		    public static int SSST4;
		    public static int SSST5;
		    public static int SSST6;
		    public static int SSST7;
		    public static int SSST8;
		    public static int SSST9;
		    public static int SST10;
		    public static int SST11;
		    public static int SST12;
		    public static int ST201;
		    public static int ST202;
		    public static int ST203;
		    public static int ST204;
		    public static int ST205;
		    public static int ST206;
		    public static int ST207;
		    public static int ST208;
		    public static int ST209;
		    public static int ST210;
		    public static int ST211;
		    public static int ST212;
		    public static int ST401;
		    public static int ST402;
		    public static int ST403;
		    public static int ST404;
		    public static int ST405;
		    public static int ST406;
		    public static int ST407;
		    public static int ST408;
		    public static int ST409;
		    public static int ST410;
		    public static int ST411;
		    public static int ST412;
		    public static int ST601;
		    public static int ST602;
		    public static int ST603;
		    public static int ST604;
		    public static int ST605;
		    public static int ST606;
		    public static int ST607;
		    public static int ST608;
		    public static int ST609;
		    public static int ST610;
		    public static int ST611;
		    public static int ST612;
		    public static int ST801;
		    public static int ST802;
		    public static int ST803;
		    public static int ST804;
		    public static int ST805;
		    public static int ST806;
		    public static int ST807;
		    public static int ST808;
		    public static int ST809;
		    public static int ST810;
		    public static int ST811;
		    public static int ST812;
		    public static int TTTT1;
		    public static int TTTT2;
		    public static int TTTT3;
		    public static int TTTT4;
		    public static int TTTT5;
		    public static int TTTT6;
		    public static int TTTT7;
		    public static int TTTT8;
		    public static int TTTT9;
		    public static int TTT10;
		    public static int TTT11;
		    public static int TTT12;
		    public static int TTTM1;
		    public static int TTTM2;
		    public static int TTTM3;
		    public static int TTTM4;
		    public static int TTTM5;
		    public static int TTTM6;
		    public static int TTTM7;
		    public static int TTTM8;
		    public static int TTTM9;
		    public static int TTM10;
		    public static int TTM11;
		    public static int TTM12;
		    /// <summary>
		    /// Spacing irregularity in percent, computed for each file by PopulationButton_Click
		    /// and compared with E19 and E23 of the chosen pathology.
		    /// </summary>
		    public static int ARSNS;
		    public static int RRSR8;
		    public static string[] ArgStrings;
	
		    #region Algemene variabelen
		    /// <summary>
		    /// Heart rate in beats per minute. RefButton_Click recomputes it and replaces a result
		    /// of 0 with 72. It feeds the QTc formula, the rate column and the population test.
		    /// </summary>
		    public static int Frequentie = 72;
		    public static int[] XA = new int[100];
		    public static int[] YA = new int[100];
		    public static int[] ZA = new int[100];
		    public static int[] AfleidingGetal = new int[100];
		    public static int Q_sens1 = 30;
		    public static int Q_sens2 = 30;
		    public static int Q_sens3 = 30;
		    public static int Q_sens4 = 30;
		    public static int Q_sens5 = 30;
		    public static int Q_sens6 = 30;
		    public static int Q_sens7 = 25;
		    public static int Q_sens8 = 25;
		    public static int Q_sens9 = 25;
		    public static int Q_sens10 = 25;
		    public static int Q_sens11 = 25;
		    public static int Q_sens12 = 25;
		    public static int ST_neg1 = 10;
		    public static int ST_neg2 = 10;
		    public static int ST_neg3 = 10;
		    public static int ST_neg4 = 10;
		    public static int ST_neg5 = 10;
		    public static int ST_neg6 = 10;
		    public static int ST_neg7 = 20;
		    public static int ST_neg8 = 20;
		    public static int ST_neg9 = 20;
		    public static int ST_neg10 = 20;
		    public static int ST_neg11 = 20;
		    public static int ST_neg12 = 20;
		    public static int ST_pos1 = 10;
		    public static int ST_pos2 = 10;
		    public static int ST_pos3 = 10;
		    public static int ST_pos4 = 10;
		    public static int ST_pos5 = 10;
		    public static int ST_pos6 = 10;
		    public static int ST_pos7 = 20;
		    public static int ST_pos8 = 20;
		    public static int ST_pos9 = 20;
		    public static int ST_pos10 = 20;
		    public static int ST_pos11 = 20;
		    public static int ST_pos12 = 20;
		    public static int T_neg1 = 14;
		    public static int T_neg2 = 14;
		    public static int T_neg3 = 14;
		    public static int T_neg4 = 14;
		    public static int T_neg5 = 14;
		    public static int T_neg6 = 14;
		    public static int T_neg7 = 14;
		    public static int T_neg8 = 14;
		    public static int T_neg9 = 14;
		    public static int T_neg10 = 14;
		    public static int T_neg11 = 14;
		    public static int T_neg12 = 14;
		    public static int T_pos1 = 66;
		    public static int T_pos2 = 66;
		    public static int T_pos3 = 66;
		    public static int T_pos4 = 66;
		    public static int T_pos5 = 66;
		    public static int T_pos6 = 66;
		    public static int T_pos7 = 66;
		    public static int T_pos8 = 66;
		    public static int T_pos9 = 66;
		    public static int T_pos10 = 66;
		    public static int T_pos11 = 66;
		    public static int T_pos12 = 66;
		    /// <summary>
		    /// Computed for each file by PopulationButton_Click from lead A7 and the reference
		    /// marks. A file matches only if this value is at least E20.
		    /// </summary>
		    public static int RRSR7 = 0;
	
		    public static int FREQSENS = 50;
		    /// <summary>
		    /// The P, QRS and T axes. In this class they are only read, as bounds checks in the
		    /// population test.
		    /// </summary>
		    public static double Paxis = 45;
		    public static double QRSaxis = 45;
		    public static double Taxis = 45;
		    public static double QTcTime = 340; // ms  snelheids gecorrigeerde QT
		    public static int PPtime = 90;    // ms
		    /// <summary>
		    /// PQtime, QRStime and QTtime are replaced by RefButton_Click from the reference marks.
		    /// ViewButton_Click writes them into the selected row as text padded to three digits.
		    /// </summary>
		    public static int PQtime = 160;   // ms
		    public static int QRStime = 110;  // ms
		    public static int QTtime = 340;   // ms
		    /// <summary>
		    /// Sort direction for the next column click: 1 sorts ascending, 0 sorts descending.
		    /// ColumnClick flips it after each click.
		    /// </summary>
		    public static int Ascend = 1;
		    public static int Kol1 = 220;		// Breedte van de kolommen in de eerste overzichtslijst
		    public static int Kol2 = 125;
		    public static int Kol3 = 102;
		    public static int Kol4 = 100;
		    public static int Kol5 = 210;
		    public static int Kol6 = 40;
		    public static int Kol7 = 40;
		    public static int Kol8 = 54;
		    public static int Kol9 = 40;
		    public static int Kol10 = 54;
		    public static int Kol11 = 60;
		    /// <summary>
		    /// One pathology definition. It holds its name in five languages, numeric bounds E1 to
		    /// E26 and five formula lines. PopulationButton_Click treats E1 to E9 as lower bounds
		    /// and E10 to E18 as upper bounds for rate, P axis, QRS axis, T axis, P duration, PQ,
		    /// QRS, QT and QTc. It uses E19 and E23 as the bounds for ARSNS and E20 as the minimum
		    /// for RRSR7. It joins Line0 to Line4 with spaces into the formula.
		    /// </summary>
		    public struct Pathology
			    {
			    public string Dutch;
			    public string German;
			    public string English;
			    public string French;
			    public string Spanish;
			    public int  E1;
			    public int  E2;
			    public int  E3;
			    public int  E4;
			    public int  E5;
			    public int  E6;
			    public int  E7;
			    public int  E8;
			    public int  E9;
			    public int  E10;
			    public int  E11;
			    public int  E12;
			    public int  E13;
			    public int  E14;
			    public int  E15;
			    public int  E16;
			    public int  E17;
			    public int  E18;
			    public int  E19;
			    public int  E20;
			    public int  E21;
			    public int  E22;
			    public int  E23;
			    public int  E24;
			    public int  E25;
			    public int  E26;
			    public string Line0;
			    public string Line1;
			    public string Line2;
			    public string Line3;
			    public string Line4;

			    }
			    #endregion
			    #region Variables for Population

			    public static int CompFileCounter = 0;
			    /// <summary>
			    /// Index into pth of the pathology chosen in the Population form. A value of -1
			    /// makes PopulationButton_Click rebuild the normal list and stop.
			    /// </summary>
			    public static int GlobalMotivationIndex = 0;
			    public static int Population = 0;
			    /// <summary>
			    /// Up to 100 pathology definitions. The constructor assigns a fresh Pathology to
			    /// each slot.
			    /// </summary>
			    public static Pathology[] pth = new Pathology[100];

			    public static string[] ARS = new string[50];
			    public static string SelectionHoofdS = "";
			    public static bool[] ARB = new bool[50];
			    /// <summary>
			    /// Holds the evaluated text of each formula term during the population scan.
			    /// Entries 0 to 49 are blanked for each file before the terms are evaluated.
			    /// </summary>
			    public static string[] ARSB = new string[50];
			    /// <summary>
			    /// True when the reduced formula of the current file still contains "TRUE". This is
			    /// the last condition of a population match.
			    /// </summary>
			    public static bool TheFormuleVal = false;

		    #endregion
		    /// <summary>
		    /// While 0, each list rebuild first reloads the protocol. SetupButton_Click and
		    /// FourierButton_Click set it to 1 while their form is open, and after that rebuilds
		    /// skip the reload.
		    /// </summary>
		    public static int BibNumber = 0;
	
		    public static int Bluetooth = 0; // Set by the setup form , read by the record form
		    public static int GlobalViewpos = 0; // used in VIEW to store a position 
		    /// <summary>
		    /// Set before the reference form opens. It is true when the loaded file already has
		    /// AIP[3] above 100.
		    /// </summary>
		    public static bool AutoRefDone = false;
		    public static int BatLowMessage = 1; // If 1, on start message is displayed battery is low
		    public static int BatTensionMessage = 1;
		    public static string BatTensionToSave = "700";
		    public static string RecordedByComport = "Com0";
	
		    public static int APPONMessage = 1; // use 0 from 7.6 BluetoothCode was disturbing, use 1 for TouchScreen right click testing
		    public static int ShowRefPoints = 0; // if 1 user can interfere with Ref Points;
		    public static string DebugString1 = "";
		    public static string DebugString2 = "";
		    public static int DebugVal1 = 0;
		    public static int DebugVal2 = 0;
		    /// <summary>
		    /// Row index remembered when the library is shown on its first tab. With interfacing
		    /// mode 1 the work-folder list selects this row again, and row 0 is used when the index
		    /// no longer exists.
		    /// </summary>
		    public static int PositionIndex = 0;
			public static int RitmeAnalyse = 0; // if 1 ritmeanalyse enabled
			public static int ViewStatusLabel = 1; // if 1 = display annotations in view screen
			public static int ViewPainted = 0; // set to zero after refform or recordform
			/// <summary>
			/// ViewButton_Click clears this before opening the viewer and rebuilds the list if it
			/// is 1 when the viewer closes, so the row shows the newly computed texts.
			/// </summary>
			public static int ExtractionDone = 0; // If 1, then Axis and intervals are calculated for this file
			public static bool StopRecordAllowed = false; // If 1, when bibcount has reached the topmost
			/// <summary>
			/// The rate, PQ, QRS, QT and QTc texts of the recording last loaded: loadEcgData reads
			/// them from the file, where the viewer stores them. Rows built from the working folder
			/// show them in their interval columns.
			/// </summary>
			public static string StSSS1 = "070";
			public static string StSSS2 = "160";
			public static string StSSS3 = "100";
			public static string StSSS4 = "300";
			public static string StSSS5 = "330";
			public static string GlobalRecordDate = "";
			/// <summary>
			/// Set to 1 when no settings could be loaded. That enables timer1, whose Tick opens the
			/// setup form.
			/// </summary>
			public static int FirstTimeSetup = 0;
			public static int RecordLoopings = 0;
			public static int Cabrera = 0;

		    private System.ComponentModel.IContainer components;
		    private System.Windows.Forms.Button RecordButton;
		    private System.Windows.Forms.Button ViewButton;
		    private System.Windows.Forms.Button QuitButton;
		    private System.Windows.Forms.Button PrintButton;
		    private System.Windows.Forms.Button SetupButton;
		    private System.Windows.Forms.ListBox listBox1;
		    private System.Windows.Forms.Button RefButton;
		    private System.Windows.Forms.ListBox listBox2;
		    private System.Windows.Forms.TextBox textBox1;
		    private System.Windows.Forms.ListView listView1;
		    private System.Windows.Forms.Button VectoButton;
		    private System.Windows.Forms.Button PDFButton;
		    private System.Windows.Forms.Button HelpButton;
		    private System.Windows.Forms.TextBox textBoxProtocol;
		    private System.Windows.Forms.Button QuickViewButton;
		    private System.Windows.Forms.CheckBox BibCheckBox;
		    private System.Windows.Forms.TabControl tabControl1;
		    private System.Windows.Forms.TabPage tabPage1;
		    private System.Windows.Forms.TabPage tabPage2;
		    private System.Windows.Forms.TabPage tabPage3;
		    private System.Windows.Forms.TabPage tabPage4;
		    private System.Windows.Forms.TabPage tabPage5;
		    private System.Windows.Forms.TabPage tabPage6;
		    private System.Windows.Forms.TabPage tabPage7;
		    private System.Windows.Forms.TextBox CounterTextBox;
		    private System.Windows.Forms.ToolTip toolTip1;
		    private System.Windows.Forms.Button LoadEcgProtocolButton;
		    private System.IO.FileSystemWatcher fileSystemWatcher1;
		    private System.IO.Ports.SerialPort serialPort1;
		    private System.Windows.Forms.ListView listView2;
		    private System.Windows.Forms.Button FourierButton;
		    private System.Windows.Forms.Button ImageButton;
		    private System.Windows.Forms.Button ExtraButton;
		    private System.Windows.Forms.Timer timer1;
		    /// <summary>
		    /// Holds the recording last loaded: lead arrays A1 to A14, the reference marks AIP and
		    /// the patient fields. Each loadEcgData call replaces these values, so handlers reload
		    /// the selected file before they use them.
		    /// </summary>
		    private EcgFileIO MyEcgFileIO = new EcgFileIO();
		    private Language MyLanguage = new Language();
		    private EcgProtocol MyEcgProtocol = new EcgProtocol();
		    private EcgFilter MyEcgFilter = new EcgFilter();
		    private XMLClass MyXMLClass = new XMLClass();

		    /// <summary>
		    /// Builds the window: default pathologies, designer controls, loaded settings,
		    /// translated texts, optional user selection, a layout scaled to the screen and the
		    /// list columns. The list is filled later, by the Shown event.
		    /// </summary>
		    public MainForm()
			    {
				    // Every one of the 100 pathology slots gets a value before anything reads pth.
				    for (int i = 0; i < 100; i++)
					    {
						    pth[i] = new Pathology();
					    }
				    Recorded = 0;
				    this.Top = 0; //MainForm 
				    this.Left = 0; //MainForm
				    InitializeComponent();
				    // Set after InitializeComponent and before settings are loaded, so anything
				    // that uses InstallationDir from here on sees the program folder.
				    MainForm.InstallationDir = Application.StartupPath; // Set correct installation directory

				    // A return value of 0 is taken as a first run. Both splitter positions are
				    // then set to four fifths of the screen's working width; a 1920 px wide area
				    // gives 1536.
				    if (Functies.XmlLaden() == 0)
					    {
						    FirstTimeSetup = 1;
						    SplitterDist = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width*4/5;
						    SplitterDistRec = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width*4/5;
					    }

				    // Translate fills MyLanguage's strings for the current TAAL. The button,
				    // checkbox and tab captions below are taken from them.
				    MyLanguage.Translate();
				    ViewButton.Text = MyLanguage.str1030;
   					RecordButton.Text = MyLanguage.str1100;
   					RefButton.Text = MyLanguage.str1080;
   					PrintButton.Text = MyLanguage.str1040;
   					PDFButton.Text = MyLanguage.str1090;
   					SetupButton.Text = MyLanguage.str1170;
   					HelpButton.Text = MyLanguage.str1130;
   					VectoButton.Text = MyLanguage.str1110;
   					ExtraButton.Text = MyLanguage.str1918;
   					QuitButton.Text = MyLanguage.str1070;
   					BibCheckBox.Text = MyLanguage.str1270;
   					tabControl1.TabPages[0].Text = MyLanguage.str1280; // Alle
   					tabControl1.TabPages[1].Text = MyLanguage.str1290; // Infarct
   					tabControl1.TabPages[2].Text = MyLanguage.str1300; // Hypertrofie
   					tabControl1.TabPages[3].Text = MyLanguage.str1310; // Bundeltakblok
   					tabControl1.TabPages[4].Text = MyLanguage.str1320; // Pre-excitatie
   					tabControl1.TabPages[5].Text = MyLanguage.str1330; // Rythme
   					tabControl1.TabPages[6].Text = MyLanguage.str1340; // Varia

   					// FondColor and IconColor are setting numbers that Functies.kleur turns into
   					// colours for the form background and the buttons.
   					BackColor = Functies.kleur(FondColor);
					Color kleur = Functies.kleur(IconColor);
				    RecordButton.BackColor = kleur;
				    RefButton.BackColor = kleur;
				    ViewButton.BackColor = kleur;
				    PrintButton.BackColor = kleur;
				    PDFButton.BackColor = kleur;
				    ImageButton.BackColor = kleur;
				    SetupButton.BackColor = kleur;
				    ExtraButton.BackColor = kleur;
				    VectoButton.BackColor = kleur;
				    QuitButton.BackColor = kleur;
					
 				    // The Users form is created in every case but only shown under the condition
 				    // on User2. When it is not shown, the wait loop below does not run.
 				    Users user = new Users();
  					if(User2 != "User2" && User2.Trim().Length > 3)
  						{
   							UserIndex = 1;
   							user.Show();
  						}	 	

					// Created here, before any list rebuild scans the folder for recordings.
					if(!Directory.Exists(WorkDir))
  						{
   							Directory.CreateDirectory(WorkDir);
  						}

					// Keeps the message loop running while the user picker is open, so the
					// constructor only goes on once a user has been chosen and the form has
					// hidden.
					while (user.Visible)
   						{
    						Application.DoEvents();
   						}

					// Nothing else in this class reads TempUser after it is set.
					TempUser = User+User1+User2;
					TempUser = TempUser.ToUpper();
					// The window fills the working area minus 20 px in each direction, at offset
					// (5, 5). All positions below are fractions of this width.
					Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
  					Size = new Size(r.Width-20, r.Height-20);
  					Location = new Point(5, 5); 
  					// With a width of 1900 the library checkbox starts at 1900*11/48 = 435 and the
  					// tab strip at 1900*17/48 = 672.
  					BibCheckBox.Left = Width*11/48;
  					tabControl1.Left = Width*17/48;
			
  					// Buttons share one width w, placed side by side from XStart. At a width of
  					// 1900, XStart is 23 and w is 105. Below 1100 px the buttons get a twelfth of
  					// the width instead: 1000 px gives 83 rather than 55.
  					int XStart = Width/80; // is ongeveer 20 voor 1600 max 32
  					int w = Width/18; // standard width of button
  					textBox1.Left = XStart; // set start of textbox1
  					if (Width < 1100)
   						{
    						w = Width/12; // standard width of button
   						}
  					int XMargin = Width/160; // is ongeveer 10 voor 1600, max 16
  					int WTop = 40;
  					int WHeight = 62;

  					// Each button takes the slot XStart + w*k for its place k, in the order
  					// Record, View, Ref, Print, PDF, Image, Setup, Help, Vecto, Extra, Quit, then
  					// the hidden Fourier button.
  					RecordButton.Top = WTop;
  					RecordButton.Height = WHeight;
  					RecordButton.Left = XStart;
  					RecordButton.Width = w;

  					ViewButton.Top = WTop;
  					ViewButton.Height = WHeight;
  					ViewButton.Left = XStart+w*1;
  					ViewButton.Width = w;

  					RefButton.Top = WTop;
  					RefButton.Height = WHeight;
  					RefButton.Left = XStart+w*2;
  					RefButton.Width = w;

  					PrintButton.Top = WTop;
  					PrintButton.Height = WHeight;
  					PrintButton.Left = XStart+w*3;
  					PrintButton.Width = w;

  					PDFButton.Top = WTop;
  					PDFButton.Height = WHeight;
  					PDFButton.Left = XStart+w*4;
  					PDFButton.Width = w;

  					ImageButton.Top = WTop;
  					ImageButton.Height = WHeight;
  					ImageButton.Left = XStart+w*5;
  					ImageButton.Width = w;

  					SetupButton.Top = WTop;
  					SetupButton.Height = WHeight;
  					SetupButton.Left = XStart+w*6;
  					SetupButton.Width = w+13;

  					HelpButton.Top = WTop;
  					HelpButton.Height = WHeight;
  					HelpButton.Left = XStart+w*7;
  					HelpButton.Width = w;

  					VectoButton.Top = WTop;
  					VectoButton.Height = WHeight;
  					VectoButton.Left = XStart+w*8;
  					VectoButton.Width = w;

  					ExtraButton.Top = WTop;
  					ExtraButton.Height = WHeight;
  					ExtraButton.Left = XStart+w*9;
  					ExtraButton.Width = w;

  					QuitButton.Top = WTop;
  					QuitButton.Height = WHeight;
  					QuitButton.Left = XStart+w*10;
  					QuitButton.Width = w;

  					FourierButton.Left = XStart+w*11;
  					FourierButton.Width = w;
			
					// Above 1400 px the list takes 75 % of the width and 13/20 of the height.
					// Narrower windows give it 90 % and 11/20, so more of a small screen holds
					// rows.
					if(Width > 1400)
  						{
  							listView1.Bounds = new Rectangle(new Point(14, 180), new Size(Width*75/100, Height*13/20));
  						} else
  						{
							listView1.Bounds = new Rectangle(new Point(14, 180), new Size(Width*90/100, Height*11/20));
  						}
					CounterTextBox.Left = tabControl1.Left+tabControl1.Width+10;
					listView1.Left = XStart;
					listView1.View = System.Windows.Forms.View.Details;
					listView1.AllowColumnReorder = true;
					listView1.FullRowSelect = true;
					listView1.GridLines = true;
					// Rows are kept in ascending text order of the first column until a column
					// click installs a comparer.
					listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
					// Create columns for the items and subitems.
					listView1.Columns.Add(MyLanguage.str1400, Kol1, HorizontalAlignment.Left);
  					listView1.Columns.Add(MyLanguage.str1401, Kol2, HorizontalAlignment.Left);
					listView1.Columns.Add("Birthdate", Kol3, HorizontalAlignment.Left);
  					listView1.Columns.Add("ID", Kol4, HorizontalAlignment.Left);
  					listView1.Columns.Add("File", Kol5);
  					listView1.Columns.Add("Fr",Kol6);
  					listView1.Columns.Add("PQ", Kol7, HorizontalAlignment.Left);
  					listView1.Columns.Add("QRS",Kol8, HorizontalAlignment.Left);
  					listView1.Columns.Add("QT", Kol9, HorizontalAlignment.Left);
  					listView1.Columns.Add("QTc",Kol10, HorizontalAlignment.Left);
  					listView1.Columns.Add("Sec", Kol11, HorizontalAlignment.Left);
					Controls.Add(listView1);

  					//Define here the method of sorting
  					listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(ColumnClick);
					ViewButton.Text = MyLanguage.str1030;
				    RecordButton.Text = MyLanguage.str1100;
				    RefButton.Text = MyLanguage.str1080;
				    PrintButton.Text = MyLanguage.str1040;
				    PDFButton.Text = MyLanguage.str1090;
				    SetupButton.Text = MyLanguage.str1170;
				    HelpButton.Text = MyLanguage.str1130;
				    VectoButton.Text = MyLanguage.str1110;
				    ExtraButton.Text = MyLanguage.str1918;
				    QuitButton.Text = MyLanguage.str1070;

					// The first five headers get their translated texts. The interval headers keep
					// their short fixed labels.
					listView1.Columns[0].Text = MyLanguage.str1400; // Name
					listView1.Columns[1].Text = MyLanguage.str1401; // Firstname
					listView1.Columns[2].Text = MyLanguage.str1402; // Birthdate
					listView1.Columns[3].Text = MyLanguage.str1403; // Identification dossier
					listView1.Columns[4].Text = MyLanguage.str1000; // File
					BibCheckBox.Text = MyLanguage.str1270;// Bibliotheek
   					tabControl1.TabPages[0].Text = MyLanguage.str1280; // Alle
   					tabControl1.TabPages[1].Text = MyLanguage.str1290; // Infarct
   					tabControl1.TabPages[2].Text = MyLanguage.str1300; // Hypertrofie
   					tabControl1.TabPages[3].Text = MyLanguage.str1310; // Bundeltakblok
   					tabControl1.TabPages[4].Text = MyLanguage.str1320; // Pre-excitatie
   					tabControl1.TabPages[5].Text = MyLanguage.str1330; // Rythme
   					tabControl1.TabPages[6].Text = MyLanguage.str1340; // Varia
  					toolTip1.SetToolTip(CounterTextBox, MyLanguage.str1891);
  					listBox1.Items.Clear();
					if (listView1.Items.Count > 1)
						{
  							listView1.Items[1].Selected = true;
						}

  					// On a first run the timer opens the setup form through its Tick handler,
  					// after the constructor has finished and the message loop is running.
  					if (FirstTimeSetup == 1)
		  					{
		   						timer1.Enabled = true;
		  					}
			    } // End of Main Form

		    /// <summary>
		    /// Writes the current settings through XMLClass into InstallationDir. It is called on
		    /// quit and after each setup session.
		    /// </summary>
		    public void SaveSettings(object sender, EventArgs e)
			    {
				    MyXMLClass.SaveEcgConfig(sender, e, InstallationDir);
			    }

		    /// <summary>
		    /// Saves settings, optionally checks with the recording device whether it should be
		    /// switched off, removes the interfacing files of mode 3, and ends the process.
		    /// </summary>
		    private void QuitButton_Click(object sender, System.EventArgs e)
			    {
				    SaveSettings(sender, e);
				    // The device is only contacted when something was recorded in this session and
				    // APPONMessage is 1.
				    if (Recorded == 1 && APPONMessage == 1)
					    {
						    // DTR is raised while the port is set up and dropped once it is open.
						    // If the open fails, the empty catch leaves the port closed and the
						    // reply check below is skipped.
						    serialPort1.PortName = CMPRT.ToString();
						    serialPort1.DtrEnable = true;
						    serialPort1.BaudRate = 115200;
						    try
							    {
								    serialPort1.Open();
								    serialPort1.DtrEnable = false;
							    }
						    catch
							    {
							    }
						    int shuttingthemselvesdown = 0;
						    // Waits one second so the device's reply can arrive before the bytes
						    // are counted.
						    System.Threading.Thread.Sleep(1000);
						    if (serialPort1.IsOpen)
							    {
                                    // Reads at most 29 bytes: the loop stops after handling index
                                    // 28, or sooner when BytesToRead, checked again on each pass,
                                    // is used up. Each 'o' and each ':' adds one to the count.
                                    for (int i = 0; i < serialPort1.BytesToRead; i++)
									    {
                                            int received = serialPort1.ReadByte();
										    if (received == 'o')
											    {
												    shuttingthemselvesdown = shuttingthemselvesdown + 1;
											    }
										    if (received == ':')
											    {
                                                    shuttingthemselvesdown = shuttingthemselvesdown + 1;
											    }
										    if (i > 27)
											    {
												    break;
											    }
									    }
								    // Two or more of the counted characters, for example one 'o'
								    // and one ':', are taken as a reply and lead to the question.
								    // Yes closes the port and the active form, and the method goes
								    // on to end the process. No closes the port and returns, so
								    // the program keeps running.
								    if (shuttingthemselvesdown > 1)
									    {
										    if (MessageBox.Show(MyLanguage.str1884, MyLanguage.str1885, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
											    {
												    serialPort1.ReadExisting();
												    serialPort1.Close();
												    Form.ActiveForm.Close();
											    }
										    else
											    {
												    serialPort1.ReadExisting();
												    serialPort1.Close();
												    return;
											    }
									    }
							    }
					    }

					// The name match is case-insensitive and searches InstallationDir, where the
					// files are read. A file that cannot be deleted is reported, and the remaining
					// files are still tried.
					if(Interfacing == 3) // If PatientIdentification shut down, delete the careconnect xml files
						{
							// Only the files directly in InstallationDir are checked, not
							// subfolders.
							string[] files = System.IO.Directory.GetFiles(InstallationDir);
							foreach (string file in files)
								{
									if (file.ToUpper().Contains("CARECONNECT") && file.ToUpper().Contains(".XML"))
										{
											try
												{
													System.IO.File.Delete(file);
												}
											catch
												{
													MessageBox.Show(file + " is not deleted");
												}
									} 
							} // End of ForEach Loop
						}
		
				    // Environment.Exit ends the whole process, child forms included. Close is the
				    // fallback if that call throws.
				    try
					    {
						    Environment.Exit(0);
					    }
				    catch
					    {
						    Close();
					    }
			    }

		    /// <summary>
		    /// Opens the setup form and then applies its results: new texts, saved settings and a
		    /// rebuilt list. The row selected before is selected again when it still exists.
		    /// </summary>
		    private void SetupButton_Click(object sender, System.EventArgs e)
			    {
				    // Stops the first-run timer first. Its Tick calls this same handler, so
				    // without this the setup form would open again on the next tick.
				    timer1.Enabled = false;
				    int saveposition = -1;
				    try
					    {
						    // With no selection, reading index 0 throws, and -1 marks that no
						    // position is to be restored.
						    saveposition = listView1.SelectedIndices[0];
					    }
				    catch
					    {
 						    saveposition = -1;
					    }
				    textBoxProtocol.Visible = false;
				    SetupForm setup = new SetupForm();
				    SetupButton.Enabled = false;
				    setup.Show();
				    // Keeps messages flowing until the setup form hides. BibNumber is set to 1 on
				    // each pass, which stops later list rebuilds from reloading the protocol.
				    while (setup.Visible)
					    {
						    Application.DoEvents();
						    BibNumber = 1;
					    }
				    SetupButton.Enabled = true;
				    if (listView1.Items.Count > 1)
					    {
						    listView1.Items[1].Selected = true;
					    }
				    MyLanguage.Translate();
				    SaveSettings(sender, e);
					// Rebuilds the list under the new settings. This clears the rows, so the
					// earlier selection of row 1 does not last, and the saved position is applied
					// afterwards.
					BibCheckBox_CheckedChanged(sender,e);
				    if (saveposition > -1)
					    {
						    listView1.Focus();
						    // The list may now have fewer rows than before, so the saved index is
						    // only used when it is still inside the list.
						    if (saveposition < listView1.Items.Count)
							    {
								    listView1.Items[saveposition].Selected = true;
								    listView1.EnsureVisible(saveposition);
							    }
					    }
			    }

		    /// <summary>
		    /// Opens the viewer on the selected row. Afterwards it reloads the file, keeps copies
		    /// of the graph points and leads, and writes the patient fields, normalised birth date,
		    /// interval texts and record length back into that row.
		    /// </summary>
		    private void ViewButton_Click(object sender, System.EventArgs e)
			    {
				    ViewPainted = 0;
			   	    ExtractionDone = 0;	
				    textBoxProtocol.Visible = false;
				    int i;
				
				    int index = 0;
				    try
					    {
						    // With no selection this throws, and the handler falls back to the
						    // second row.
						    index = listView1.SelectedIndices[0]; // Get selected item and assign to index
					    }
				    catch
					    {
						    index = 1;
					    }

				    string filenaam = listView1.Items[index].SubItems[4].Text;
				    EcgFileName = filenaam; // Populate Global Value
				    string timestring;
				    // The viewer gets the stored splitter position. It works from EcgFileName,
				    // which is set just before it opens.
				    ViewForm view = new ViewForm(SplitterDist, true);
				    ViewButton.Enabled = false;
				    view.Show();
				    while (view.Visible)
					    {
						    Application.DoEvents();
					    }
				    ViewButton.Enabled = true;
				    // Reloaded after the viewer has closed, so the copies and row texts below come
				    // from the file as it is now.
				    MyEcgFileIO.loadEcgData(EcgFileName, 0);
				    // Backup values 
				    for (i = 0; i < 60; i++)
					    {
						    GRAPHPOINTVORIG[i] = GRAPHPOINT[i];
					    }
				    for (i = 0; i < 3000; i++)
					    {
						    B1[i] = MyEcgFileIO.A1[i];
					    }
				    for (i = 0; i < 3000; i++)
					    {
						    B2[i] = MyEcgFileIO.A2[i];
					    }
				    for (i = 0; i < 3000; i++)
					    {
						    B3[i] = MyEcgFileIO.A3[i];
					    }
				    for (i = 0; i < 3000; i++)
					    {
						    B4[i] = MyEcgFileIO.A4[i];
					    }
				    for (i = 0; i < 3000; i++)
					    {
						    B5[i] = MyEcgFileIO.A5[i];
					    }
				    for (i = 0; i < 3000; i++)
					    {
						    B6[i] = MyEcgFileIO.A6[i];
					    }
				    for (i = 0; i < 3000; i++)
					    {
						    B7[i] = MyEcgFileIO.A7[i];
					    }
				    for (i = 0; i < 3000; i++)
					    {
						    B8[i] = MyEcgFileIO.A8[i];
					    }
				    for (i = 0; i < 3000; i++)
					    {
						    B9[i] = MyEcgFileIO.A9[i];
					    }
				    for (i = 0; i < 3000; i++)
					    {
						    B10[i] = MyEcgFileIO.A10[i];
					    }
				    for (i = 0; i < 3000; i++)
					    {
						    B11[i] = MyEcgFileIO.A11[i];
					    }
				    for (i = 0; i < 3000; i++)
					    {
						    B12[i] = MyEcgFileIO.A12[i];
					    }
				    for (i = 0; i < 3000; i++)
					    {
						    B14[i] = MyEcgFileIO.A14[i];
					    }
				    // end of backup validation
				    try
					    {
						    listView1.Items[index].Text = MyEcgFileIO.PatientName;
						    listView1.Items[index].SubItems[1].Text = MyEcgFileIO.PatientFirstName;
						    timestring = MyEcgFileIO.PatientBirthDate;
						    // timestring is dd/mm/yyyy of yyyy/mm/dd;
						    string year = "";
						    string month = "";
						    string day = "";
						    // Birth dates arrive as dd/mm/yyyy or yyyy/mm/dd and are stored as
						    // yyyy/mm/dd, so the text sort orders the column by date. "5/3/1980"
						    // becomes "1980/03/05". An empty month between the slashes, or one
						    // slash only, becomes "01", and a date without "/" ends up empty.
						    if (timestring.Contains("/"))// timestring is dd/mm/yyyy
							    {
								    // Trace for "5/3/1980": p is 1 and q is 3, giving day "5",
								    // month "3" and year "1980". After padding, day has length 2
								    // and the result is "1980/03/05". For "1980/03/05", day is
								    // "1980" and year "05", so only the second branch applies and
								    // gives "1980/03/05" again. When both day and year have two
								    // characters, as in "05/03/80", the second branch wins and the
								    // order stays "05/03/80".
								    int p = timestring.IndexOf("/");
								    day = timestring.Substring(0, p);
								    int q = timestring.IndexOf("/", p + 1);
								    if (q < 0) { q = p; }
								    if (q - (p + 1) > 0)
									    {
										    month = timestring.Substring(p + 1, q - (p + 1));
									    }
								    else
									    {
										    month = "01";
									    }
								    year = timestring.Substring(q + 1);
							    }
						    if (day.Trim().Length == 1)
							    {
								    day = "0" + day.Trim();
							    }
						    if (month.Trim().Length == 1)
							    {
								    month = "0" + month.Trim();
							    }
						    if (year.Trim().Length == 1)
							    {
								    year = "0" + year.Trim();
							    }
						    MyEcgFileIO.PatientBirthDate = ""; // set to empty and fill with yyyy/mm/dd
						    if (day.Length == 2) // dd/mm/yyyy:
							    {
								    MyEcgFileIO.PatientBirthDate = year.Trim() + "/" + month.Trim() + "/" + day.Trim();
							    }
						    if (year.Length == 2) // yyyy/mm/dd
							    {
								    MyEcgFileIO.PatientBirthDate = day.Trim() + "/" + month.Trim() + "/" + year.Trim();
							    }
						    listView1.Items[index].SubItems[2].Text = MyEcgFileIO.PatientBirthDate;

						    listView1.Items[index].SubItems[3].Text = MyEcgFileIO.PatientDossier;
						    listView1.Items[index].SubItems[4].Text = filenaam;
						    // Interval texts are padded to three digits so that the text sort
						    // orders them by value: a rate of 72 becomes "072" and sorts before
						    // "100". PQ gets the leading zero only when it is above 0, so a PQ of
						    // 0 shows as "0".
						    if (Frequentie < 100)
							    {
								    timestring = "0" + Frequentie.ToString();
							    }
						    else
							    {
								    timestring = Frequentie.ToString();
							    }
						    listView1.Items[index].SubItems[5].Text = timestring;
						    if (PQtime < 100 && PQtime > 0)
							    {
								    timestring = "0" + PQtime.ToString();
							    }
						    else
							    {
								    timestring = PQtime.ToString();
							    }
						    listView1.Items[index].SubItems[6].Text = timestring;
						    if (QRStime < 100)
							    {
								    timestring = "0" + QRStime.ToString();
							    }
						    else
							    {
								    timestring = QRStime.ToString();
							    }
						    listView1.Items[index].SubItems[7].Text = timestring;
						    if (QTtime < 100)
							    {
								    timestring = "0" + QTtime.ToString();
							    }
						    else
							    {
								    timestring = QTtime.ToString();
							    }
						    listView1.Items[index].SubItems[8].Text = timestring;
						    // The "###" format rounds QTc to a whole number and prints nothing for
						    // 0. For example, 385.6 becomes "386", and 0 becomes "" and then "0".
						    if ((QTcTime) < 100)
							    {
								    timestring = "0" + QTcTime.ToString("###");
							    }
						    else
							    {
								    timestring = QTcTime.ToString("###");
							    }
						    listView1.Items[index].SubItems[9].Text = timestring;

						    // The record length is estimated from the file size in blocks of 5550
						    // bytes. For example, 61,050 bytes gives 11, which is mapped to 10 and
						    // shown as "00010". 166,500 bytes gives 30, shown as "00030". 45,000
						    // bytes gives 8, which is rounded down to a multiple of ten, 0, and
						    // shown as "00000".
						    System.IO.FileInfo fl = new System.IO.FileInfo(EcgFileName);
						    long ecgRecordLength = 0;
						    ecgRecordLength = fl.Length / 5550;                 // detects 10 second file, there are 1000 extra bytes, 3000 left over
						    if (ecgRecordLength == 12)
							    {
								    ecgRecordLength = 10;
							    }
						    if (ecgRecordLength == 11)
							    {
								    ecgRecordLength = 10;
							    }
						    if (ecgRecordLength == 9)               // detects 10 second file, there are left over bytes because of autodir volgend nr, 
							    {
								    ecgRecordLength = 10;
							    }
						    // Integer division rounds down to a whole multiple of ten seconds, and
						    // the padding below makes the text five characters long.
						    ecgRecordLength = (ecgRecordLength / 10) * 10;
						    string seclen = ecgRecordLength.ToString();
						    if (seclen.Length < 3)
							    {
								    seclen = "0" + seclen;
							    }
						    if (seclen.Length < 4)
							    {
								    seclen = "0" + seclen;
							    }
						    if (seclen.Length < 5)
							    {
								    seclen = "0" + seclen;
							    }
						    listView1.Items[index].SubItems[10].Text = seclen;
					    }
				    catch
					    {
						    // probably comming from overview
					    }
				    listView1.Focus();
				    PrintButton.Enabled = true;
				    Color kleur;
  					kleur = Functies.kleur(FondColor);
					BackColor = kleur;
					kleur = Functies.kleur(IconColor);
				    RecordButton.BackColor = kleur;
				    RefButton.BackColor = kleur;
				    ViewButton.BackColor = kleur;
				    PrintButton.BackColor = kleur;
				    ImageButton.BackColor = kleur;
				    PDFButton.BackColor = kleur;
				    SetupButton.BackColor = kleur;
				    HelpButton.BackColor = kleur;
				    VectoButton.BackColor = kleur;
				    QuitButton.BackColor = kleur;
				    ExtraButton.BackColor = kleur;
					// The row's interval texts come from the file, so the list is rebuilt when the
					// viewer has computed new values for this file.
					if(ExtractionDone == 1)
						{
							BibCheckBox_CheckedChanged(sender,e);
						}
			    }

  		/// <summary>
  		/// Loads the selected recording, smooths all twelve leads and lead 14 in place, then opens
  		/// the print form and waits for it to hide. A row must be selected.
  		/// </summary>
  		private void PrintButton_Click(object sender, System.EventArgs e)
			    {
				    int index = listView1.SelectedIndices[0];
				    EcgFileName = listView1.Items[index].SubItems[4].Text;
				    textBoxProtocol.Visible = false;
				    MyEcgFileIO.loadEcgData(EcgFileName, 0); // Load the file for use in the refform
				    //Smoothing alle juist gebruikte afleidingen;
				    MyEcgFilter.CentralFilterOfAll(1, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5, ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);
				    // Lead 14 is filtered on its own over all 3000 samples, with Gelijkmaker as
				    // the amplitude limit.
				    MyEcgFilter.CentralFilter(ref MyEcgFileIO.A14, 0, 3000, Gelijkmaker, 14);

				    PrintForm print = new PrintForm();
				    PrintButton.Enabled = false;
				    print.Show();
				    while (print.Visible)
					    {
						    Application.DoEvents();
					    }
				    PrintButton.Enabled = true;
			    }

		    /// <summary>
		    /// Starts a new recording. It resets the record flags, switches the list back to the
		    /// work folder, lets the patient form run, and when a file exists afterwards it adds a
		    /// row, prepares the leads and opens the viewer on that row.
		    /// </summary>
		    private void RecordButton_Click(object sender, System.EventArgs e)
			    {
				    StopRecordAllowed = false;
				    Ready = false;
				    Recorded = 0;
				    RecordLoopings = 0;
				    ViewPainted = 0;
				    textBoxProtocol.Visible = false;
				    // Unchecking the box fires the list rebuild, so the list shows the work
				    // folder, where new files are saved, before recording starts.
				    if (BibCheckBox.Checked) 
					    {
						    BibCheckBox.Checked = false;
					    }
				    Ready = false;
				    Recorded = 0;

				    // 14/01/2016 instelling patient weergeven in record scherm
				    MyEcgFileIO.SG15 = User;

				    // AIP[2] is set to 3 before the patient form opens. After a recording, AIP[0]
				    // to AIP[5] are cleared below before the reference form or viewer runs.
				    MyEcgFileIO.AIP[2] = 3;
				    int i;
				    // Interfacing 1 starts from the patient data of the selected row, if any.
				    if (Interfacing == 1 && listView1.SelectedIndices.Count > 0)
					    {
						    int index = listView1.SelectedIndices[0];
						    EcgFileName = listView1.Items[index].SubItems[4].Text;
						    textBoxProtocol.Visible = false;
						    MyEcgFileIO.loadEcgData(EcgFileName, 0); // Load the file for use in the refform
						    PatientName = MyEcgFileIO.PatientName;
						    PatientFirstName = MyEcgFileIO.PatientFirstName;
						    PatientBirthDate = MyEcgFileIO.PatientBirthDate;
						    PatientDossier = MyEcgFileIO.PatientDossier;
						    PatientSex = MyEcgFileIO.PatientSex;
					    }
				    // A null birth date is replaced with an empty string before the patient form
				    // opens.
				    if (MyEcgFileIO.PatientBirthDate == null)
					    {
						    MyEcgFileIO.PatientBirthDate = "";
					    }
				    NameForm patient = new NameForm();
				    RecordButton.Enabled = false;
				    patient.Show();
				    while (patient.Visible)
					    {
						    Application.DoEvents();
					    }
				    RecordButton.Enabled = true;
				    // Recorded is set here in every case, so the test below depends only on
				    // whether EcgFileName names an existing file.
				    Recorded = 1;
				    if (Recorded == 1 && File.Exists(EcgFileName))
					    {
						    // 15/01/2016 Als Record gekozen wordt na welkom scherm, worden de waarden niet ingelezen
						    MyEcgFileIO.loadEcgData(EcgFileName, 0);
						    // The new row gets the five identity columns plus 13 empty ones. The
						    // viewer call at the end fills columns 5 to 10 of this row because it
						    // stays selected.
						    ListViewItem item = new ListViewItem(MyEcgFileIO.PatientName, 0); 
  						    item.SubItems.Add(MyEcgFileIO.PatientFirstName);
  						    item.SubItems.Add(MyEcgFileIO.PatientBirthDate);
  						    item.SubItems.Add(MyEcgFileIO.PatientDossier);
						    item.SubItems.Add(EcgFileName);
						    for (i = 0; i < 13; i++)
							    {
 								    item.SubItems.Add("");
							    }
  						    listView1.Items.Add(item);
						    item.Selected = true;
						    listView1.Focus();
						    // Reads back the index of the row just selected, which can differ from
						    // the last position when the list is sorted, and scrolls it into view.
						    int k = listView1.SelectedIndices[0];
						    if (k < listView1.Items.Count)
							    {
								    listView1.Items[k].Selected = true;
			  					    listView1.EnsureVisible(k);
							    }

						    // Loaded again and smoothed so that the reference form, when it is
						    // enabled, works on the filtered leads.
						    MyEcgFileIO.loadEcgData(EcgFileName, 0); // Load the file for use in the refform
						    //Smoothing alle juist gebruikte afleidingen;
						    MyEcgFilter.CentralFilterOfAll(1, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5, ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);

						    for (i = 0; i < 6; i++)
							    {
								    MyEcgFileIO.AIP[i] = 0;
							    }
						    if (ShowRefPoints == 1)
							    {
								    RefForm reference = new RefForm();
								    RefButton.Enabled = false;
								    reference.Show();
								    while (reference.Visible)
									    {
										    Application.DoEvents();
									    }
								    RefButton.Enabled = true;
							    }
						    // Passes the record event on to the viewer, which reads the row
						    // selected above.
						    ViewButton_Click(sender, e);
					    }
			    }

		    /// <summary>
		    /// Keyboard actions on the list: Delete removes the selected recording from disk and
		    /// from the list, Return opens the viewer, and F2 moves focus to the search box.
		    /// </summary>
		    private void listView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			    {
				    listView1.Focus();
				    int index = -1;
				    if (e.KeyCode == Keys.Delete)	
					    {
						    try
							    {
								    index = listView1.SelectedIndices[0];
							    }
						    catch
							    {
								    index = -1;
								    MessageBox.Show("No record to delete is selected");
								    // With no selection, the message is shown and the handler
								    // stops before any index is used.
								    return; // make it safe to return in the middle of the function
							    }
						    string erasename = listView1.Items[index].SubItems[4].Text;
						    // Only a file that still exists is offered for deletion. Only an
						    // IOException, such as a locked file, is caught and reported; the row
						    // stays in that case.
						    if (File.Exists(erasename))
							    {
								    if (MessageBox.Show(MyLanguage.str1050 + " "+ erasename + " ?", MyLanguage.str1050, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
									    {
										    try
											    {
												    File.Delete(erasename);
												    listView1.Items[index].Remove(); //Remove chosen value
											    }
										    catch (IOException ex)
											    {
												    MessageBox.Show(ex.GetType().Name + ": Not possible, file is locked.");
											    }
									    }
							    }
						    CounterTextBox.Text = listView1.Items.Count.ToString();
						    // The same index is selected again, which is now the row after the
						    // deleted one. After deleting the last of five rows, index 4 no longer
						    // exists, so index 3 is selected.
						    if (index < listView1.Items.Count)
							    {
								    listView1.Items[index].Selected = true;
							    }
						    else if (index > 0)
							    {
								    listView1.Items[index - 1].Selected = true;
							    }
					    }
				    if (e.KeyCode == Keys.Return)
					    {
						    try
							    {
								    ViewButton_Click(sender, e);
							    }
						    catch (IOException ex)
							    {
								    MessageBox.Show(ex.GetType().Name + ": Not possible, file is locked.");
							    }
					    }

				    if (e.KeyCode == Keys.F2) //F2 represents the search button
					    {
						    textBox1.Focus();
					    }
			    }

		    private void listView1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
			    {
				    // Opened after the list has finished with the click: under Mono the list keeps the
				    // mouse while the viewer runs inside this handler, and each click there reopened it.
				    BeginInvoke(new EventHandler(ViewButton_Click), sender, e);
			    }

		    /// <summary>
		    /// Installs a comparer for the clicked column. Sorting compares the texts, which is why
		    /// dates are stored as yyyy/mm/dd and intervals are zero-padded.
		    /// </summary>
		    private void ColumnClick(object o, System.Windows.Forms.ColumnClickEventArgs e)
			    {
				    // Determine if the clicked column is already the column that is 
				    // being sorted.
				    if (Ascend == 1)
					    {
						    // Set the ListViewItemSorter property to a new ListViewItemComparer 
						    // object.
						    listView1.ListViewItemSorter = new ListViewItemComparer(e.Column);
					    }
				    else
					    {
						    listView1.ListViewItemSorter = new NewListViewItemComparer(e.Column);
					    }

				    // The direction flips after each click, on any column, so two clicks on the
				    // same column give ascending order and then descending order.
				    if (Ascend == 1)
					    {
						    Ascend = 0;
					    }
				    else
					    {
						    Ascend = 1;
					    }
			    }

		    // Implements the manual sorting of items by columns.
		    class ListViewItemComparer : System.Collections.IComparer
			    {
				    /// <summary>
				    /// Column index whose subitem text is compared.
				    /// </summary>
				    private int col;

				    public ListViewItemComparer()
					    {
						    col = 0;
					    }

				    public ListViewItemComparer(int column)
					    {
						    col = column;
					    }

				    /// <summary>
				    /// Compares the two rows' texts in that column with String.Compare, which gives
				    /// ascending order.
				    /// </summary>
				    public int Compare(object x, object y)
					    {
						    string s1 = ((System.Windows.Forms.ListViewItem) x).SubItems[col].Text;
						    string s2 = ((System.Windows.Forms.ListViewItem) y).SubItems[col].Text;
						    return String.Compare(s1, s2);
					    }
			    }

		    class NewListViewItemComparer : System.Collections.IComparer
			    {
				    private int col;

				    public NewListViewItemComparer()
					    {
						    col = 0;
					    }

				    public NewListViewItemComparer(int column)
					    {
						    col = column;
					    }

				    /// <summary>
				    /// Passes the texts in reverse order, so the same comparison gives descending
				    /// order.
				    /// </summary>
				    public int Compare(object x, object y)
					    {
						    string s1 = ((System.Windows.Forms.ListViewItem) x).SubItems[col].Text;
						    string s2 = ((System.Windows.Forms.ListViewItem) y).SubItems[col].Text;
						    return String.Compare(s2, s1);
					    }
			    }

		    /// <summary>
		    /// Opens the reference form on the selected file, then recomputes PQ, QRS, QT, rate and
		    /// QTc from the stored marks and writes them into columns 6 to 9 of that row.
		    /// </summary>
		    private void RefButton_Click(object sender, System.EventArgs e)
			    {
				    ViewPainted = 0;
				    string timestring;
				    int index = listView1.SelectedIndices[0];
				    string filenaam = listView1.Items[index].SubItems[4].Text;
				    EcgFileName = filenaam; // Populate Global Value
				    textBoxProtocol.Visible = false;
				    MyEcgFileIO.loadEcgData(filenaam, 0); // load aip settings from file
				    AutoRefDone = false;
				    // A mark above 100 in AIP[3] means the file already has reference points, and
				    // the reference form is told so through AutoRefDone.
				    if (MyEcgFileIO.AIP[3] > 100)
					    {
						    AutoRefDone = true;
					    }
				    RefForm reference = new RefForm();
				    RefButton.Enabled = false;
				    reference.Show();
				    while (reference.Visible)
					    {
						    Application.DoEvents();
					    }
				    // Reloaded after the form closes, so the marks used below come from this
				    // second load.
				    MyEcgFileIO.loadEcgData(filenaam, 0);
				    RefButton.Enabled = true;
				    timestring = "0";
				    // One mark step counts as 10/3 ms. With AIP[0] = 100 and AIP[2] = 148, PQ is
				    // 48*10/3 = 160 ms. When either of the first two marks is 10 or less, the
				    // column shows "0" and PQtime keeps its earlier value.
				    if (MyEcgFileIO.AIP[0] > 10 && MyEcgFileIO.AIP[1] > 10)
					    {
						    PQtime = (MyEcgFileIO.AIP[2] - MyEcgFileIO.AIP[0]) * 10 / 3;
						    try
							    {
								    timestring = System.Convert.ToString(PQtime);
								    if (timestring.Length < 3)
									    {
										    timestring = "0" + timestring;
									    }
							    }
						    catch
							    {
								    timestring = "0";
							    }
					    }
				    listView1.Items[index].SubItems[6].Text = timestring;
				    timestring = "0";
				    // QRS runs from mark 2 to mark 3. A difference of 27 gives 90 ms, which the
				    // padding shows as "090".
				    QRStime = (MyEcgFileIO.AIP[3] - MyEcgFileIO.AIP[2]) * 10 / 3;
				    try
					    {
						    timestring = System.Convert.ToString(QRStime);
						    if (timestring.Length < 3)
							    {
								    timestring = "0" + timestring;
							    }
					    }
				    catch
					    {
						    timestring = "0";
					    }
				    listView1.Items[index].SubItems[7].Text = timestring;
				    timestring = "0";
				    // QT runs from mark 2 to mark 5.
				    QTtime = (MyEcgFileIO.AIP[5] - MyEcgFileIO.AIP[2]) * 10 / 3;
				    try
					    {
						    timestring = System.Convert.ToString(QTtime);
						    if (timestring.Length < 3)
							    {
								    timestring = "0" + timestring;
							    }
					    }
				    catch
					    {
						    timestring = "0";
					    }
				    listView1.Items[index].SubItems[8].Text = timestring;
				    timestring = "0";
				    // The rate comes from leads A1, A2 and A7 to A12. A result of 0 is replaced
				    // with 72 so that the QTc division below stays defined.
				    Frequentie = Functies.FrequentieBepalen(MyEcgFileIO.A1, MyEcgFileIO.A2, MyEcgFileIO.A7, MyEcgFileIO.A8, MyEcgFileIO.A9, MyEcgFileIO.A10, MyEcgFileIO.A11, MyEcgFileIO.A12);
				    if (Frequentie == 0)
					    {
						    Frequentie = 72;
					    }
				    double RRseconds = 60.0 / Frequentie;
				    // Bazett correction, QT divided by the square root of the RR interval in
				    // seconds. With QT 360 ms at 75 beats per minute, RR is 0.8 s and QTc is about
				    // 402.5, shown as "402".
				    QTcTime = QTtime / System.Math.Sqrt(RRseconds);
				    try
					    {
						    timestring = QTcTime.ToString("###");
						    if (timestring.Length < 3)
							    {
								    timestring = "0" + timestring;
							    }
					    }
				    catch
					    {
						    timestring = "0";
					    }
				    listView1.Items[index].SubItems[9].Text = timestring;
			    }

		    /// <summary>
		    /// Collects every listed recording whose rate, PQ and QRS lie near the selected row's
		    /// values, filters the selected file with the settings used for comparison, and opens
		    /// the comparison form without waiting for it.
		    /// </summary>
		    private void buttonComparator_Click(object sender, System.EventArgs e)
			    {
				    textBoxProtocol.Visible = false;
				    int cnt = 0;
				    int index = listView1.SelectedIndices[0];
				    string filenaam = listView1.Items[index].SubItems[4].Text;
				    cnt = 0;
				    for (cnt = 0; cnt < 999; cnt++)
					    {
						    GlobalFileStrings[cnt] = "";
					    }
				    EcgFileName = filenaam; // Populate Global Value
				    MyEcgFileIO.loadEcgData(filenaam, 0); // load aip settings from file

				    int Freq = 72;
				    int FreqMax = 97;
				    int FreqMin = 47;
				    int PQ = 160;
				    int PQSMax = 200;
				    int PQSMin = 120;
				    int QRS = 100;	// Dit zijn de waarden uit de listview1
				    int QRSSMax = 125;
				    int QRSSMin = 50;
				    // A text that does not parse sets the value to 0. The windows are open-ended
				    // and exclusive: rate 72 gives 47 to 97, PQ 160 gives 140 to 180, and QRS 100
				    // gives 80 to 120. The lower limits only move when the value is above 26, 50
				    // and 50. Otherwise they keep 47, 120 and 50, and with a rate of 20 the window
				    // 47 to 45 is empty.
				    int.TryParse(listView1.Items[index].SubItems[5].Text, out Freq);
				    FreqMax = Freq + 25;
				    if (Freq > 26)
					    {
						    FreqMin = Freq - 25;
					    }
				    int.TryParse(listView1.Items[index].SubItems[6].Text, out PQ);
				    PQSMax = PQ + 20;
				    if (PQ > 50)
					    {
						    PQSMin = PQ - 20;
					    }
				    int.TryParse(listView1.Items[index].SubItems[7].Text, out QRS);
				    QRSSMax = QRS + 20;
				    if ((QRS > 50))
					    {
						    QRSSMin = QRS - 20;
					    }

				    cnt = 0;
				    int Freq2;
				    int PQ2;
				    int QRS2;
				    // Every row is tested, the selected one included, and the paths that match are
				    // packed into GlobalFileStrings from index 0.
				    for (index = 0; index < listView1.Items.Count; index++)
					    {
						    int.TryParse(listView1.Items[index].SubItems[5].Text, out Freq2);
						    int.TryParse(listView1.Items[index].SubItems[6].Text, out PQ2);
						    int.TryParse(listView1.Items[index].SubItems[7].Text, out QRS2);
						    if (Freq2 < FreqMax && Freq2 > FreqMin && PQ2 < PQSMax && PQ2 > PQSMin && QRS2 < QRSSMax && QRS2 > QRSSMin)
							    {
								    GlobalFileStrings[cnt] = listView1.Items[index].SubItems[4].Text;
								    cnt = cnt + 1;
							    }
					    }
				    // The filter settings are swapped for the comparison and then restored, so
				    // later loads filter the normal way again.
				    int savedFilter = GlobalFilter;
				    int savedDriftFilter = GlobalDriftFilter;

				    GlobalDriftFilter = 1;
				    GlobalFilter = 2; // Turn off filtering for comparing with the PDD

				    MyEcgFilter.CentralFilterOfAll(1, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5, ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);

				    GlobalFilter = savedFilter;
				    GlobalDriftFilter = savedDriftFilter;
				    GlobalMode = 0;

				    CompForm kijken = new CompForm(0);
				    kijken.Show();
			    }

		    /// <summary>
		    /// Search-box keys. Return moves focus to the list. Up and Down move to the previous or
		    /// next row whose name, first name, birth date and ID, joined without separators and
		    /// upper-cased, contain the typed text.
		    /// </summary>
		    private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			    {
				    if (listView1.Items.Count > 0)
					    {
						    int i;
						    int index;
						    string word = textBox1.Text.ToUpper();
						    if (e.KeyCode == Keys.Return)
							    {
								    listView1.Select();
								    listView1.Focus();
							    }
						    ListViewItem item;
						    if (e.KeyCode == Keys.Up)
							    {
								    // Both directions start from the selected row, so a row must
								    // be selected.
								    index = listView1.SelectedIndices[0];
								    listView1.Items[index].Selected = true;
								    i = index - 1;
								    // The backward search stops before row 1. When nothing
								    // matches, i ends at 1 and row 1 is selected.
								    for (; i > 1; i--)
									    {

										    item = listView1.Items[i];
										    if ((item.Text.ToUpper() + item.SubItems[1].Text.ToUpper() + item.SubItems[2].Text.ToUpper() + item.SubItems[3].Text.ToUpper()).Contains(word))
											    {
												    break;
											    }
									    }
								    try
									    {
										    listView1.Items[i].Selected = true;
										    listView1.EnsureVisible(i);
									    }
								    catch
									    {
									    }
							    }
						    if (e.KeyCode == System.Windows.Forms.Keys.Down)
							    {
								    index = listView1.SelectedIndices[0];
								    listView1.Items[index].Selected = true;
								    i = index + 1;
								    // The forward search stops before the last row. With 10 rows,
								    // selection at 3 and no match, i runs from 4 to 8 and ends at
								    // 9, so the last row is selected.
								    for (; i < listView1.Items.Count - 1; i++)
									    {
										    item = listView1.Items[i];
										    if ((item.Text.ToUpper() + item.SubItems[1].Text.ToUpper() + item.SubItems[2].Text.ToUpper() + item.SubItems[3].Text.ToUpper()).Contains(word))
											    {
												    break;
											    }
									    }
								    try
									    {
										    listView1.Items[i].Selected = true;
										    listView1.EnsureVisible(i);
									    }
								    catch
									    {
									    }
							    }
					    }
			    }

		    /// <summary>
		    /// Loads the selected file, filters the twelve leads in place with drift filter 1 and
		    /// filter mode 2, restores the filter settings, and opens the vector form.
		    /// </summary>
		    private void VectoButton_Click(object sender, System.EventArgs e)
			    {
				    textBoxProtocol.Visible = false;
				    int index = listView1.SelectedIndices[0];
				    string filenaam = listView1.Items[index].SubItems[4].Text;
				    EcgFileName = filenaam; // Populate Global Value
				    MyEcgFileIO.loadEcgData(filenaam, 0); // load aip settings from file
				    int savedFilter = GlobalFilter;
				    int savedDriftFilter = GlobalDriftFilter;

				    GlobalDriftFilter = 1;
				    GlobalFilter = 2; // Turn off filtering for comparing with the PDD

				    MyEcgFilter.CentralFilterOfAll(1, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5, ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);

				    GlobalFilter = savedFilter;
				    GlobalDriftFilter = savedDriftFilter;

				    VectoForm vector = new VectoForm();
				    VectoButton.Enabled = false;
				    vector.Show();
				    while (vector.Visible)
					    {
						    Application.DoEvents();
					    }
				    VectoButton.Enabled = true;
			    }

		    private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			    {
			    }

		    /// <summary>
		    /// Prepares the first 300 samples of a lead for display: it replaces spikes, shifts the
		    /// curve so that its lowest point sits at 1, smooths it with a six-sample mean, and
		    /// writes the result back into the same array. Samples from index 300 on are not
		    /// touched.
		    /// </summary>
		    public static int[] AverageFilteren(ref int[] AA)
			    {
				    int i;
				    int minimum;
				    int filtertoggle = 1;
				    i = 0;
				    int[] A = new int[3000];
				    minimum = 65535;
				    for (i = 0; i < 300; i++)
					    {
						    A[i] = AA[i];
					    }
				    // Minimum over all 300 samples. The spike pass below only copies existing
				    // samples, so every value stays at or above it.
				    for (i = 0; i < 300; i++)
					    {
						    if (minimum > A[i])
							    {
								    minimum = A[i];
							    }
					    }
				    // From index 10 on, a jump of more than 800 from the previous sample is
				    // replaced by that previous value.
				    for (i = 10; i < 300; i++)
					    {
						    if (System.Math.Abs(A[i] - A[i - 1]) > 800)
							    {
								    A[i] = A[i - 1];
							    }
					    }
				    for (i = 0; i < 300; i++)
					    {
						    if ((A[i] - minimum) >= 0)
							    {
								    A[i] = A[i] - minimum;
							    }
						    else
							    {
								    if (i > 1)
									    {
										    A[i] = A[i - 1];
									    }
							    }
					    }
				    // Second minimum, over indices 11 to 289 only, so the edge samples do not set
				    // the baseline. It is lowered by one first, so a minimum of 5 becomes 4 and
				    // the lowest samples end at 1.
				    minimum = 60000;
				    for (i = 11; i < 290; i++)
					    {
						    if (minimum > A[i])
							    {
								    minimum = A[i];
							    }
					    }
				    if (minimum > 0)
					    {
						    minimum = minimum - 1;
					    }
				    for (i = 0; i < 300; i++)
					    {
						    if ((A[i] - minimum) > 0)
							    {
								    A[i] = A[i] - minimum;
							    }
					    }
				    if (filtertoggle == 1)
					    {
						    i = 0;
						    // Each sample becomes the integer mean of the next six. The loop moves
						    // upward, so those six are still unsmoothed when they are read. The
						    // mean truncates: 1, 2, 3, 4, 5 and 6 give 3.
						    for (; i < 294; i++)
							    {
								    A[i] = (A[i + 1] + A[i + 2] + A[i + 3] + A[i + 4] + A[i + 5] + A[i + 6]) / 6;
							    }
					    }
				    // Indices 294 to 299 have fewer than six samples after them and take the value
				    // of index 293.
				    i = 294;
				    for (; i < 300; i++)
					    {
						    A[i] = A[293];
					    }
				    for (i = 0; i < 300; i++)
					    {
						    AA[i] = A[i];
					    }
				    return AA;
			    }

  		/// <summary>
  		/// Opens the help form and disables its button until the form hides.
  		/// </summary>
  		private void HelpButton_Click(object sender, System.EventArgs e)
			    {
				    textBoxProtocol.Visible = false;
				    HelpForm help = new HelpForm();
				    HelpButton.Enabled = false;
				    help.Show();
				    while (help.Visible)
					    {
						    Application.DoEvents();
					    }
				    HelpButton.Enabled = true;
			    }

		    /// <summary>
		    /// Same preparation as printing: it loads the selected file and smooths the twelve
		    /// leads and lead 14 in place before the PDF form opens.
		    /// </summary>
		    private void PDFButton_Click(object sender, System.EventArgs e)
			    {
				    // Zorg dat de dinges wordt ingeladen EcgFileName
				    int index = listView1.SelectedIndices[0];
				    EcgFileName = listView1.Items[index].SubItems[4].Text;
				    textBoxProtocol.Visible = false;
				    MyEcgFileIO.loadEcgData(EcgFileName, 0); // Load the file for use in the PDFform
				    //Smoothing alle juist gebruikte afleidingen;
				    MyEcgFilter.CentralFilterOfAll(1, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5, ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);
				    MyEcgFilter.CentralFilter(ref MyEcgFileIO.A14, 0, 3000, Gelijkmaker, 14);
				    PDFForm PDF = new PDFForm();
				    PDFButton.Enabled = false;
				    PDF.Show();
				    while (PDF.Visible)
					    {
						    Application.DoEvents();
					    }
				    PDFButton.Enabled = true;
			    }

		    /// <summary>
		    /// Right-click menu of the list. It offers record, reference, quick view, view, print,
		    /// PDF, image, setup and delete, each routed to the same handler as its button.
		    /// </summary>
		    private void listView1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
			    {
				    if (e.Button == System.Windows.Forms.MouseButtons.Right)
					    {
						    ContextMenuStrip m = new ContextMenuStrip();
						    Image image = Ecg.Properties.Resources.Record;
						    m.Items.Add(MyLanguage.str1020, image, this.RecordButton_Click);
						    image = Ecg.Properties.Resources.Ref1;
						    m.Items.Add(MyLanguage.str1410, image, this.RefButton_Click);
						    image = Ecg.Properties.Resources.Text;
						    m.Items.Add(MyLanguage.str1731, image, this.QuickViewButton_Click);
						    image = Ecg.Properties.Resources.SmallEye;
						    m.Items.Add(MyLanguage.str1030, image, this.ViewButton_Click);
						    image = Ecg.Properties.Resources.Print;
						    m.Items.Add(MyLanguage.str1040, image, this.PrintButton_Click);
						    image = Ecg.Properties.Resources.Pdf;
						    m.Items.Add("PDF", image, this.PDFButton_Click);
						    image = Ecg.Properties.Resources.Rose1;
						    m.Items.Add("Image", image, this.ImageButton_Click);
						    image = Ecg.Properties.Resources.Key;
						    m.Items.Add(MyLanguage.str1170, image, this.SetupButton_Click);
						    image = Ecg.Properties.Resources.Cancel;
						    m.Items.Add(MyLanguage.str1050, image, this.CtxDelete);
						    // The click position is relative to the list, but the menu is shown
						    // relative to the form, so it is shifted down by the list's top minus
						    // 50 px.
						    m.Show(this, new System.Drawing.Point(e.X, e.Y + listView1.Top-50));
					    }
			    }

		    /// <summary>
		    /// Menu variant of the Delete key. It removes the file and its row after confirmation,
		    /// but it does not select another row or update the counter.
		    /// </summary>
		    private void CtxDelete(object sender, EventArgs e)
			    {
				    textBoxProtocol.Visible = false;
				    int index = listView1.SelectedIndices[0];
				    string deletename = listView1.Items[index].SubItems[4].Text;
				    if (File.Exists(deletename))
					    {
						    if (MessageBox.Show(MyLanguage.str1050 + " " + deletename + " ?", MyLanguage.str1050, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
							    {
								    try
									    {
										    File.Delete(deletename);
										    listView1.Items[index].Remove(); //Remove chosen value
									    }
								    catch (IOException ex)
									    {
										    MessageBox.Show(ex.GetType().Name + ": Not possible, the file is locked.");
									    }
							    }
					    }
			    }

		    /// <summary>
		    /// Incremental search: selects the first row whose name, first name, birth date and ID,
		    /// joined with spaces and upper-cased, contain the typed text. When nothing matches, or
		    /// the box is empty, row 0 is selected.
		    /// </summary>
		    private void textBox1_TextChanged(object sender, System.EventArgs e)
			    {
				    int index = 0;
				    if (listView1.Items.Count > 0)
					    {
						    foreach (ListViewItem r in listView1.Items)
							    {
								    if ((r.Text.ToUpper() + " " + r.SubItems[1].Text.ToUpper() + " " + r.SubItems[2].Text.ToUpper() + " " + r.SubItems[3].Text.ToUpper()).Contains(textBox1.Text.ToUpper()))
									    {
										    index = r.Index;
										    break;
									    }
							    }
						    listView1.Items[index].Selected = true;
						    listView1.EnsureVisible(index);
					    }
			    }

		    //NIEUW
		    private void QuickViewButton_Click(object sender, System.EventArgs e)
			    {
				    // Toggles a small box next to the selected row that shows the protocol texts
				    // stored in the file. The box is 340 px wide at the right edge. It is placed
				    // 20 px per row below the list's top, counting from 0 again every 30 rows, so
				    // row 45 puts it 300 px down.
				    textBoxProtocol.Left = Width-340;
				    if (listView1.SelectedIndices[0] < 30)
					    {
						    textBoxProtocol.Top = listView1.Top+20*listView1.SelectedIndices[0];
					    }
				    else
					    {
						    textBoxProtocol.Top = listView1.Top+20*((listView1.SelectedIndices[0]) % 30);
					    }
				    textBoxProtocol.Width = 340;
				    textBoxProtocol.Height = 220;
				    if (!textBoxProtocol.Visible)
					    {
						    int index = listView1.SelectedIndices[0];
						    EcgFileName = listView1.Items[index].SubItems[4].Text;
						    MyEcgFileIO.loadEcgData(EcgFileName, 0);
						    textBoxProtocol.Visible = true;
						    textBoxProtocol.Clear();
						    // Only the six texts for the current language are shown, skipping
						    // empty ones and ones containing "temp". The check for "temp" is
						    // case-sensitive.
						    if(TAAL == 1)
								{
									if(MyEcgFileIO.SG9.Length > 0 && !MyEcgFileIO.SG9.Contains("temp")){textBoxProtocol.AppendText(MyEcgFileIO.SG9 + "\r\n");}
									if(MyEcgFileIO.SG10.Length > 0 && !MyEcgFileIO.SG10.Contains("temp")){textBoxProtocol.AppendText(MyEcgFileIO.SG10 + "\r\n");}
									if(MyEcgFileIO.SG11.Length > 0 && !MyEcgFileIO.SG11.Contains("temp")){textBoxProtocol.AppendText(MyEcgFileIO.SG11 + "\r\n");}
									if(MyEcgFileIO.SG12.Length > 0 && !MyEcgFileIO.SG12.Contains("temp")){textBoxProtocol.AppendText(MyEcgFileIO.SG12 + "\r\n");}
									if(MyEcgFileIO.SG13.Length > 0 && !MyEcgFileIO.SG13.Contains("temp")){textBoxProtocol.AppendText(MyEcgFileIO.SG13 + "\r\n");}
									if(MyEcgFileIO.SG14.Length > 0 && !MyEcgFileIO.SG14.Contains("temp")){textBoxProtocol.AppendText(MyEcgFileIO.SG14 + "\r\n");}
								}
							if(TAAL == 2)
								{
                                    if (MyEcgFileIO.DG9.Length > 0 && !MyEcgFileIO.DG9.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.DG9 + "\r\n"); }
                                    if (MyEcgFileIO.DG10.Length > 0 && !MyEcgFileIO.DG10.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.DG10 + "\r\n"); }
                                    if (MyEcgFileIO.DG11.Length > 0 && !MyEcgFileIO.DG11.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.DG11 + "\r\n"); }
                                    if (MyEcgFileIO.DG12.Length > 0 && !MyEcgFileIO.DG12.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.DG12 + "\r\n"); }
                                    if (MyEcgFileIO.DG13.Length > 0 && !MyEcgFileIO.DG13.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.DG13 + "\r\n"); }
                                    if (MyEcgFileIO.DG14.Length > 0 && !MyEcgFileIO.DG14.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.DG14 + "\r\n"); }
								}
							if(TAAL == 3)
								{
                                    if (MyEcgFileIO.EG9.Length > 0 && !MyEcgFileIO.EG9.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.EG9 + "\r\n"); }
                                    if (MyEcgFileIO.EG10.Length > 0 && !MyEcgFileIO.EG10.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.EG10 + "\r\n"); }
                                    if (MyEcgFileIO.EG11.Length > 0 && !MyEcgFileIO.EG11.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.EG11 + "\r\n"); }
                                    if (MyEcgFileIO.EG12.Length > 0 && !MyEcgFileIO.EG12.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.EG12 + "\r\n"); }
                                    if (MyEcgFileIO.EG13.Length > 0 && !MyEcgFileIO.EG13.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.EG13 + "\r\n"); }
                                    if (MyEcgFileIO.EG14.Length > 0 && !MyEcgFileIO.EG14.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.EG14 + "\r\n"); }
								}
							if(TAAL == 4)
								{
                                    if (MyEcgFileIO.FG9.Length > 0 && !MyEcgFileIO.FG9.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.FG9 + "\r\n"); }
                                    if (MyEcgFileIO.FG10.Length > 0 && !MyEcgFileIO.FG10.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.FG10 + "\r\n"); }
                                    if (MyEcgFileIO.FG11.Length > 0 && !MyEcgFileIO.FG11.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.FG11 + "\r\n"); }
                                    if (MyEcgFileIO.FG12.Length > 0 && !MyEcgFileIO.FG12.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.FG12 + "\r\n"); }
                                    if (MyEcgFileIO.FG13.Length > 0 && !MyEcgFileIO.FG13.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.FG13 + "\r\n"); }
                                    if (MyEcgFileIO.FG14.Length > 0 && !MyEcgFileIO.FG14.Contains("temp")) { textBoxProtocol.AppendText(MyEcgFileIO.FG14 + "\r\n"); }
								}
							if(TAAL == 5)
								{
									if(MyEcgFileIO.ESG9.Length > 0 && !MyEcgFileIO.ESG9.Contains("temp")){textBoxProtocol.AppendText(MyEcgFileIO.ESG9 + "\r\n");}
									if(MyEcgFileIO.ESG10.Length > 0 && !MyEcgFileIO.ESG10.Contains("temp")){textBoxProtocol.AppendText(MyEcgFileIO.ESG10 + "\r\n");}
									if(MyEcgFileIO.ESG11.Length > 0 && !MyEcgFileIO.ESG11.Contains("temp")){textBoxProtocol.AppendText(MyEcgFileIO.ESG11 + "\r\n");}
									if(MyEcgFileIO.ESG12.Length > 0 && !MyEcgFileIO.ESG12.Contains("temp")){textBoxProtocol.AppendText(MyEcgFileIO.ESG12 + "\r\n");}
									if(MyEcgFileIO.ESG13.Length > 0 && !MyEcgFileIO.ESG13.Contains("temp")){textBoxProtocol.AppendText(MyEcgFileIO.ESG13 + "\r\n");}
									if(MyEcgFileIO.ESG14.Length > 0 && !MyEcgFileIO.ESG14.Contains("temp")){textBoxProtocol.AppendText(MyEcgFileIO.ESG14 + "\r\n");}
								}
					    }
				    else
					    {
						    // A second call on a visible box only hides it. Selecting another row
						    // also hides it.
						    textBoxProtocol.Visible = false;
					    }
			    }

		    /// <summary>
		    /// Rebuilds listView1. This also runs when the form is first shown, when the library
		    /// tab changes, and after setup or the viewer. Unchecked, the list shows every .F12
		    /// file in WorkDir with the interval texts stored in it. Checked, it shows the library
		    /// index in C:\Ecgbibnew, filtered by tab.
		    /// </summary>
		    private void BibCheckBox_CheckedChanged(object sender, System.EventArgs e)
			    {
				    // Both the Shown event of the form and the tab strip's SelectedIndexChanged
				    // event are routed here as well as the checkbox.
				    int i;
				    int filenr = 0;
				    tabControl1.Visible = false;
				    string timestring;
				    Color kleur = Functies.kleur(IconColor);
				    RecordButton.BackColor = kleur;
				    RefButton.BackColor = kleur;
				    ViewButton.BackColor = kleur;
				    PrintButton.BackColor = kleur;
				    PDFButton.BackColor = kleur;
				    ImageButton.BackColor = kleur;
				    SetupButton.BackColor = kleur;
				    HelpButton.BackColor = kleur;
				    VectoButton.BackColor = kleur;
				    QuitButton.BackColor = kleur;
					ExtraButton.BackColor = kleur;
				    BackColor = Functies.kleur(FondColor);
				    // On the first library tab the current row is remembered before the list is
				    // cleared, for restoring later.
				    if (BibCheckBox.Checked)
					    {
						    tabControl1.Visible = true; 
						    if (tabControl1.SelectedIndex == 0)
							    {
								    try
									    {
										    PositionIndex = listView1.SelectedIndices[0];
									    }
								    catch
									    {
										    PositionIndex = -1;
									    }
							    }
					    }
				    listBox1.Items.Clear();
				    listView1.Items.Clear();
				    filenr = 0;
				    NewFormat = 0;
                    // The protocol is loaded on each rebuild until a setup or Fourier session has
                    // set BibNumber.
                    if(BibNumber == 0)
                        {
                           LoadEcgProtocolButton_Click(sender, e);
                        }

				    if (!BibCheckBox.Checked)
					    {
						    // GetFiles matches the extension on Windows without regard to case. A
						    // path that contains ".f12" is upper-cased as a whole; the same file
						    // still opens on a file system that ignores case.
						    foreach (String fileName in Directory.GetFiles(WorkDir, "*.F12"))
							    {
								    FileInfo fl = new FileInfo(fileName);
								    string objectfile;
								    objectfile = fileName;
								    if (objectfile.Contains(".f12"))
									    {
										    objectfile = objectfile.ToUpper();
									    }
								    listBox1.Items.Add(objectfile);
							    }
					    }

				    if (BibCheckBox.Checked)
					    {
						    // When the index file is missing it is first built from the library
						    // folder, so the read that follows finds it.
						    if (System.IO.File.Exists("C:\\Ecgbibnew\\BibData.txt"))
							    {
								    	ReadBibData(sender, e);
							    } 
						    if(!System.IO.File.Exists("C:\\Ecgbibnew\\BibData.txt"))
						    	{
								    	BuildBibData(sender, e);
								    	ReadBibData(sender, e);
						    	}
					    }
				    else
					    {
						    // Every file in the work folder is loaded once to read its patient
						    // fields and stored interval texts. The birth date is normalised the
						    // same way as in ViewButton_Click.
						    for (i = 0; i < listBox1.Items.Count; i++)
							    {
								    EcgFileName = listBox1.Items[i].ToString();
								    MyEcgFileIO.loadEcgData(EcgFileName, 0);
								    // geboortedatum dd/mm/yyyy of yyyy/mm/dd
								    timestring = MyEcgFileIO.PatientBirthDate;
								    string birthyear = "";
								    string birthmonth = "";
								    string birthday = "";
								    if (timestring.Contains("/"))
									    {
										    int p = timestring.IndexOf("/");
										    birthday = timestring.Substring(0, p);
										    int q = timestring.IndexOf("/", p + 1);
										    if (q < 0) { q = p; }
										    if (q - (p + 1) > 0)
											    {
												    birthmonth = timestring.Substring(p + 1, q - (p + 1));
											    }
										    else
											    {
												    birthmonth = "01";
											    }
										    birthyear = timestring.Substring(q + 1);
									    }
								    if (birthday.Trim().Length == 1)
									    {
										    birthday = "0" + birthday.Trim();
									    }
								    if (birthmonth.Trim().Length == 1)
									    {
										    birthmonth = "0" + birthmonth.Trim();
									    }
								    if (birthyear.Trim().Length == 1)
									    {
										    birthyear = "0" + birthyear.Trim();
									    }
								    MyEcgFileIO.PatientBirthDate = ""; // set to empty and fill with yyyy/mm/dd
								    if (birthday.Length == 2) // dd/mm/yyyy:
									    {
										    MyEcgFileIO.PatientBirthDate = birthyear.Trim() + "/" + birthmonth.Trim() + "/" + birthday.Trim();
									    }
								    if (birthyear.Length == 2) // yyyy/mm/dd
									    {
										    MyEcgFileIO.PatientBirthDate = birthday.Trim() + "/" + birthmonth.Trim() + "/" + birthyear.Trim();
									    }
								    // Einde Patient Geboortedatum
								    filenr++;
								    ListViewItem item = new ListViewItem(MyEcgFileIO.PatientName, 0);
								    item.Checked = true;
								    item.SubItems.Add(MyEcgFileIO.PatientFirstName);
								    item.SubItems.Add(MyEcgFileIO.PatientBirthDate);
								    item.SubItems.Add(MyEcgFileIO.PatientDossier);
								    item.SubItems.Add(listBox1.Items[i].ToString());
								    // The interval columns get the texts that loadEcgData has
								    // just read from this file into StSSS1..5, as the viewer
								    // stored them.
								    item.SubItems.Add(StSSS1);
								    item.SubItems.Add(StSSS2);
								    item.SubItems.Add(StSSS3);
								    item.SubItems.Add(StSSS4);
								    item.SubItems.Add(StSSS5);
								    // Same size-based record length as in ViewButton_Click: blocks
								    // of 5550 bytes, 9, 11 and 12 counted as 10, rounded down to
								    // tens, and padded to five characters.
								    System.IO.FileInfo fl = new System.IO.FileInfo(EcgFileName);
								    long ecgRecordLength = 0;
								    ecgRecordLength = fl.Length / 5550;                 // detects 10 second file, there are 1000 extra bytes, 3000 left over
								    if (ecgRecordLength == 12)
									    {
										    ecgRecordLength = 10;
									    }
								    if (ecgRecordLength == 11)
									    {
										    ecgRecordLength = 10;
									    }
								    if (ecgRecordLength == 9)               // detects 10 second file, there are left over bytes because of autodir volgend nr, 
									    {
										    ecgRecordLength = 10;
									    }
								    ecgRecordLength = (ecgRecordLength / 10) * 10;
								    string seclen = ecgRecordLength.ToString();
								    if (seclen.Length < 3)
									    {
										    seclen = "0" + seclen;
									    }
								    if (seclen.Length < 4)
									    {
										    seclen = "0" + seclen;
									    }
								    if (seclen.Length < 5)
									    {
										    seclen = "0" + seclen;
									    }
								    item.SubItems.Add(seclen);
								    listView1.Items.Add(item);
							    }
					    }
				    if (!BibCheckBox.Checked)
					    {
						    // In library mode ReadBibData sets the counter itself, because filenr
						    // only counts work-folder files.
						    CounterTextBox.Text = filenr.ToString();
					    }

				    listView1.Focus();
				    if (listView1.Items.Count == 1)
					    {
						    listView1.Items[0].Selected = true;
					    }
				    if (Interfacing == 2)
					    {
						    try
							    {
								    // Element 0 of the argument array is the program itself, so
								    // arguments 1 to 5 give name, first name, birth date, ID and
								    // sex. Each missing argument is replaced by a fixed default.
								    MyEcgFileIO.PatientName = Environment.GetCommandLineArgs()[1].ToString();
							    }
						    catch
							    {
								    MyEcgFileIO.PatientName = "AA";
							    }
						    try
							    {
								    MyEcgFileIO.PatientFirstName = Environment.GetCommandLineArgs()[2].ToString();
							    }
						    catch
							    {
								    MyEcgFileIO.PatientFirstName = "BB";
							    }
						    try
							    {
								    MyEcgFileIO.PatientBirthDate = Environment.GetCommandLineArgs()[3].ToString();
							    }	
						    catch
							    {
								    MyEcgFileIO.PatientBirthDate = "01/01/2010";
							    }
						    try
							    {
								    MyEcgFileIO.PatientDossier = Environment.GetCommandLineArgs()[4].ToString();
							    }	
						    catch
							    {
								    MyEcgFileIO.PatientDossier = "01/01/1980";
							    }
						    try
							    {
								    MyEcgFileIO.PatientSex = Environment.GetCommandLineArgs()[5].ToString();
							    }
						    catch
							    {
								    MyEcgFileIO.PatientSex = "M";
							    }
					    }

				    if (Interfacing == 3) // push in module
					    {
						    MyEcgFileIO.PatientName = "";
						    MyEcgFileIO.PatientFirstName = "";
						    MyEcgFileIO.PatientBirthDate = "";
						    MyEcgFileIO.PatientDossier = "";
						    // ident.xml is the default. The first XML file in InstallationDir
						    // whose name contains the marker text replaces it; this test is
						    // case-sensitive, unlike the one used when quitting.
						    string StringFoundFilename = InstallationDir + "\\ident.xml";
						    bool inPatient = false;
						    DirectoryInfo d = new DirectoryInfo(InstallationDir);
						    FileInfo[] Files = d.GetFiles("*.xml");
						    foreach (FileInfo file in Files)
							    {
								    if (file.Name.Contains("careconnect"))
									    {
										    StringFoundFilename = InstallationDir + "\\" + file.Name;
										    break;
									    }
							    }

						    if (System.IO.File.Exists(StringFoundFilename))
							    {
								    StreamReader re = new StreamReader(StringFoundFilename);
								    string input = re.ReadLine();
								    // The file is read line by line, not parsed as XML, so each
								    // field must open and close on one line without attributes.
								    // inPatient is true from a line containing Patient up to a
								    // line containing </Patient>. A line holding </Patient> sets
								    // the flag and then clears it again.
								    while (input != null)
									    {
										    if (input.Contains("Patient"))
											    {
												    inPatient = true;
											    }
  										    if (input.Contains("</Patient>"))
  											    {
  												    inPatient = false;
  											    }
										    // The tags are cut at fixed offsets. For
										    // "<FirstName>Abc</FirstName>", length 26, the start
										    // is 11 and the length 26 - 12 - 11 = 3, giving "Abc".
										    // Leading spaces are trimmed first, so indentation
										    // does not shift the offsets.
										    if (input.Contains("FirstName"))
											    {
												    if (inPatient)
													    {
														    input = input.Trim();
														    int  linelen = input.Length;
														    linelen = linelen-12;
														    MyEcgFileIO.PatientFirstName = input.Substring(11, Math.Max(0, linelen-11));
													    }
											    }
										    // "<LastName>" has 10 characters and "</LastName>" has
										    // 11, so the value length is the line length minus 21.
										    if (input.Contains("LastName"))
											    {
												    if (inPatient)
													    {
														    input = input.Trim();
														    int linelen = input.Length;
														    linelen = linelen-11;
														    MyEcgFileIO.PatientName = input.Substring(10, Math.Max(0, linelen-10));
													    }
											    }
										    // The start is 13 and the value length is the line
										    // length minus 27, the lengths of "<DateOfBirth>" and
										    // "</DateOfBirth>".
										    if (input.Contains("DateOfBirth"))
											    {
												    if (inPatient)
													    {
														    input = input.Trim();
														    int linelen = input.Length;
														    linelen = linelen-13;
														    MyEcgFileIO.PatientBirthDate = input.Substring(13, Math.Max(0, linelen-14));
													    }
											    }
 										    // Any line with "Sex" inside the patient block sets
 										    // "V", unless the line contains ">M", which gives "M".
 										    if (input.Contains("Sex"))
  											    {
  												    if (inPatient)
  													    {
  														    MyEcgFileIO.PatientSex = "V";
  														    if (input.Contains(">M"))
  														    	{
  															    	MyEcgFileIO.PatientSex = "M";
  														    	}
													    	}
											    }

										    input = re.ReadLine();
 									    }
								    re.Close();
							    }
					    }


				    if (Interfacing == 4) // push in module
					    {

						    // The first four lines are name, first name, birth date and ID. When
						    // the file has fewer lines, the remaining fields keep the values of
						    // the file loaded last.
						    if (System.IO.File.Exists(InstallationDir + "\\Data.txt"))
							    {
						    	using (StreamReader sr = new StreamReader(InstallationDir + "\\Data.txt"))
								    {
									    if (!sr.EndOfStream)
										    {
											    MyEcgFileIO.PatientName = sr.ReadLine();
										    }
									    if (!sr.EndOfStream)
										    {
											    MyEcgFileIO.PatientFirstName = sr.ReadLine();
										    }
									    if (!sr.EndOfStream)
										    {
											    MyEcgFileIO.PatientBirthDate = sr.ReadLine();
										    }
									    if (!sr.EndOfStream)
										    {
											    MyEcgFileIO.PatientDossier = sr.ReadLine();
										    }
									    sr.Close();
								    }
							    }
						    else
							    {
								    MessageBox.Show(InstallationDir + "\\Data.txt not found");
							    }
					    }

				    // filenr is only counted in work-folder mode, so this preselection runs only
				    // there. ListViewItem.ToString includes the row's text, which is searched for
				    // the patient name.
				    if (Interfacing > 1 && filenr > 0)
					    {
						    for (i = 0; i < listView1.Items.Count; i++)
							    {
								    // Row 0 is selected on each pass as a fallback. With
								    // MultiSelect off, a later match replaces it. The first pass
								    // needs both name and first name to match; if it ends with no
								    // match, the second pass matches the name alone. An empty name
								    // matches the first row.
								    listView1.Items[0].Selected = true;
								    if (listView1.Items[i].ToString().ToUpper().Contains(MyEcgFileIO.PatientName.ToUpper()) && listView1.Items[i].SubItems[1].Text.ToUpper().Contains(MyEcgFileIO.PatientFirstName.ToUpper()))
									    {
										    listView1.Items[i].Selected = true;
										    break;
									    }
							    }
						    if (i == listView1.Items.Count)
							    {
								    for (i = 0; i < listView1.Items.Count; i++)
									    {
										    listView1.Items[0].Selected = true;
										    if (listView1.Items[i].ToString().ToUpper().Contains(MyEcgFileIO.PatientName.ToUpper()))
											    {
												    listView1.Items[i].Selected = true;
												    break;
											    }
									    }
							    }
						    listView1.Select();
						    listView1.EnsureVisible(listView1.SelectedIndices[0]);
					    }
				    if (filenr > 1 && Interfacing == 1)
					    {
						    listView1.Select();
						    listView1.Items[0].Selected = true;
					    }
				    // With interfacing mode 1 the remembered row is selected. When that index is
				    // out of range, including -1, row 0 is used.
				    if (Interfacing == 1 && filenr > 0 && !BibCheckBox.Checked)
					    {
						    try
							    {
								    listView1.Items[PositionIndex].Selected = true;
							    }
						    catch
							    {
								    listView1.Items[0].Selected = true;
							    }
					    }

				    // When the program was started with an .F12 path, the first row whose path
				    // contains argument 1 is selected.
				    if (Environment.CommandLine.Contains(".F12"))
					    {

						    for (i = 0; i < listView1.Items.Count; i++)
							    {
								    if (listView1.Items[i].SubItems[4].Text.ToString().Contains(Environment.GetCommandLineArgs()[1].ToString()))
									    {
										    listView1.Items[i].Selected = true;
										    break;
									    }
							    }
					    }


				    toolTip1.SetToolTip(RecordButton, MyLanguage.str1120);
				    toolTip1.SetToolTip(RefButton, MyLanguage.str1410);
				    toolTip1.SetToolTip(ViewButton, MyLanguage.str1899);
				    toolTip1.SetToolTip(PrintButton, MyLanguage.str1895);
				    toolTip1.SetToolTip(PDFButton, "PDF");
				    toolTip1.SetToolTip(SetupButton, MyLanguage.str1898);
				    toolTip1.SetToolTip(HelpButton, MyLanguage.str1220);
				    toolTip1.SetToolTip(VectoButton, MyLanguage.str1897);
				    toolTip1.SetToolTip(QuitButton, MyLanguage.str1070);
				    toolTip1.SetToolTip(textBox1, MyLanguage.str1893);
				    toolTip1.SetToolTip(BibCheckBox, MyLanguage.str1894);
				    RefButton.Enabled = true;
				    ViewButton.Enabled = true;
				    PrintButton.Enabled = true;
				    PDFButton.Enabled = true;
				    ImageButton.Enabled = true;
				    VectoButton.Enabled = true;
					ExtraButton.Enabled = true;
			    }

        /// <summary>
        /// Creates the library index C:\Ecgbibnew\BibData.txt. Each .F12 file in that folder gets
        /// twelve lines, in the order ReadBibData reads them: a header with category tags, name,
        /// first name, birth date, ID, path, five interval texts and "10".
        /// </summary>
        private void BuildBibData(object sender, System.EventArgs e)
			    {
				    int i;
				    string timestring;
				    // listBox1 is empty on this path, because the caller only fills it from the
				    // work folder when the library box is unchecked.
				    foreach (String fileName in Directory.GetFiles("C:\\Ecgbibnew", "*.F12"))
					    {
						    listBox1.Items.Add(fileName);
					    }

				    using (StreamWriter re = new StreamWriter("C:\\Ecgbibnew\\BibData.txt"))
					    {
						    try
							    {
								    for (i = 0; i < listBox1.Items.Count; i++)
									    {
										    string filename = listBox1.Items[i].ToString();
										    MyEcgFileIO.loadEcgData(filename, 0);
										    // geboortedatum dd/mm/yyyy of yyyy/mm/dd
										    timestring = MyEcgFileIO.PatientBirthDate;
										    string birthyear = "";
										    string birthmonth = "";
										    string birthday = "";
										    if (timestring.Contains("/"))
											    {
												    int p = timestring.IndexOf("/");
												    birthday = timestring.Substring(0, p);
												    int q = timestring.IndexOf("/", p + 1);
												    if (q < 0) { q = p; }
												    if (q - (p + 1) > 0)
													    {
														    birthmonth = timestring.Substring(p + 1, q - (p + 1));
													    }
												    else
													    {
														    birthmonth = "01";
													    }
												    birthyear = timestring.Substring(q + 1);
											    }
										    if (birthday.Trim().Length == 1)
											    {
												    birthday = "0" + birthday.Trim();
											    }
										    if (birthmonth.Trim().Length == 1)
											    {
												    birthmonth = "0" + birthmonth.Trim();
											    }
										    if (birthyear.Trim().Length == 1)
											    {
												    birthyear = "0" + birthyear.Trim();
											    }
										    MyEcgFileIO.PatientBirthDate = ""; // set to empty and fill with yyyy/mm/dd
										    if (birthday.Length == 2) // dd/mm/yyyy:
											    {
												    MyEcgFileIO.PatientBirthDate = birthyear.Trim() + "/" + birthmonth.Trim() + "/" + birthday.Trim();
											    }
										    if (birthyear.Length == 2) // yyyy/mm/dd
											    {
												    MyEcgFileIO.PatientBirthDate = birthday.Trim() + "/" + birthmonth.Trim() + "/" + birthyear.Trim();
											    }
										    // Einde MyEcgFileIO.Patient Geboortedatum
										GlobalAttribuutString = GlobalAttribuutString.Trim();
										string attribuutstring = GlobalAttribuutString;
										// The header must contain "Header", which ReadBibData uses
										// to find the start of each record. The tab filter checks
										// the tags appended here.
										timestring = "Ecg Header F12 Version 6.4 AndroidSet5.2";
										
										    if (attribuutstring.Contains("infarct"))
											    {
												    timestring = timestring+" infarct";
											    }
										    if (attribuutstring.Contains("hhh"))
											    {
												    timestring = timestring+" hhh";
											    }
										    if (attribuutstring.Contains("bbb"))
											    {
												    timestring = timestring+" bbb";
											    }
										    if (attribuutstring.Contains("wpw"))
											    {
											    timestring = timestring+" wpw";
											    }
										    if (attribuutstring.Contains("rrr"))
											    {
											    timestring = timestring+" rrr";
											    }
										    if (attribuutstring.Contains("varia"))
											    {
											    timestring = timestring+" varia";
											    }
										    if (attribuutstring.Contains("inferior"))
											    {
											    timestring = timestring+" inferior";
											    }
										    if (attribuutstring.Contains("anterior"))
											    {
											    timestring = timestring+" anterior";
											    }
										    if (attribuutstring.Contains("posterior"))
											    {
											    timestring = timestring+" posterior";
											    }
											if (attribuutstring.Contains("LAHB"))
												{
												    timestring = timestring+" LAHB";
												}
											if (attribuutstring.Contains("LVH"))
												{
												    timestring = timestring+" LVH";
												}
											// The test looks for text anywhere in the string, so
											// an attribute "LAHB" appends both " LAHB" and " LAH".
											if (attribuutstring.Contains("LAH"))
												{
												    timestring = timestring+" LAH";
												}
											if (attribuutstring.Contains("RVH"))
												{
												    timestring = timestring+" RVH";
												}
											if (attribuutstring.Contains("RAH"))
												{
												    timestring = timestring+" RAH";
												}
											if (attribuutstring.Contains("RBBB"))
												{
												    timestring = timestring+" RBBB";
												}
										
										    re.WriteLine(timestring);
										    re.WriteLine(MyEcgFileIO.PatientName);
										    re.WriteLine(MyEcgFileIO.PatientFirstName);
										    re.WriteLine(MyEcgFileIO.PatientBirthDate);
										    re.WriteLine(MyEcgFileIO.PatientDossier);
										    // Paths come from Directory.GetFiles on the C: drive,
										    // so they begin with "C:\", which ReadBibData checks.
										    re.WriteLine(listBox1.Items[i].ToString());
										    re.WriteLine(StSSS1);
										    re.WriteLine(StSSS2);
										    re.WriteLine(StSSS3);
										    re.WriteLine(StSSS4);
										    re.WriteLine(StSSS5);
										    re.WriteLine("10");
									    }
								    re.Close();
							    }
						    finally
							    {
								    if (re != null) 
									    {
										    re.Dispose();
									    }
							    }
					    }
			    }

			/// <summary>
			/// Reads the index record by record, skips records whose header lacks the current tab's
			/// tag, translates known name codes for the current language, and adds one row per
			/// record.
			/// </summary>
			private void ReadBibData(object sender, System.EventArgs e)
				{
									    
				    int filenr = 0;
				    string line = "";
				    // These locals hide the static StSSS fields, so reading the index leaves the
				    // static values of the file loaded last unchanged.
				    string StSSS1 = "70";
				    string StSSS2 = "160";
				    string StSSS3 = "100";
				    string StSSS4 = "300";
				    string StSSS5 = "330";
				    string path = "";
				    bool testloop = false;
				    using (StreamReader sr = new StreamReader("C:\\Ecgbibnew\\BibData.txt"))
					    {
						    while (testloop == false)
							    {
								    try
									    {
										    line = sr.ReadLine();
									    }
								    catch
									    {
										    continue;
									    }
								    if (line == null)
									    {
										    break;
									    }
								    // Lines are skipped until one contains "Header". The five
								    // lines after it are name, first name, birth date, ID and
								    // path.
								    if (line.Contains("Header"))
									    {
										    MyEcgFileIO.PatientName = sr.ReadLine();
										    MyEcgFileIO.PatientFirstName = sr.ReadLine();
										    MyEcgFileIO.PatientBirthDate = sr.ReadLine();
										    MyEcgFileIO.PatientDossier = sr.ReadLine();
										    path = sr.ReadLine();
										    // A path without "C:\" means the record was not read
										    // in step. Its remaining lines are then scanned as
										    // ordinary lines until the next header is found.
										    if (path.Contains("C:\\")) // Controle of correcte data is gelezen
											    {
												    StSSS1 = sr.ReadLine();
												    StSSS2 = sr.ReadLine();
												    StSSS3 = sr.ReadLine();
												    StSSS4 = sr.ReadLine();
												    StSSS5 = sr.ReadLine();
												    sr.ReadLine();
												    if (BibCheckBox.Checked)
													    {
														    // Tabs 1 to 6 need the tags infarct, hhh, bbb, wpw,
														    // rrr and varia in the header. Tab 0 shows every
														    // record.
														    if ((tabControl1.SelectedIndex == 1 && !line.Contains("infarct")) || (tabControl1.SelectedIndex == 2 && !line.Contains("hhh")) || (tabControl1.SelectedIndex == 3 && !line.Contains("bbb")) || (tabControl1.SelectedIndex == 4 && !line.Contains("wpw")) || (tabControl1.SelectedIndex == 5 && !line.Contains("rrr")) || (tabControl1.SelectedIndex == 6 && !line.Contains("varia")))
															    {
																    continue;
															    }
														    // The codes are replaced in the order written. LAHB
														    // is tested before LAH; after the replacement the
														    // field holds the full text, which no longer
														    // contains the shorter code, so it is not replaced a
														    // second time.
														    if (TAAL == 1)
															    {
																    if (MyEcgFileIO.PatientName.Contains("VKF")) { MyEcgFileIO.PatientName = "Voorkamerfibrillatie"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("VKF")) { MyEcgFileIO.PatientFirstName = "Voorkamerfibrillatie"; }
																    if (MyEcgFileIO.PatientName.Contains("NORMAAL")) { MyEcgFileIO.PatientName = "Normaal"; }
																    if (MyEcgFileIO.PatientName.Contains("BFB")) { MyEcgFileIO.PatientName = "Bifasciculair blok"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("BFB")) { MyEcgFileIO.PatientFirstName = "Bifasciculair blok"; }
																    if (MyEcgFileIO.PatientName.Contains("LBBB")) { MyEcgFileIO.PatientName = "Linkerbundeltakblok"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LBBB")) { MyEcgFileIO.PatientFirstName = "Linkerbundeltakblok"; }
																    if (MyEcgFileIO.PatientName.Contains("RBBB")) { MyEcgFileIO.PatientName = "Rechterbundeltakblok"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("RBBB")) { MyEcgFileIO.PatientFirstName = "Rechterbundeltakblok"; }
																    if (MyEcgFileIO.PatientName.Contains("LVH")) { MyEcgFileIO.PatientName = "Linker ventrikel hypertrophie"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LVH")) { MyEcgFileIO.PatientFirstName = "Linker ventrikel hypertrophie"; }
																    if (MyEcgFileIO.PatientName.Contains("RVH")) { MyEcgFileIO.PatientName = "Rechter ventrikel hypertrophie"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("RVH")) { MyEcgFileIO.PatientFirstName = "Rechter ventrikel hypertrophie"; }
																    if (MyEcgFileIO.PatientName.Contains("BVH")) { MyEcgFileIO.PatientName = "Biventrikulaire hypertrophie"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("BVH")) { MyEcgFileIO.PatientFirstName = "Biventrikulaire hypertrophie"; }
																    if (MyEcgFileIO.PatientName.Contains("LAHB")) { MyEcgFileIO.PatientName = "Linker anterior hemiblok"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LAHB")) { MyEcgFileIO.PatientFirstName = "Linker anterior hemiblok"; }
																    if (MyEcgFileIO.PatientName.Contains("LPHB")) { MyEcgFileIO.PatientName = "Linker posterior hemiblok"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LPHB")) { MyEcgFileIO.PatientFirstName = "Linker posterior hemiblok"; }
																    if (MyEcgFileIO.PatientName.Contains("LAH")) { MyEcgFileIO.PatientName = "Linker atrium hypertrophie"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LAH")) { MyEcgFileIO.PatientFirstName = "Linker atrium hypertrophie"; }
																    if (MyEcgFileIO.PatientName.Contains("RAH")) { MyEcgFileIO.PatientName = "Rechter atrium hypertrophie "; }
																    if (MyEcgFileIO.PatientFirstName.Contains("RAH")) { MyEcgFileIO.PatientFirstName = "Rechter atrium hypertrophie "; }
															    }
														    if (TAAL == 2)
															    {
																    if (MyEcgFileIO.PatientName.Contains("Ventriculair")) { MyEcgFileIO.PatientName = MyEcgFileIO.PatientName.Replace("Ventriculair", "Ventrikuläre"); }
																    if (MyEcgFileIO.PatientFirstName.Contains("Ventriculair")) { MyEcgFileIO.PatientFirstName = MyEcgFileIO.PatientFirstName.Replace("Ventriculair", "Ventrikuläre"); }
																    if (MyEcgFileIO.PatientName.Contains("Acuut")) { MyEcgFileIO.PatientName = MyEcgFileIO.PatientName.Replace("Acuut", "Akut"); }
																    if (MyEcgFileIO.PatientName.Contains("Blok")) { MyEcgFileIO.PatientName = MyEcgFileIO.PatientName.Replace("Blok", "Block"); }
																    if (MyEcgFileIO.PatientFirstName.Contains("Blok")) { MyEcgFileIO.PatientFirstName = MyEcgFileIO.PatientFirstName.Replace("Blok", "Block"); }
																    if (MyEcgFileIO.PatientName.Contains("Flutter")) { MyEcgFileIO.PatientName = MyEcgFileIO.PatientName.Replace("Flutter", "Vorhofflattern"); }
																    if (MyEcgFileIO.PatientName.Contains("VKF")) { MyEcgFileIO.PatientName = "Vorhofflimmern"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("VKF")) { MyEcgFileIO.PatientFirstName = "Vorhofflimmern"; }
																    if (MyEcgFileIO.PatientName.Contains("Normaal")) { MyEcgFileIO.PatientName = "Normal"; }
																    if (MyEcgFileIO.PatientName.Contains("NORMAAL")) { MyEcgFileIO.PatientName = "Normal"; }
																    if (MyEcgFileIO.PatientName.Contains("Bloeding")) { MyEcgFileIO.PatientName = "Blutung"; }
																    if (MyEcgFileIO.PatientName.Contains("BFB")) { MyEcgFileIO.PatientName = "Bifaszikulärer block"; }
																    if (MyEcgFileIO.PatientName.Contains("Hypertrofie")) { MyEcgFileIO.PatientName = "Hypertrophie"; }
																    if (MyEcgFileIO.PatientName.Contains("Lang QT")) { MyEcgFileIO.PatientName = "Langes QT"; }
																    if (MyEcgFileIO.PatientName.Contains("Hypercalcemie")) { MyEcgFileIO.PatientName = "Hyperkalzämie"; }
																    if (MyEcgFileIO.PatientName.Contains("Hypocalcemie")) { MyEcgFileIO.PatientName = "Hypokalzämie"; }
																    if (MyEcgFileIO.PatientName.Contains("Hyperkaliemie")) { MyEcgFileIO.PatientName = "Hyperkaliemia"; }
																    if (MyEcgFileIO.PatientName.Contains("Hypokaliemie")) { MyEcgFileIO.PatientName = "Hypokaliämia"; }
																    if (MyEcgFileIO.PatientName.Contains("Kort QT")) { MyEcgFileIO.PatientName = "Kurzes QT"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("BFB")) { MyEcgFileIO.PatientFirstName = "Bifaszikulärer block"; }
																    if (MyEcgFileIO.PatientName.Contains("LBBB")) { MyEcgFileIO.PatientName = "Kompletter Linksschenkelblock"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LBBB")) { MyEcgFileIO.PatientFirstName = "Kompletter Linksschenkelblock"; }
																    if (MyEcgFileIO.PatientName.Contains("RBBB")) { MyEcgFileIO.PatientName = "Rechtsschenkelblock"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("RBBB")) { MyEcgFileIO.PatientFirstName = "Rechtsschenkelblock"; }
																    if (MyEcgFileIO.PatientName.Contains("LVH")) { MyEcgFileIO.PatientName = "Linkshertzhypertrophie"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LVH")) { MyEcgFileIO.PatientFirstName = "Linkshertzhypertrophie"; }
																    if (MyEcgFileIO.PatientName.Contains("RVH")) { MyEcgFileIO.PatientName = "Rechtshertzhypertrophie"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("RVH")) { MyEcgFileIO.PatientFirstName = "Rechtshertzhypertrophie"; }
																    if (MyEcgFileIO.PatientName.Contains("BVH")) { MyEcgFileIO.PatientName = "Biventrikuläre hypertrophie"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("BVH")) { MyEcgFileIO.PatientFirstName = "Biventrikuläre hypertrophie"; }
																    if (MyEcgFileIO.PatientName.Contains("LAHB")) { MyEcgFileIO.PatientName = "Linksanteriorer Hemiblock."; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LAHB")) { MyEcgFileIO.PatientFirstName = "Linksanteriorer Hemiblock."; }
																    if (MyEcgFileIO.PatientName.Contains("LPHB")) { MyEcgFileIO.PatientName = "Linksposteriorer Hemiblock."; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LPHB")) { MyEcgFileIO.PatientFirstName = "Linksposteriorer Hemiblock."; }
																    if (MyEcgFileIO.PatientName.Contains("LAH")) { MyEcgFileIO.PatientName = "P-sinistroatriale"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LAH")) { MyEcgFileIO.PatientFirstName = "P-sinistroatriale"; }
																    if (MyEcgFileIO.PatientName.Contains("RAH")) { MyEcgFileIO.PatientName = "P-dextroatriale"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("RAH")) { MyEcgFileIO.PatientFirstName = "P-dextroatriale"; }
														    }
														    if (TAAL == 3)
															    {
																    if (MyEcgFileIO.PatientName.Contains("Ventriculair")) { MyEcgFileIO.PatientName = MyEcgFileIO.PatientName.Replace("Ventriculair", "Ventricular"); }
																    if (MyEcgFileIO.PatientFirstName.Contains("Ventriculair")) { MyEcgFileIO.PatientFirstName = MyEcgFileIO.PatientFirstName.Replace("Ventriculair", "Ventricular"); }
																    if (MyEcgFileIO.PatientName.Contains("Acuut")) { MyEcgFileIO.PatientName = MyEcgFileIO.PatientName.Replace("Acuut", "Acut"); }
																    if (MyEcgFileIO.PatientFirstName.Contains("Blok")) { MyEcgFileIO.PatientFirstName = MyEcgFileIO.PatientFirstName.Replace("Blok", "Block"); }
																    if (MyEcgFileIO.PatientName.Contains("VKF")) { MyEcgFileIO.PatientName = "Auricular fibrillation"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("VKF")) { MyEcgFileIO.PatientFirstName = "Auricular fibrillation"; }
																    if (MyEcgFileIO.PatientName.Contains("Normaal")) { MyEcgFileIO.PatientName = "Normal"; }
																    if (MyEcgFileIO.PatientName.Contains("NORMAAL")) { MyEcgFileIO.PatientName = "Normal"; }
																    if (MyEcgFileIO.PatientName.Contains("Bloeding")) { MyEcgFileIO.PatientName = "Haemorrhage"; }
																    if (MyEcgFileIO.PatientName.Contains("BFB")) { MyEcgFileIO.PatientName = "Bifascicular block"; }
																    if (MyEcgFileIO.PatientName.Contains("Embolie")) { MyEcgFileIO.PatientName = "Embolism"; }
																    if (MyEcgFileIO.PatientName.Contains("Cardiomyopathie")) { MyEcgFileIO.PatientName = "Cardiomyopathy"; }
																    if (MyEcgFileIO.PatientName.Contains("Hypertrofie")) { MyEcgFileIO.PatientName = "Hypertrophy"; }
																    if (MyEcgFileIO.PatientName.Contains("Lang QT")) { MyEcgFileIO.PatientName = "Long QT"; }
																    if (MyEcgFileIO.PatientName.Contains("Hypercalcemie")) { MyEcgFileIO.PatientName = "Hypercalcemia"; }
																    if (MyEcgFileIO.PatientName.Contains("Hypocalcemie")) { MyEcgFileIO.PatientName = "Hypocalcemia"; }
																    if (MyEcgFileIO.PatientName.Contains("Hyperkaliemie")) { MyEcgFileIO.PatientName = "Hyperkalemia"; }
																    if (MyEcgFileIO.PatientName.Contains("Hypokaliemie")) { MyEcgFileIO.PatientName = "Hypokalemia"; }
																    if (MyEcgFileIO.PatientName.Contains("Kort QT")) { MyEcgFileIO.PatientName = "Short QT"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("BFB")) { MyEcgFileIO.PatientFirstName = "Bifascicular block"; }
																    if (MyEcgFileIO.PatientName.Contains("LBBB")) { MyEcgFileIO.PatientName = "Left bundle branch block"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LBBB")) { MyEcgFileIO.PatientFirstName = "Left bundle branch block"; }
																    if (MyEcgFileIO.PatientName.Contains("RBBB")) { MyEcgFileIO.PatientName = "Right bundle branch block"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("RBBB")) { MyEcgFileIO.PatientFirstName = "Right bundle branch block"; }
																    if (MyEcgFileIO.PatientName.Contains("LVH")) { MyEcgFileIO.PatientName = "Left ventricular hypertrophy"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LVH")) { MyEcgFileIO.PatientFirstName = "Left ventricular hypertrophy"; }
																    if (MyEcgFileIO.PatientName.Contains("RVH")) { MyEcgFileIO.PatientName = "Right ventricular hypertrophy"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("RVH")) { MyEcgFileIO.PatientFirstName = "Right ventricular hypertrophy"; }
																    if (MyEcgFileIO.PatientName.Contains("BVH")) { MyEcgFileIO.PatientName = "Biventricular hypertrophy"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("BVH")) { MyEcgFileIO.PatientFirstName = "Biventricular hypertrophy"; }
																    if (MyEcgFileIO.PatientName.Contains("LAHB")) { MyEcgFileIO.PatientName = "Left anterior hemiblock"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LAHB")) { MyEcgFileIO.PatientFirstName = "Left anterior hemiblock"; }
																    if (MyEcgFileIO.PatientName.Contains("LPHB")) { MyEcgFileIO.PatientName = "Left posterior hemiblock"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LPHB")) { MyEcgFileIO.PatientFirstName = "Left posterior hemiblock"; }
																    if (MyEcgFileIO.PatientName.Contains("LAH")) { MyEcgFileIO.PatientName = "Left atrial hypertrophy"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LAH")) { MyEcgFileIO.PatientFirstName = "Left atrial hypertrophy"; }
																    if (MyEcgFileIO.PatientName.Contains("RAH")) { MyEcgFileIO.PatientName = "Right atrial hypertrophy"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("RAH")) { MyEcgFileIO.PatientFirstName = "Right atrial hypertrophy"; }
															    }
														    if (TAAL == 4)
															    {
																    if (MyEcgFileIO.PatientName.Contains("Ventriculair")) { MyEcgFileIO.PatientName = MyEcgFileIO.PatientName.Replace("Ventriculair", "Ventriculaire"); }
																    if (MyEcgFileIO.PatientFirstName.Contains("Ventriculair")) { MyEcgFileIO.PatientFirstName = MyEcgFileIO.PatientFirstName.Replace("Ventriculair", "Ventriculaire"); }
																    if (MyEcgFileIO.PatientName.Contains("Acuut")) { MyEcgFileIO.PatientName = MyEcgFileIO.PatientName.Replace("Acuut", "Aigu"); }
																    if (MyEcgFileIO.PatientFirstName.Contains("Blok")) { MyEcgFileIO.PatientFirstName = MyEcgFileIO.PatientFirstName.Replace("Blok", "Bloc"); }
																    if (MyEcgFileIO.PatientName.Contains("VKF")) { MyEcgFileIO.PatientName = "Fibrillation auriculaire"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("VKF")) { MyEcgFileIO.PatientFirstName = "Fibrillation auriculaire"; }
																    if (MyEcgFileIO.PatientName.Contains("Normaal")) { MyEcgFileIO.PatientName = "Normal"; }
																    if (MyEcgFileIO.PatientName.Contains("NORMAAL")) { MyEcgFileIO.PatientName = "Normal"; }
																    if (MyEcgFileIO.PatientName.Contains("Bloeding")) { MyEcgFileIO.PatientName = "Haemorrhagie"; }
																    if (MyEcgFileIO.PatientName.Contains("BFB")) { MyEcgFileIO.PatientName = "Bloc bifasciculaire"; }
																    if (MyEcgFileIO.PatientName.Contains("Hypertrofie")) { MyEcgFileIO.PatientName = "Hypertrophie"; }
																    if (MyEcgFileIO.PatientName.Contains("Lang QT")) { MyEcgFileIO.PatientName = "QT longue"; }
																    if (MyEcgFileIO.PatientName.Contains("Kort QT")) { MyEcgFileIO.PatientName = "QT abrègé "; }
																    if (MyEcgFileIO.PatientFirstName.Contains("BFB")) { MyEcgFileIO.PatientFirstName = "Bloc bifasciculaire"; }
																    if (MyEcgFileIO.PatientName.Contains("LBBB")) { MyEcgFileIO.PatientName = "Bloc du branche gauche"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LBBB")) { MyEcgFileIO.PatientFirstName = "Bloc du branche gauche"; }
																    if (MyEcgFileIO.PatientName.Contains("RBBB")) { MyEcgFileIO.PatientName = "Bloc du branche droit"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("RBBB")) { MyEcgFileIO.PatientFirstName = "Bloc du branche droit"; }
																    if (MyEcgFileIO.PatientName.Contains("LVH")) { MyEcgFileIO.PatientName = "Hypertrophie ventriculaire gauche"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LVH")) { MyEcgFileIO.PatientFirstName = "Hypertrophie ventriculaire gauche"; }
																    if (MyEcgFileIO.PatientName.Contains("RVH")) { MyEcgFileIO.PatientName = "Hypertrophie ventriculaire droite"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("RVH")) { MyEcgFileIO.PatientFirstName = "Hypertrophie ventriculaire droite"; }
																    if (MyEcgFileIO.PatientName.Contains("BVH")) { MyEcgFileIO.PatientName = "Hypertrophie biventriculaire"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("BVH")) { MyEcgFileIO.PatientFirstName = "Hypertrophie biventriculaire"; }
																    if (MyEcgFileIO.PatientName.Contains("LAHB")) { MyEcgFileIO.PatientName = "Bloc du branche gauche hémi-antérieur"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LAHB")) { MyEcgFileIO.PatientFirstName = "Bloc du branche gauche hémi-antérieur"; }
																    if (MyEcgFileIO.PatientName.Contains("LPHB")) { MyEcgFileIO.PatientName = "Bloc du branche gauche hémi-postérieur"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LPHB")) { MyEcgFileIO.PatientFirstName = "Bloc du branche gauche hémi-postérieur"; }
																    if (MyEcgFileIO.PatientName.Contains("LAH")) { MyEcgFileIO.PatientName = "Hypertrophie auriculaire gauche"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("LAH")) { MyEcgFileIO.PatientFirstName = "Hypertrophie auriculaire gauche"; }
																    if (MyEcgFileIO.PatientName.Contains("RAH")) { MyEcgFileIO.PatientName = "Hypertrophie auriculaire droite"; }
																    if (MyEcgFileIO.PatientFirstName.Contains("RAH")) { MyEcgFileIO.PatientFirstName = "Hypertrophie auriculaire droite"; }
															    }

													    }
												    ListViewItem item = new ListViewItem(MyEcgFileIO.PatientName, 0);
												    item.Checked = true;
												    item.SubItems.Add(MyEcgFileIO.PatientFirstName);
												    item.SubItems.Add(MyEcgFileIO.PatientBirthDate);
												    item.SubItems.Add(MyEcgFileIO.PatientDossier);
												    item.SubItems.Add(path);
												    item.SubItems.Add(StSSS1);
												    item.SubItems.Add(StSSS2);
												    item.SubItems.Add(StSSS3);
												    item.SubItems.Add(StSSS4);
												    item.SubItems.Add(StSSS5);
												    // The index does not keep the file size, so every
												    // library row shows the fixed length "00010".
												    item.SubItems.Add("00010");
												    listView1.Items.Add(item);
												    filenr = filenr + 1;
												    if (sr.EndOfStream) 
													    {
														    break;
													    }
											    } // Einde correct data is gelezen
									    } // Einde Header is gelezen
							    } // einde loop doorlopen van BibData.txt
						    sr.Close();
					    }
				    CounterTextBox.Text = filenr.ToString();
				    listView1.Focus();
				    if (filenr > 0)
					    {
						    listView1.Items[0].Selected = true;
					    }

			    }
		    /// <summary>
		    /// Any change of row hides the quick view box, so it never stays next to a row it does
		    /// not describe.
		    /// </summary>
		    private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
			    {
				    textBoxProtocol.Visible = false; // Hide quickview info in every case
			    }
            /// <summary>
            /// Loads the protocol definitions from InstallationDir through XMLClass. It is called
            /// on list rebuilds while BibNumber is 0 and before each population scan.
            /// </summary>
            public void LoadEcgProtocolButton_Click(Object sender, System.EventArgs e)
				{
				    MyXMLClass.LoadEcgProtocol(sender, e, InstallationDir);
				}
		    /// <summary>
		    /// Stores the current width of all eleven columns in Kol1 to Kol11, the widths the
		    /// constructor uses when it creates the columns.
		    /// </summary>
		    private void listView1_ColumnWidthChanged(object sender, System.Windows.Forms.ColumnWidthChangedEventArgs e)
			    {
				    Kol1 = listView1.Columns[0].Width; 
				    Kol2 = listView1.Columns[1].Width; 
				    Kol3 = listView1.Columns[2].Width; 
				    Kol4 = listView1.Columns[3].Width; 
				    Kol5 = listView1.Columns[4].Width; 
				    Kol6 = listView1.Columns[5].Width; 
				    Kol7 = listView1.Columns[6].Width; 
				    Kol8 = listView1.Columns[7].Width; 
				    Kol9 = listView1.Columns[8].Width; 
				    Kol10 = listView1.Columns[9].Width; 
				    Kol11 = listView1.Columns[10].Width; 
			    }

		    /// <summary>
		    /// Asks for a pathology and then tests every listed recording against it: intervals and
		    /// axes within its bounds, spacing irregularity, RSR value and its formula. The list is
		    /// then replaced by the matching rows.
		    /// </summary>
		    private void PopulationButton_Click(object sender, System.EventArgs e)
			    {
				    int i;
				    int items;
				    int hyphen;
				    int[] hyphenlist = new int[101];
				    string[] Selection = new string[101];
				    // This function loads the aip set of each file in the listview 1, then compares the ecg file with the Graphpoints of the motivation
				    int ScoreCounter = 0;
				    Population PopulationInstance = new Population();
				    PopulationInstance.Show();
				    while (PopulationInstance.Visible)
					    {
						    Application.DoEvents();
					    }
				    // -1 means the Population form was left without a choice. The list is rebuilt
				    // and nothing is scanned.
				    if (GlobalMotivationIndex == -1)
					    {
						    BibCheckBox_CheckedChanged(sender, e);
						    return;
					    }
				    this.Cursor = Cursors.WaitCursor;
				    listView2.Items.Clear(); // bij nieuw laden moeten alle oude waarden wissen
				    ScoreCounter = 0;
				    LoadEcgProtocolButton_Click(sender, e);
				    string TheFormule = "";
				    // The five formula lines are joined with single spaces. Empty lines leave only
				    // blanks, and a formula that is blank after trimming counts as "TRUE".
				    TheFormule = pth[GlobalMotivationIndex].Line0 + " " + pth[GlobalMotivationIndex].Line1 + " " + pth[GlobalMotivationIndex].Line2 + " " + pth[GlobalMotivationIndex].Line3 + " " + pth[GlobalMotivationIndex].Line4;
				    for (i = 0; i < listView1.Items.Count; i++)
					    {
						    // Each file is loaded and LocalProtocol is run for it before its
						    // values are compared. The comparisons read the static rate, axis and
						    // interval fields, not the row's texts.
						    MyEcgFileIO.loadEcgData(listView1.Items[i].SubItems[4].Text.ToString(), 0);
						    EcgFileName = listView1.Items[i].SubItems[4].Text.ToString();
						    MyEcgProtocol.LocalProtocol();
						    hyphen = 0; // nieuwe formule dus bij iedere run terug op 0 (nul)
						    string FormuleToSave = TheFormule;

						    int RSSisn = 0;
						    int raakt = 0;
						    // raakt counts the entries among GRAPHPOINT[0..28] that are not 1.
						    // From the second such entry on, the step to the previous entry is
						    // added. Example: 100, 350, 600, 860, then 1s. The steps 250 + 250 +
						    // 260 = 760 are divided by 4, so RSSisn is 190.
						    for (int j = 0; j < 29; j++)
							    {
								    if (GRAPHPOINT[j] != 1)
									    {
										    raakt = raakt+1;
										    if (raakt > 1)
											    {
												    RSSisn = RSSisn+GRAPHPOINT[j]-GRAPHPOINT[j-1];
											    }
									    }
							    }
						    if (raakt == 0)
							    {
								    raakt = 1;
							    }
						    RSSisn = RSSisn/raakt;
						    int ARSS = 0;
						    // The deviations from that mean are summed over entries 1 to raakt and
						    // divided by raakt again. Here 60 + 60 + 70 = 190, divided by 4 gives
						    // ARSS 47, and ARSNS = 47*100/190 = 24 percent. A mean of 0 is
						    // replaced by 1 before dividing.
						    for(int j=1;j<raakt+1;j++)
							    {
									if (GRAPHPOINT[j] != 1)
										{
  									    	ARSS = ARSS+(Math.Abs(RSSisn - (GRAPHPOINT[j]-GRAPHPOINT[j-1])));
										}
							    }	
						    ARSS = ARSS/raakt;
						    if(RSSisn == 0)
						    	{
						    	 RSSisn = 1;
						    	}
						    ARSNS = ARSS*100/RSSisn;
						    RRSR7 = MyEcgProtocol.RSRBepalen(MyEcgFileIO.A7, MyEcgFileIO.AIP);
						    if (FormuleToSave.Trim() == "")
							    {
								    FormuleToSave = "TRUE";
							    }
							    else
							    {
							    for (int n = 0; n < 101; n++)
							    {
							    hyphenlist[n] = 0;
							    }
						    for (int n = 0; n < 50; n++)
							    {
									ARSB[n] = "";
							    }
						    int p;
						    p = 0;
						    items = 0;
						    // The formula is cut into terms at each "AND" or "OR", found in a
						    // three-character window; this also matches those letters inside a
						    // word. hyphenlist[k] holds the position of the k-th operator. For "A
						    // AND B", the first term is "A " and the last, which starts three
						    // characters after the last operator, is " B".
						    for (; p < FormuleToSave.Length-3; p++)
							    {
								    string window = FormuleToSave.Substring(p, 3);
								    if (window.Contains("AND"))
									    {
										    items++;
										    hyphenlist[items] = p;
										    p = p+2;
										    if (items == 1)
											    {
												    Selection[items-1] = FormuleToSave.Substring(0, hyphenlist[items]-hyphenlist[items-1]);
											    }
										    else
											    {
												    Selection[items-1] = FormuleToSave.Substring(hyphenlist[items-1]+4, hyphenlist[items]-(hyphenlist[items-1]+4));
											    }
									    }
								    if (window.Contains("OR"))
									    {
										    items++;
										    hyphenlist[items] = p;
										    p = p+1;
										    if (items == 1)
											    {
												    Selection[items-1] = FormuleToSave.Substring(0, hyphenlist[items]-hyphenlist[items-1]);
											    }
										    else
											    {
												    Selection[items-1] = FormuleToSave.Substring(hyphenlist[items-1]+3, hyphenlist[items]-(hyphenlist[items-1]+3));
											    }
									    }
							    }
						    if (items > 0)
							    {
								    Selection[items] = FormuleToSave.Substring(hyphenlist[items]+3, FormuleToSave.Length-(hyphenlist[items]+3));
							    }
						    // Without operators, the whole formula is one term.
						    if (items == 0)
							    {
								    Selection[0] = FormuleToSave;
								    hyphenlist[0] = 0;
								    hyphenlist[1] = FormuleToSave.Length;
							    }

						    // ok aantal items bepaald nu formule berekenen
						    hyphen = 0;
						    // Each term is evaluated for the current file, and the result text is
						    // stored in ARSB.
						    for (; hyphen < items+1; hyphen++)
							    {
								    ARSB[hyphen] = MyEcgProtocol.Uitvoeren(Selection[hyphen], GlobalMotivationIndex, MyEcgFileIO.A7, MyEcgFileIO.AIP);
							    }
						    // Samenvoegen van de labels
						    hyphen = 0;
						    // Each term is replaced by its result and padded on the left with
						    // spaces up to the term's old length. This keeps the operator
						    // positions in hyphenlist valid for the terms that follow.
						    for (; hyphen < items+1; hyphen++)
							    {
								    if (hyphen == 0)
									    {
										    FormuleToSave = FormuleToSave.Remove(0, Selection[hyphen].Length);
										    FormuleToSave = FormuleToSave.Insert(0, ARSB[hyphen]);
										    for (int n = 0; n < (Selection[hyphen].Length-ARSB[hyphen].Length); n++)
											    {
												    FormuleToSave = FormuleToSave.Insert(0, " ");
											    }
									    }
								    else
									    {
										    FormuleToSave = FormuleToSave.Remove(hyphenlist[hyphen]+3, Selection[hyphen].Length);
										    FormuleToSave = FormuleToSave.Insert(hyphenlist[hyphen]+3, ARSB[hyphen]);
										    for (int n = 0; n < (Selection[hyphen].Length-ARSB[hyphen].Length); n++)
											    {
												    FormuleToSave = FormuleToSave.Insert(hyphenlist[hyphen]+3, " ");
											    }
									    }
							    }
						    // Parentheses become spaces, blanks are reduced, and the OR and AND
						    // cleanups run eight times each to reduce the expression. Remaining
						    // parentheses are then blanked again.
						    for (int n = 0; n < 2; n++)
							    {
								    if (FormuleToSave.Contains("("))
									    {
										    FormuleToSave = FormuleToSave.Replace('(', ' ');
									    }
								    if (FormuleToSave.Contains(")"))
									    {
										    FormuleToSave = FormuleToSave.Replace(')', ' ');
									    }
							    }
						    FormuleToSave = MyEcgProtocol.RemoveBlanc(FormuleToSave);
						    for (int n = 0; n < 8; n++)
							    {
								    FormuleToSave = MyEcgProtocol.CleanupOR(FormuleToSave);
							    }
						    for (int n = 0; n < 8; n++)
							    {
								    FormuleToSave = MyEcgProtocol.CleanupAND(FormuleToSave);
							    }
						    for (int n = 0; n < 2; n++)
							    {
								    if (FormuleToSave.Contains("("))
									    {
										    FormuleToSave = FormuleToSave.Replace('(', ' ');
									    }
								    if (FormuleToSave.Contains(")"))
									    {
										    FormuleToSave = FormuleToSave.Replace(')', ' ');
									    }
							    }
						    }
						    TheFormuleVal = false;
						    if (FormuleToSave.Contains("TRUE"))
							    {
								    TheFormuleVal = true;
							    }

						    int pq;
						    pq = 0;

						    pq = PQtime;
						    // Marks 0 and 1 that lie no more than one step apart are taken as no P
						    // wave, and PQ then counts as 0 in the test.
						    if (System.Math.Abs(MyEcgFileIO.AIP[1]-MyEcgFileIO.AIP[0]) <= 1)
							    {
								    pq = 0;
							    }
						    // Bounds are exclusive except for the P duration lower bound, PQ,
						    // ARSNS and RRSR7. The P duration is (AIP[1] - AIP[0])*10/3 ms, so a
						    // 24-step wave is 80 ms.
						    if((Frequentie > pth[GlobalMotivationIndex].E1) && (Frequentie < pth[GlobalMotivationIndex].E10))
							    {
								    {
									    if((Paxis > pth[GlobalMotivationIndex].E2) && (Paxis < pth[GlobalMotivationIndex].E11))
										    {
											    if((QRSaxis > pth[GlobalMotivationIndex].E3) && (QRSaxis < pth[GlobalMotivationIndex].E12))
												    {
													    if((Taxis > pth[GlobalMotivationIndex].E4) && (Taxis < pth[GlobalMotivationIndex].E13))
														    {
															    if(((MyEcgFileIO.AIP[1]-MyEcgFileIO.AIP[0])*10/3 >= pth[GlobalMotivationIndex].E5) && ((MyEcgFileIO.AIP[1]-MyEcgFileIO.AIP[0])*10/3 < pth[GlobalMotivationIndex].E14))
																    {
																	    if((pq >= pth[GlobalMotivationIndex].E6) && (pq <= pth[GlobalMotivationIndex].E15))
																		    {
																			    if ((QRStime > pth[GlobalMotivationIndex].E7) && (QRStime < pth[GlobalMotivationIndex].E16))
																				    {
																					    if((QTtime > pth[GlobalMotivationIndex].E8) && (QTtime < pth[GlobalMotivationIndex].E17))
																						    {
																							    if((QTcTime > pth[GlobalMotivationIndex].E9) && ((int)QTcTime < pth[GlobalMotivationIndex].E18))
																								    {
																									    if((ARSNS >= pth[GlobalMotivationIndex].E19) && (ARSNS <= pth[GlobalMotivationIndex].E23))
																										    {
																											    if((RRSR7 >= pth[GlobalMotivationIndex].E20) && (TheFormuleVal))
																												    {
																													    // A match copies the patient fields from the file
																													    // and columns 4 to 10 from the scanned row into the
																													    // hidden listView2, and the counter shows the
																													    // running number of matches.
																													    ScoreCounter = ScoreCounter+1;
																													    ListViewItem item2 = new ListViewItem(MyEcgFileIO.PatientName, 0);
																													    item2.Checked = true;
																													    item2.SubItems.Add(MyEcgFileIO.PatientFirstName);
																													    item2.SubItems.Add(MyEcgFileIO.PatientBirthDate);
																													    item2.SubItems.Add(MyEcgFileIO.PatientDossier);
																													    item2.SubItems.Add(listView1.Items[i].SubItems[4].Text.ToString());
																													    item2.SubItems.Add(listView1.Items[i].SubItems[5].Text.ToString());
																													    item2.SubItems.Add(listView1.Items[i].SubItems[6].Text.ToString());
																													    item2.SubItems.Add(listView1.Items[i].SubItems[7].Text.ToString());
																													    item2.SubItems.Add(listView1.Items[i].SubItems[8].Text.ToString());
																													    item2.SubItems.Add(listView1.Items[i].SubItems[9].Text.ToString());
																													    item2.SubItems.Add(listView1.Items[i].SubItems[10].Text.ToString());
																													    listView2.Items.Add(item2);
																													    CounterTextBox.Text = ScoreCounter.ToString();
																												    }
																										    }
																								    }
																						    }
																				    }
																		    }
																    }
														    }
												    }
										    }
								    }
							    }
					    }

				    // Create Scorelist
				    // leeghalen listview1
				    listView1.Items.Clear();
				    // listView1 is replaced by the matches. The full list only comes back with the
				    // next rebuild, for example by toggling the library box.
				    for (i = 0; i < listView2.Items.Count; i++)
					    {
						    ListViewItem item = new ListViewItem(listView2.Items[i].SubItems[0].Text.ToString(), 0);
						    item.SubItems.Add(listView2.Items[i].SubItems[1].Text.ToString());
						    item.SubItems.Add(listView2.Items[i].SubItems[2].Text.ToString());
						    item.SubItems.Add(listView2.Items[i].SubItems[3].Text.ToString());
						    item.SubItems.Add(listView2.Items[i].SubItems[4].Text.ToString());
						    item.SubItems.Add(listView2.Items[i].SubItems[5].Text.ToString());
						    item.SubItems.Add(listView2.Items[i].SubItems[6].Text.ToString());
						    item.SubItems.Add(listView2.Items[i].SubItems[7].Text.ToString());
						    item.SubItems.Add(listView2.Items[i].SubItems[8].Text.ToString());
						    item.SubItems.Add(listView2.Items[i].SubItems[9].Text.ToString());
						    item.SubItems.Add(listView2.Items[i].SubItems[10].Text.ToString());
						    listView1.Items.Add(item);
					    }
				    if (ScoreCounter == 0)
					    {
						    CounterTextBox.Text = "0";
						    MessageBox.Show("Sorry, no match found");
					    }
				    else
					    {
						    listView1.Items[0].Selected = true;
					    }
				    this.Cursor = this.DefaultCursor;
			    }

		    /// <summary>
		    /// Prepares the selected file like printing, without lead 14, and opens the Fourier
		    /// form. It sets BibNumber while the form is open. This handler is reached from the
		    /// Extra menu, because its button is hidden.
		    /// </summary>
		    private void FourierButton_Click(object sender, System.EventArgs e)
			    {
				    int index = listView1.SelectedIndices[0];
				    EcgFileName = listView1.Items[index].SubItems[4].Text;
				    textBoxProtocol.Visible = false;
				    MyEcgFileIO.loadEcgData(EcgFileName, 0); // Load the file for use in the FourierForm
				    //Smoothing alle juist gebruikte afleidingen;
				    MyEcgFilter.CentralFilterOfAll(1, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5, ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);

				    FourierForm Fourier = new FourierForm();
				    Fourier.Show();
				    while (Fourier.Visible)
					    {
						    Application.DoEvents();
						    BibNumber = 1;
					    }
			    }
		    /// <summary>
		    /// Loads the selected file, smooths the twelve leads in place and opens the image form,
		    /// with its button disabled until the form hides.
		    /// </summary>
		    private void ImageButton_Click(object sender, System.EventArgs e)
			    {
				    // Zorg dat de dinges wordt ingeladen EcgFileName
				    int index = listView1.SelectedIndices[0];
				    EcgFileName = listView1.Items[index].SubItems[4].Text;
				    textBoxProtocol.Visible = false;
				    MyEcgFileIO.loadEcgData(EcgFileName, 0); // Load the file for use in the PDFform
				    //Smoothing alle juist gebruikte afleidingen;
				    MyEcgFilter.CentralFilterOfAll(1, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5, ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);
				    ImageForm Image = new ImageForm();
				    ImageButton.Enabled = false;
				    Image.Show();
				    while (Image.Visible)
					    {
						    Application.DoEvents();
					    }
				    ImageButton.Enabled = true;
			    }
			/// <summary>
			/// A left click opens a menu under the Extra button with three entries: the comparator,
			/// the population exam and Fourier analysis.
			/// </summary>
			private void ExtraButton_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
			    {
				    if (e.Button == System.Windows.Forms.MouseButtons.Left)
					    {
						    ContextMenuStrip m = new ContextMenuStrip();
						    Image image = Ecg.Properties.Resources.Gauss1;
						    m.Items.Add(MyLanguage.strGaussian, image, this.buttonComparator_Click);
						    image = Ecg.Properties.Resources.Glass;
						    m.Items.Add(MyLanguage.strPopExam, image, this.PopulationButton_Click);
						    image = Ecg.Properties.Resources.Fourier;
						    m.Items.Add("Fourier analysis", image, this.FourierButton_Click);
						    m.Show(this, new System.Drawing.Point(ExtraButton.Left, ExtraButton.Top + ExtraButton.Height+10));
					    }
			    }

		    protected override void Dispose(bool disposing)
			    {
				    if (disposing && components != null)
					    {
						    components.Dispose();
					    }
				    base.Dispose(disposing);
			    }

		    /// <summary>
		    /// Besides the control properties, the designer wires timer1.Tick to SetupButton_Click,
		    /// and both the form's Shown event and the tab strip's SelectedIndexChanged event to
		    /// the list rebuild. It also routes list and search-box events to the handlers above.
		    /// </summary>
		    private void InitializeComponent()
			    {
				    this.components = new System.ComponentModel.Container();
				    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
				    this.RecordButton = new System.Windows.Forms.Button();
				    this.ViewButton = new System.Windows.Forms.Button();
				    this.QuitButton = new System.Windows.Forms.Button();
				    this.listView1 = new System.Windows.Forms.ListView();
				    this.PrintButton = new System.Windows.Forms.Button();
				    this.SetupButton = new System.Windows.Forms.Button();
				    this.listBox1 = new System.Windows.Forms.ListBox();
				    this.listBox2 = new System.Windows.Forms.ListBox();
				    this.RefButton = new System.Windows.Forms.Button();
				    this.textBox1 = new System.Windows.Forms.TextBox();
				    this.VectoButton = new System.Windows.Forms.Button();
				    this.PDFButton = new System.Windows.Forms.Button();
				    this.HelpButton = new System.Windows.Forms.Button();
				    this.textBoxProtocol = new System.Windows.Forms.TextBox();
				    this.QuickViewButton = new System.Windows.Forms.Button();
				    this.BibCheckBox = new System.Windows.Forms.CheckBox();
				    this.tabControl1 = new System.Windows.Forms.TabControl();
				    this.tabPage1 = new System.Windows.Forms.TabPage();
				    this.tabPage2 = new System.Windows.Forms.TabPage();
				    this.tabPage3 = new System.Windows.Forms.TabPage();
				    this.tabPage4 = new System.Windows.Forms.TabPage();
				    this.tabPage5 = new System.Windows.Forms.TabPage();
				    this.tabPage6 = new System.Windows.Forms.TabPage();
				    this.tabPage7 = new System.Windows.Forms.TabPage();
				    this.CounterTextBox = new System.Windows.Forms.TextBox();
				    this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
				    this.FourierButton = new System.Windows.Forms.Button();
				    this.ImageButton = new System.Windows.Forms.Button();
				    this.ExtraButton = new System.Windows.Forms.Button();
				    this.LoadEcgProtocolButton = new System.Windows.Forms.Button();
				    this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
				    this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
				    this.listView2 = new System.Windows.Forms.ListView();
				    this.timer1 = new System.Windows.Forms.Timer(this.components);
				    this.tabControl1.SuspendLayout();
				    ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
				    this.SuspendLayout();
				    // RecordButton
				    this.RecordButton.BackColor = System.Drawing.SystemColors.Info;
				    this.RecordButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.RecordButton.Image = ((System.Drawing.Image)(resources.GetObject("RecordButton.Image")));
				    this.RecordButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
				    this.RecordButton.Location = new System.Drawing.Point(12, 39);
				    this.RecordButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.RecordButton.Name = "RecordButton";
				    this.RecordButton.Size = new System.Drawing.Size(82, 61);
				    this.RecordButton.TabIndex = 0;
				    this.RecordButton.Text = "Record";
				    this.RecordButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				    this.RecordButton.UseVisualStyleBackColor = false;
				    this.RecordButton.Click += new System.EventHandler(this.RecordButton_Click);
				    // ViewButton
				    this.ViewButton.BackColor = System.Drawing.SystemColors.Info;
				    this.ViewButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.ViewButton.Image = ((System.Drawing.Image)(resources.GetObject("ViewButton.Image")));
				    this.ViewButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
				    this.ViewButton.Location = new System.Drawing.Point(100, 39);
				    this.ViewButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.ViewButton.Name = "ViewButton";
				    this.ViewButton.Size = new System.Drawing.Size(90, 60);
				    this.ViewButton.TabIndex = 1;
				    this.ViewButton.Text = "View";
				    this.ViewButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				    this.ViewButton.UseVisualStyleBackColor = false;
				    this.ViewButton.Click += new System.EventHandler(this.ViewButton_Click);
				    // QuitButton
				    this.QuitButton.BackColor = System.Drawing.SystemColors.Info;
				    this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.QuitButton.Image = ((System.Drawing.Image)(resources.GetObject("QuitButton.Image")));
				    this.QuitButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
				    this.QuitButton.Location = new System.Drawing.Point(957, 39);
				    this.QuitButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.QuitButton.Name = "QuitButton";
				    this.QuitButton.Size = new System.Drawing.Size(77, 60);
				    this.QuitButton.TabIndex = 2;
				    this.QuitButton.Text = "Quit";
				    this.QuitButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				    this.QuitButton.UseVisualStyleBackColor = false;
				    this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
				    // listView1
				    this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
				    this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.listView1.FullRowSelect = true;
				    this.listView1.HideSelection = false;
				    this.listView1.Location = new System.Drawing.Point(47, 231);
				    this.listView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.listView1.MultiSelect = false;
				    this.listView1.Name = "listView1";
				    this.listView1.Size = new System.Drawing.Size(387, 200);
				    this.listView1.TabIndex = 3;
				    this.listView1.UseCompatibleStateImageBehavior = false;
				    this.listView1.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView1_ColumnWidthChanged);
				    this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
				    this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
				    this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
				    this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
				    // PrintButton
				    this.PrintButton.BackColor = System.Drawing.SystemColors.Info;
				    this.PrintButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.PrintButton.Image = ((System.Drawing.Image)(resources.GetObject("PrintButton.Image")));
				    this.PrintButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
				    this.PrintButton.Location = new System.Drawing.Point(288, 39);
				    this.PrintButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.PrintButton.Name = "PrintButton";
				    this.PrintButton.Size = new System.Drawing.Size(90, 60);
				    this.PrintButton.TabIndex = 16;
				    this.PrintButton.Text = "Print";
				    this.PrintButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				    this.PrintButton.UseVisualStyleBackColor = false;
				    this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
				    // SetupButton
				    this.SetupButton.BackColor = System.Drawing.SystemColors.Info;
				    this.SetupButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.SetupButton.Image = ((System.Drawing.Image)(resources.GetObject("SetupButton.Image")));
				    this.SetupButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
				    this.SetupButton.Location = new System.Drawing.Point(572, 41);
				    this.SetupButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
				    this.SetupButton.Name = "SetupButton";
				    this.SetupButton.Size = new System.Drawing.Size(109, 60);
				    this.SetupButton.TabIndex = 14;
				    this.SetupButton.Text = "Setup";
				    this.SetupButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				    this.SetupButton.UseVisualStyleBackColor = false;
				    this.SetupButton.Click += new System.EventHandler(this.SetupButton_Click);
				    // listBox1
				    this.listBox1.FormattingEnabled = true;
				    this.listBox1.ItemHeight = 20;
				    this.listBox1.Location = new System.Drawing.Point(678, 235);
				    this.listBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.listBox1.Name = "listBox1";
				    this.listBox1.Size = new System.Drawing.Size(141, 244);
				    this.listBox1.TabIndex = 17;
				    this.listBox1.Visible = false;
				    // listBox2
				    this.listBox2.FormattingEnabled = true;
				    this.listBox2.ItemHeight = 20;
				    this.listBox2.Location = new System.Drawing.Point(975, 231);
				    this.listBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.listBox2.Name = "listBox2";
				    this.listBox2.Size = new System.Drawing.Size(337, 244);
				    this.listBox2.TabIndex = 22;
				    this.listBox2.Visible = false;
				    // RefButton
				    this.RefButton.BackColor = System.Drawing.SystemColors.Info;
				    this.RefButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.RefButton.Image = ((System.Drawing.Image)(resources.GetObject("RefButton.Image")));
				    this.RefButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
				    this.RefButton.Location = new System.Drawing.Point(192, 39);
				    this.RefButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.RefButton.Name = "RefButton";
				    this.RefButton.Size = new System.Drawing.Size(90, 62);
				    this.RefButton.TabIndex = 21;
				    this.RefButton.Text = "Ref";
				    this.RefButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				    this.RefButton.UseVisualStyleBackColor = false;
				    this.RefButton.Click += new System.EventHandler(this.RefButton_Click);
				    // textBox1
				    this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.textBox1.Location = new System.Drawing.Point(47, 125);
				    this.textBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.textBox1.Name = "textBox1";
				    this.textBox1.Size = new System.Drawing.Size(143, 27);
				    this.textBox1.TabIndex = 23;
				    this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
				    this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
				    // VectoButton
				    this.VectoButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
				    this.VectoButton.BackColor = System.Drawing.SystemColors.Info;
				    this.VectoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.VectoButton.Image = ((System.Drawing.Image)(resources.GetObject("VectoButton.Image")));
				    this.VectoButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
				    this.VectoButton.Location = new System.Drawing.Point(783, 39);
				    this.VectoButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.VectoButton.Name = "VectoButton";
				    this.VectoButton.Size = new System.Drawing.Size(77, 60);
				    this.VectoButton.TabIndex = 26;
				    this.VectoButton.Text = "Vecto";
				    this.VectoButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				    this.VectoButton.UseVisualStyleBackColor = false;
				    this.VectoButton.Click += new System.EventHandler(this.VectoButton_Click);
				    // PDFButton
				    this.PDFButton.BackColor = System.Drawing.SystemColors.Info;
				    this.PDFButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
				    this.PDFButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.PDFButton.Image = ((System.Drawing.Image)(resources.GetObject("PDFButton.Image")));
				    this.PDFButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
				    this.PDFButton.Location = new System.Drawing.Point(384, 39);
				    this.PDFButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.PDFButton.Name = "PDFButton";
				    this.PDFButton.Size = new System.Drawing.Size(90, 60);
				    this.PDFButton.TabIndex = 28;
				    this.PDFButton.Text = "PDF";
				    this.PDFButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				    this.PDFButton.UseVisualStyleBackColor = false;
				    this.PDFButton.Click += new System.EventHandler(this.PDFButton_Click);
				    // HelpButton
				    this.HelpButton.BackColor = System.Drawing.SystemColors.Info;
				    this.HelpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.HelpButton.Image = ((System.Drawing.Image)(resources.GetObject("HelpButton.Image")));
				    this.HelpButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
				    this.HelpButton.Location = new System.Drawing.Point(685, 39);
				    this.HelpButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
				    this.HelpButton.Name = "HelpButton";
				    this.HelpButton.Size = new System.Drawing.Size(92, 62);
				    this.HelpButton.TabIndex = 29;
				    this.HelpButton.Text = "Help";
				    this.HelpButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				    this.HelpButton.UseVisualStyleBackColor = false;
				    this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
				    // textBoxProtocol
				    this.textBoxProtocol.BackColor = System.Drawing.Color.MistyRose;
				    this.textBoxProtocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.textBoxProtocol.Location = new System.Drawing.Point(261, 436);
				    this.textBoxProtocol.Multiline = true;
				    this.textBoxProtocol.Name = "textBoxProtocol";
				    this.textBoxProtocol.Size = new System.Drawing.Size(411, 53);
				    this.textBoxProtocol.TabIndex = 33;
				    this.textBoxProtocol.Visible = false;
				    // QuickViewButton
				    this.QuickViewButton.Location = new System.Drawing.Point(205, 125);
				    this.QuickViewButton.Name = "QuickViewButton";
				    this.QuickViewButton.Size = new System.Drawing.Size(61, 28);
				    this.QuickViewButton.TabIndex = 34;
				    this.QuickViewButton.Text = "Trace";
				    this.QuickViewButton.UseVisualStyleBackColor = true;
				    this.QuickViewButton.Visible = false;
				    this.QuickViewButton.Click += new System.EventHandler(this.QuickViewButton_Click);
				    // BibCheckBox
				    this.BibCheckBox.AutoSize = true;
				    this.BibCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.BibCheckBox.Location = new System.Drawing.Point(305, 124);
				    this.BibCheckBox.Margin = new System.Windows.Forms.Padding(4);
				    this.BibCheckBox.Name = "BibCheckBox";
				    this.BibCheckBox.Size = new System.Drawing.Size(129, 29);
				    this.BibCheckBox.TabIndex = 35;
				    this.BibCheckBox.Text = "Bibliotheek";
				    this.BibCheckBox.UseVisualStyleBackColor = true;
				    this.BibCheckBox.CheckedChanged += new System.EventHandler(this.BibCheckBox_CheckedChanged);
				    // tabControl1
				    this.tabControl1.Controls.Add(this.tabPage1);
				    this.tabControl1.Controls.Add(this.tabPage2);
				    this.tabControl1.Controls.Add(this.tabPage3);
				    this.tabControl1.Controls.Add(this.tabPage4);
				    this.tabControl1.Controls.Add(this.tabPage5);
				    this.tabControl1.Controls.Add(this.tabPage6);
				    this.tabControl1.Controls.Add(this.tabPage7);
				    this.tabControl1.Location = new System.Drawing.Point(426, 125);
				    this.tabControl1.Name = "tabControl1";
				    this.tabControl1.SelectedIndex = 0;
				    this.tabControl1.Size = new System.Drawing.Size(551, 28);
				    this.tabControl1.TabIndex = 37;
				    this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.BibCheckBox_CheckedChanged);
				    // tabPage1
				    this.tabPage1.Location = new System.Drawing.Point(4, 29);
				    this.tabPage1.Name = "tabPage1";
				    this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
				    this.tabPage1.Size = new System.Drawing.Size(543, 0);
				    this.tabPage1.TabIndex = 0;
				    this.tabPage1.Text = "Alle";
				    this.tabPage1.UseVisualStyleBackColor = true;
				    // tabPage2
				    this.tabPage2.BackColor = System.Drawing.Color.LightSalmon;
				    this.tabPage2.Location = new System.Drawing.Point(4, 29);
				    this.tabPage2.Name = "tabPage2";
				    this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
				    this.tabPage2.Size = new System.Drawing.Size(543, 0);
				    this.tabPage2.TabIndex = 1;
				    this.tabPage2.Text = "Infarct";
				    this.tabPage2.UseVisualStyleBackColor = true;
				    // tabPage3
				    this.tabPage3.Location = new System.Drawing.Point(4, 29);
				    this.tabPage3.Name = "tabPage3";
				    this.tabPage3.Size = new System.Drawing.Size(543, 0);
				    this.tabPage3.TabIndex = 2;
				    this.tabPage3.Text = "Hypertrofie";
				    this.tabPage3.UseVisualStyleBackColor = true;
				    // tabPage4
				    this.tabPage4.BackColor = System.Drawing.SystemColors.Highlight;
				    this.tabPage4.Location = new System.Drawing.Point(4, 29);
				    this.tabPage4.Name = "tabPage4";
				    this.tabPage4.Size = new System.Drawing.Size(543, 0);
				    this.tabPage4.TabIndex = 3;
				    this.tabPage4.Text = "Bundeltakblok";
				    this.tabPage4.UseVisualStyleBackColor = true;
				    // tabPage5
				    this.tabPage5.Location = new System.Drawing.Point(4, 29);
				    this.tabPage5.Name = "tabPage5";
				    this.tabPage5.Size = new System.Drawing.Size(543, 0);
				    this.tabPage5.TabIndex = 4;
				    this.tabPage5.Text = "Preexcitatie";
				    this.tabPage5.UseVisualStyleBackColor = true;
				    // tabPage6
				    this.tabPage6.Location = new System.Drawing.Point(4, 29);
				    this.tabPage6.Name = "tabPage6";
				    this.tabPage6.Size = new System.Drawing.Size(543, 0);
				    this.tabPage6.TabIndex = 5;
				    this.tabPage6.Text = "Rythme";
				    this.tabPage6.UseVisualStyleBackColor = true;
				    // tabPage7
				    this.tabPage7.Location = new System.Drawing.Point(4, 29);
				    this.tabPage7.Name = "tabPage7";
				    this.tabPage7.Size = new System.Drawing.Size(543, 0);
				    this.tabPage7.TabIndex = 6;
				    this.tabPage7.Text = "Varia";
				    this.tabPage7.UseVisualStyleBackColor = true;
				    // CounterTextBox
				    this.CounterTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.CounterTextBox.ForeColor = System.Drawing.SystemColors.Highlight;
				    this.CounterTextBox.Location = new System.Drawing.Point(1008, 125);
				    this.CounterTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.CounterTextBox.Name = "CounterTextBox";
				    this.CounterTextBox.Size = new System.Drawing.Size(39, 30);
				    this.CounterTextBox.TabIndex = 38;
				    this.CounterTextBox.Text = "0";
				    this.toolTip1.SetToolTip(this.CounterTextBox, "Counter");
				    // FourierButton
				    this.FourierButton.BackColor = System.Drawing.SystemColors.Info;
				    this.FourierButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 28.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.FourierButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
				    this.FourierButton.Location = new System.Drawing.Point(1241, 39);
				    this.FourierButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.FourierButton.Name = "FourierButton";
				    this.FourierButton.Size = new System.Drawing.Size(85, 62);
				    this.FourierButton.TabIndex = 44;
				    this.FourierButton.Text = "F";
				    this.toolTip1.SetToolTip(this.FourierButton, "Fourier analysis");
				    this.FourierButton.UseVisualStyleBackColor = false;
				    this.FourierButton.Visible = false;
				    this.FourierButton.Click += new System.EventHandler(this.FourierButton_Click);
				    // ImageButton
				    this.ImageButton.BackColor = System.Drawing.SystemColors.Info;
				    this.ImageButton.Font = new System.Drawing.Font("Times New Roman", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.ImageButton.Image = ((System.Drawing.Image)(resources.GetObject("ImageButton.Image")));
				    this.ImageButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
				    this.ImageButton.Location = new System.Drawing.Point(480, 40);
				    this.ImageButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.ImageButton.Name = "ImageButton";
				    this.ImageButton.Size = new System.Drawing.Size(85, 60);
				    this.ImageButton.TabIndex = 45;
				    this.ImageButton.Text = "Image";
				    this.ImageButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				    this.toolTip1.SetToolTip(this.ImageButton, "Image");
				    this.ImageButton.UseVisualStyleBackColor = false;
				    this.ImageButton.Click += new System.EventHandler(this.ImageButton_Click);
				    // ExtraButton
				    this.ExtraButton.BackColor = System.Drawing.SystemColors.Info;
				    this.ExtraButton.Font = new System.Drawing.Font("Times New Roman", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.ExtraButton.Image = ((System.Drawing.Image)(resources.GetObject("ExtraButton.Image")));
				    this.ExtraButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
				    this.ExtraButton.Location = new System.Drawing.Point(866, 39);
				    this.ExtraButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.ExtraButton.Name = "ExtraButton";
				    this.ExtraButton.Size = new System.Drawing.Size(85, 60);
				    this.ExtraButton.TabIndex = 46;
				    this.ExtraButton.Text = "Extra";
				    this.ExtraButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				    this.toolTip1.SetToolTip(this.ExtraButton, "Extra");
				    this.ExtraButton.UseVisualStyleBackColor = false;
				    this.ExtraButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ExtraButton_MouseClick);
				    // LoadEcgProtocolButton
				    this.LoadEcgProtocolButton.Location = new System.Drawing.Point(442, 152);
				    this.LoadEcgProtocolButton.Name = "LoadEcgProtocolButton";
				    this.LoadEcgProtocolButton.Size = new System.Drawing.Size(148, 44);
				    this.LoadEcgProtocolButton.TabIndex = 40;
				    this.LoadEcgProtocolButton.Text = "LoadEcgProtocol";
				    this.LoadEcgProtocolButton.UseVisualStyleBackColor = true;
				    this.LoadEcgProtocolButton.Visible = false;
				    this.LoadEcgProtocolButton.Click += new System.EventHandler(this.LoadEcgProtocolButton_Click);
				    // fileSystemWatcher1
				    this.fileSystemWatcher1.EnableRaisingEvents = true;
				    this.fileSystemWatcher1.SynchronizingObject = this;
				    // serialPort1
				    this.serialPort1.BaudRate = 115200;
				    // listView2
				    this.listView2.Activation = System.Windows.Forms.ItemActivation.OneClick;
				    this.listView2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.listView2.FullRowSelect = true;
				    this.listView2.HideSelection = false;
				    this.listView2.Location = new System.Drawing.Point(469, 289);
				    this.listView2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.listView2.MultiSelect = false;
				    this.listView2.Name = "listView2";
				    this.listView2.Size = new System.Drawing.Size(160, 70);
				    this.listView2.TabIndex = 42;
				    this.listView2.UseCompatibleStateImageBehavior = false;
				    this.listView2.Visible = false;
				    // timer1
				    this.timer1.Tick += new System.EventHandler(this.SetupButton_Click);
				    // MainForm
				    this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
				    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				    this.BackColor = System.Drawing.SystemColors.Info;
				    this.ClientSize = new System.Drawing.Size(1553, 523);
				    this.ControlBox = false;
				    this.Controls.Add(this.ExtraButton);
				    this.Controls.Add(this.ImageButton);
				    this.Controls.Add(this.FourierButton);
				    this.Controls.Add(this.listView2);
				    this.Controls.Add(this.LoadEcgProtocolButton);
				    this.Controls.Add(this.CounterTextBox);
				    this.Controls.Add(this.tabControl1);
				    this.Controls.Add(this.BibCheckBox);
				    this.Controls.Add(this.QuickViewButton);
				    this.Controls.Add(this.textBoxProtocol);
				    this.Controls.Add(this.HelpButton);
				    this.Controls.Add(this.PDFButton);
				    this.Controls.Add(this.listBox2);
				    this.Controls.Add(this.VectoButton);
				    this.Controls.Add(this.textBox1);
				    this.Controls.Add(this.RefButton);
				    this.Controls.Add(this.listBox1);
				    this.Controls.Add(this.PrintButton);
				    this.Controls.Add(this.SetupButton);
				    this.Controls.Add(this.listView1);
				    this.Controls.Add(this.QuitButton);
				    this.Controls.Add(this.ViewButton);
				    this.Controls.Add(this.RecordButton);
				    this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
				    this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
				    this.Name = "MainForm";
				    this.Text = "  Ecg F12 + L12";
				    this.Shown += new System.EventHandler(this.BibCheckBox_CheckedChanged);
				    this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
				    this.tabControl1.ResumeLayout(false);
				    ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
				    this.ResumeLayout(false);
				    this.PerformLayout();
			    }

		}
}
