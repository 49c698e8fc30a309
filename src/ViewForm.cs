/*
 * Builds and runs the ECG viewer window. The constructor sizes and places every control from the
 * primary screen's working area, sets colors and translated texts, and sizes the record scroll bar
 * from the length of the ECG file. DrawAllLeads loads the block chosen by hScrollBar1 and clears
 * the left panel. It then draws the grid and the leads through a raw device context and hands the
 * Graphics back for the lead names in DrawStringsAll. RB, MainForm.Cabrera and Previous decide
 * which leads are drawn and in what order, and Done stops repeated drawing passes. Settings shared
 * with the rest of the program are read from static MainForm fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Ecg
{
	public partial class ViewForm : Form
	{
		private System.ComponentModel.IContainer components;
		private Button QuitButton;
		private ColorDialog colorDialog1;
		private ToolTip toolTip1;
		private SplitContainer splitContainer1;
		private TextBox SexBox;
		private TextBox IdBox;
		private TextBox textBox1;
		private TextBox BirthBox;
		private TextBox FirstNameBox;
		private TextBox NameBox;
		private TabControl tabControl1;
		private TabPage Conc;
		private TabPage Hint;
		private TabPage Pers;
		private Label FreqLabel;
		private Label QTLabel;
		private Label QRSLabel;
		private Label PQLabel;
		private Label AxeTLabel;
		private Label AxeQRSLabel;
		private Label AxePLabel;
		private Label QTcLabel;
		private ListBox listBox1;
		private Label DrLabel;
		private Label ArrowLabel;
		private Button RefButton;
		private ListBox listBox2;
		private HScrollBar hScrollBar1;
		private Button PrintButton;
		private VScrollBar vScrollBar2;
		private VScrollBar vScrollBar3;
		private Label ConclusionLabel;
		private TextBox textBox3;
		private CheckBox HeightCheckBox;
		private Button MotivationButton;
		private HScrollBar hScrollBar2;
		private Panel VecPanel;
		private TextBox TtextBox3;
		private TextBox TtextBox2;
		private TextBox TtextBox1;
		private TextBox TtextBox6;
		private TextBox TtextBox5;
		private TextBox TtextBox4;
		private Label StatusLabel;
		private Button ActionButton;
		private Button PdfButton;
		private Button FiltersButton;
		private Button LeadsButton;
		private Button InvisibleButton1;
		private Button InvisibleButton2;
		private Button InvisibleButton3;
		private Button InvisibleButton4;
		private Button InvisibleButton5;
		private Button InvisibleButton6;
		private Button F1Button;
		private Button F2Button;
		private Button F3Button;
		private Button F4Button;
		private Button ButtonPrevious;
		private Button ImageButton;
		private Button CancelButton;
		private Button ButtonLWplus;
		private Button ButtonLWmin;
		/// <summary>
		/// Enabled at the end of the constructor only when TimerActivation is true.
		/// </summary>
		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// Win32 GDI functions that work on a raw device context; the int color arguments are
		/// COLORREF values packed as 0x00BBGGRR.
		/// </summary>
		[DllImport("gdi32.dll")]
		private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

		[DllImport("gdi32.dll")]
		private static extern IntPtr MoveToEx(IntPtr hdc, int x, int y,	IntPtr lpPoint);

		[DllImport("gdi32.dll")]
		private static extern bool LineTo(IntPtr hdc, int x, int y);

		/// <summary>
		/// Pens and brushes created through these are GDI objects that must be released with
		/// DeleteObject once they are no longer selected into a device context.
		/// </summary>
		[DllImport("gdi32.dll")]		
		private static extern IntPtr CreatePen(PenStyles enPenStyle, int nWidth, int crColor);
		
		[DllImport("gdi32.dll")]
		private static extern IntPtr CreateSolidBrush(BrushStyles enBrushStyle, int crColor);
		
		[DllImport("gdi32.dll")]
		private static extern bool DeleteObject(IntPtr hObject);
		
		/// <summary>
		/// Returns the object that was selected before, which has to be selected back before the
		/// new object can be deleted.
		/// </summary>
		[DllImport("gdi32.dll")]
		private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);
		
		[DllImport("gdi32.dll")]
		private static extern bool Rectangle(IntPtr hdc, int X1, int Y1, int X2, int Y2);
		
		[DllImport("gdi32.dll")]
		public static extern int SetTextColor(IntPtr hDC,   int crColor);
		
		/// <summary>
		/// cbString is the number of characters taken from lpString.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern bool TextOut(IntPtr hdc, int nXStart, int nYStart, string lpString, int cbString);
		
		/// <summary>
		/// Each form creates its own helper instances, so two open viewers do not share them
		/// through these fields.
		/// </summary>
		EcgFileIO MyEcgFileIO=new EcgFileIO();
		Language MyLanguage=new Language();
		EcgProtocol MyEcgProtocol=new EcgProtocol();
		EcgFilter MyEcgFilter=new EcgFilter();
		DrawView MyDrawView=new DrawView();
		Hints MyHints=new Hints();
		
		/// <summary>
		/// Starts at 1, so the first drawing pass shows all twelve leads in two columns; values 5
		/// and 6 make DrawAllLeads return before any data is loaded.
		/// </summary>
		int RB=1;
		int LeadSelection;
		/// <summary>
		/// Set to 1 by every drawing pass in DrawAllLeads; while it is above 0 that method stops
		/// right after loading the block, so it must be reset to 0 before a new pass can draw.
		/// </summary>
		int Done;
		int GlobalCor;
		int SingleLeadView;
		/// <summary>
		/// When 1, DrawAllLeads draws the selected leads a second time with second argument 1; when
		/// 0, loading the first block is followed by a call to Paint.
		/// </summary>
		int Previous;
		int VecDrawed;
		int GlobalImportant;
		int OldPositionOfRecord;
		bool Saved;
		
		/// <summary>
		/// MainForm.EcgFileName must name an existing file, because FileInfo.Length below throws
		/// FileNotFoundException otherwise; dist becomes the splitter distance.
		/// </summary>
		public ViewForm(int dist, bool TimerActivation)
		{
			string TitleString="";
			
			InitializeComponent();
			
			MyLanguage.Translate();
			
			// MyFondColor first holds the background color and is then reused for the button color
			// taken from MainForm.IconColor.
			System.Drawing.Color MyFondColor=Functies.kleur(MainForm.FondColor);
			
			BackColor=MyFondColor;
			splitContainer1.Panel2.BackColor=MyFondColor;
			splitContainer1.Panel2.BackColor=MyFondColor;
			
			MyFondColor=Functies.kleur(MainForm.IconColor);
			
			QuitButton.BackColor=MyFondColor;
			CancelButton.BackColor=MyFondColor;
			RefButton.BackColor=MyFondColor;
			PrintButton.BackColor=MyFondColor;
			PdfButton.BackColor=MyFondColor;
			ImageButton.BackColor=MyFondColor;
			MotivationButton.BackColor=MyFondColor;
			LeadsButton.BackColor=MyFondColor;
			FiltersButton.BackColor=MyFondColor;
			ButtonPrevious.BackColor=MyFondColor;
			ActionButton.BackColor=MyFondColor;
			
			QuitButton.Text=MyLanguage.str1070;
			ButtonPrevious.Text=MyLanguage.str1735;
			ConclusionLabel.Text=MyLanguage.str1731;
			toolTip1.SetToolTip(QuitButton,MyLanguage.str1070);
			
			string str1=MyLanguage.str1030;
			str1=str1.Replace('&',' ');
			Text=str1;
			// Places the window 20 px left of and 80 px above the screen origin, and makes it 14
			// px wider and 22 px taller than the working area.
			Top=-80;
			Left=-20;
			Width=Screen.PrimaryScreen.WorkingArea.Width+14;
			Height=Screen.PrimaryScreen.WorkingArea.Height+22;
			
			// Clamps the shared thickness to 1..6 and writes it back to MainForm, so a stored 0
			// becomes 1 and 9 becomes 6 for every later reader.
			if(MainForm.SignalThickness<1) MainForm.SignalThickness=1;
			if(MainForm.SignalThickness>6) MainForm.SignalThickness=6;
			
			splitContainer1.Left=1;
			splitContainer1.Top=50;
			splitContainer1.SplitterWidth=4;
			splitContainer1.Width=Screen.PrimaryScreen.WorkingArea.Width;
			splitContainer1.Height=Screen.PrimaryScreen.WorkingArea.Height*9/10;
			
			// The toolbar is laid out in units of one twenty-first of the form width, with 1 px
			// gaps. For a 1920 px working area, Width is 1934 and V is 92, so hScrollBar1 is 276
			// px wide and LeadsButton starts at 279.
			int V=Width/21;
			int H=1;
			
			hScrollBar1.Left=H*2;
			hScrollBar1.Top=2;
			hScrollBar1.Width=V*3;
			hScrollBar1.Height=44;
			LeadsButton.Left=V*3+H*3;
			LeadsButton.Top=2;
			LeadsButton.Width=V*2;
			LeadsButton.Height=46;
			LeadsButton.Text=MyLanguage.str1917;
			ButtonPrevious.Left=V*5+H*4;
			ButtonPrevious.Top=2;
			ButtonPrevious.Width=V*2;
			ButtonPrevious.Height=46;
			FiltersButton.Left=V*7+H*5;
			FiltersButton.Top=2;
			FiltersButton.Width=V*2;
			FiltersButton.Height=46;
			FiltersButton.Text=MyLanguage.str1730;
			RefButton.Left=V*9+H*6;
			RefButton.Top=2;
			RefButton.Width=V;
			RefButton.Height=46;
			PrintButton.Left=V*10+H*7;
			PrintButton.Top=2;
			PrintButton.Width=V;
			PrintButton.Height=46;
			PrintButton.Text=MyLanguage.str1120;
			PdfButton.Left=V*11+H*8;
			PdfButton.Top=2;
			PdfButton.Width=V;
			PdfButton.Height=46;
			ImageButton.Left=V*12+H*9;
			ImageButton.Top=2;
			ImageButton.Width=V;
			ImageButton.Height=46;
			ActionButton.Left=V*13+H*10;
			ActionButton.Top=2;
			ActionButton.Width=V*2;
			ActionButton.Height=46;
			ActionButton.Text=MyLanguage.str1918;
			MotivationButton.Left=V*15+H*11;
			MotivationButton.Top=2;
			MotivationButton.Width=V*2;
			MotivationButton.Height=46;
			MotivationButton.Text=MyLanguage.str1919;
			CancelButton.Left=V*17+H*12;
			CancelButton.Top=2;
			CancelButton.Width=V*3/2;
			CancelButton.Height=46;
			CancelButton.Text=MyLanguage.str1850;
			// Quit follows Cancel directly instead of using a V multiple: with V=92, Cancel starts
			// at 1576 and is 138 wide, so Quit starts at 1715 and ends at 1853, inside the 1934 px
			// form.
			QuitButton.Left=CancelButton.Left+H+CancelButton.Width;
			QuitButton.Top=2;
			QuitButton.Width=V*3/2;
			QuitButton.Height=46;
			QuitButton.Text=MyLanguage.str1140;

			// Keeps the splitter inside the screen: on a 1920 px working area any dist above 1914
			// becomes 1875, while 1914 itself is kept.
			if(dist>Screen.PrimaryScreen.WorkingArea.Width-6)
			{
				dist=Screen.PrimaryScreen.WorkingArea.Width-45;
			}
			splitContainer1.SplitterDistance=dist;

			// Panel2's width depends on SplitterDistance, so this line has to come after the
			// splitter is set. Size is read because Mono gives a panel's Width as 0 until the form
			// is shown.
			tabControl1.Width=splitContainer1.Panel2.Size.Width-25;

			// Bottom-aligns the status label with the split container.
			StatusLabel.Top=splitContainer1.Top+splitContainer1.Height-StatusLabel.Height;
			StatusLabel.Left=35;
			StatusLabel.Visible=true;
			// Only these four filter pairs set a title; any other pair, such as GlobalFilter 2
			// with GlobalDriftFilter 0, leaves TitleString empty.
			if(MainForm.GlobalFilter==0 && MainForm.GlobalDriftFilter==0) TitleString=MyLanguage.str1730+" "+MyLanguage.str1925;
			if(MainForm.GlobalFilter==1 && MainForm.GlobalDriftFilter==0) TitleString=MyLanguage.str1730+" 0.005..105 Hertz -3dB";
			if(MainForm.GlobalFilter==1 && MainForm.GlobalDriftFilter==1) TitleString=MyLanguage.str1730+" 0.016..105 Hertz -3dB";
			if(MainForm.GlobalFilter==2 && MainForm.GlobalDriftFilter==1) TitleString=MyLanguage.str1730+" 0.016..40 Hertz -3dB";
			if(MainForm.ViewStatusLabel==1) 
			{
				StatusLabel.Text=TitleString+"   "+MyLanguage.str1904;
			}
			else
			{
				StatusLabel.Text=TitleString;
			}

			// diff is 35 for a form up to 1000 px wide and 30 above. On a 1920 x 1040 working
			// area, Width is 1934, so diff is 30, BreedteNaam is 230, H_Drup is 29, A is 16 and
			// H_row is 41.
			int diff=35;
			if(Width>1000) diff=30;
			int BreedteNaam=(Screen.PrimaryScreen.WorkingArea.Width*diff/250);
			int H_Drup=(Screen.PrimaryScreen.WorkingArea.Height*7/250);
			int A=(Screen.PrimaryScreen.WorkingArea.Height*4/250); 
			int H_row=Screen.PrimaryScreen.WorkingArea.Height*40/1000;
			NameBox.Left=2;
			NameBox.Top=A; 
			NameBox.Width=BreedteNaam; 
			NameBox.Height=H_Drup;
			// NameBox starts at 2, so adding 8 to its width leaves a 6 px gap before FirstNameBox.
			FirstNameBox.Left=NameBox.Width+8;
			FirstNameBox.Top=A; 
			FirstNameBox.Width=BreedteNaam*3/5;
			FirstNameBox.Height=H_Drup;
			BirthBox.Left=2;
			BirthBox.Top=NameBox.Top+NameBox.Height+A; 
			// The two row widths scale with diff as well: with BreedteNaam 230 and diff 30,
			// BirthBox is 184 px, IdBox 138 px and SexBox 46 px.
			BirthBox.Width=BreedteNaam*4*diff/150;
			BirthBox.Height=H_Drup;
			IdBox.Top=BirthBox.Top;
			IdBox.Left=BirthBox.Width+8; 
			IdBox.Width=BreedteNaam*3*diff/150;
			IdBox.Height=H_Drup;
			SexBox.Left=IdBox.Left+IdBox.Width+2;
			SexBox.Top=BirthBox.Top; 
			SexBox.Width=BreedteNaam/5;
			SexBox.Height=H_Drup;

			// The eight measurement labels form two rows, H_row apart, of four columns at roughly
			// 0, 1/4, 1/2 and 3/4 of Panel2's width.
			FreqLabel.Left=2;
			FreqLabel.Top=IdBox.Top+H_row+2;
			
			AxePLabel.Left=2+splitContainer1.Panel2.Size.Width/4;
			AxePLabel.Top=FreqLabel.Top;
			
			AxeQRSLabel.Left=-2+splitContainer1.Panel2.Size.Width/2;
			AxeQRSLabel.Top=FreqLabel.Top;
			
			AxeTLabel.Left=2+splitContainer1.Panel2.Size.Width*3/4;
			AxeTLabel.Top=FreqLabel.Top;
			
			PQLabel.Left=2;
			PQLabel.Top=FreqLabel.Top+H_row;

			QRSLabel.Left=-2+splitContainer1.Panel2.Size.Width/4;
			QRSLabel.Top=FreqLabel.Top+H_row;

			QTLabel.Left=-2+splitContainer1.Panel2.Size.Width/2;
			QTLabel.Top=FreqLabel.Top+H_row;

			QTcLabel.Left=-4+splitContainer1.Panel2.Size.Width*3/4;
			QTcLabel.Top=FreqLabel.Top+H_row;

			System.Drawing.Font z=new Font("Microsoft Sans Serif",8);

			// The smaller font is applied only when diff is 35, that is when the form is at most
			// 1000 px wide.
			if(diff==35)
			{
				FreqLabel.Font=z;
				AxePLabel.Font=z;
				AxeQRSLabel.Font=z;
				AxeTLabel.Font=z;
				PQLabel.Font=z;
				QRSLabel.Font=z;
				QTLabel.Font=z;
				QTcLabel.Font=z;
				tabControl1.Font=z;
			}

			// The left-pane controls are placed at fixed fractions of the form's height and width.
			// With Height 1062, tabControl1 starts at 199 and listBox1 at 237.
			tabControl1.Left=6;
			tabControl1.Top=(Height*36)/192;
			tabControl1.SelectedIndex=0;

			listBox1.Left=6;
			listBox1.Top=Height*43/192;
			listBox1.Width=Width*25/96;
			listBox1.Height=Height*33/192;

			ArrowLabel.Left=6;
			ArrowLabel.Top=Height*75/192;
			ArrowLabel.Width=60;
			ArrowLabel.Height=36;

			ConclusionLabel.Left=ArrowLabel.Left+ArrowLabel.Width;
			ConclusionLabel.Top=ArrowLabel.Top+4;

			textBox1.Left=6;
			textBox1.Top=(Height*42)/96;
			textBox1.Width=Width*25/96;
			textBox1.Height=(Height*16)/96;

			// The six TtextBox controls are stacked directly under each other, each Height/28
			// tall, starting at 41/96 of the form height.
			TtextBox1.Left=6;
			TtextBox1.Top=(Height*41)/96;
			TtextBox1.Width=Width*25/96;
			TtextBox1.Height=Height/28;

			TtextBox2.Left=6;
			TtextBox2.Top=((Height*41)/96)+TtextBox1.Height;
			TtextBox2.Width=Width*25/96;
			TtextBox2.Height=Height/28;

			TtextBox3.Left=6;
			TtextBox3.Top=((Height*41)/96)+(TtextBox1.Height*2);
			TtextBox3.Width=Width*25/96;
			TtextBox3.Height=Height/28;

			TtextBox4.Left=6;
			TtextBox4.Top=((Height*41)/96)+(TtextBox1.Height*3);
			TtextBox4.Width=Width*25/96;
			TtextBox4.Height=Height/28;

			TtextBox5.Left=6;
			TtextBox5.Top=((Height*41)/96)+(TtextBox1.Height*4);
			TtextBox5.Width=Width*25/96;
			TtextBox5.Height=Height/28;

			TtextBox6.Left=6;
			TtextBox6.Top=((Height*41)/96)+(TtextBox1.Height*5);
			TtextBox6.Width=Width*25/96;
			TtextBox6.Height=Height/28;

			DrLabel.Left=6;
			DrLabel.Top=Height*240/384;
			DrLabel.Width=Width*23/96;

			VecPanel.Left=6;
			VecPanel.Top=Height*63/96;
			VecPanel.Width=Width*18/96;
			VecPanel.Height=(Height*20/96)+2;

			// Four scroll steps are allowed per 55000 bytes of file. A 550000-byte file gives
			// Maximum 40, and the caption reads 0/100 sec. Files under 55000 bytes are raised to
			// 4, which reads 0/10 sec.
			FileInfo MyFileInfo=new FileInfo(MainForm.EcgFileName);
			long Lengte=MyFileInfo.Length;
			hScrollBar1.Maximum=((int)Lengte*4/55000);
			if(hScrollBar1.Maximum<4) hScrollBar1.Maximum=4; 
			hScrollBar1.SmallChange=1;
			hScrollBar1.LargeChange=1;
			hScrollBar1.Minimum=0;

			// Maximum/4 is an integer division, so Maximum 41 still reads 100 sec.
			toolTip1.SetToolTip(hScrollBar1,"0/"+((hScrollBar1.Maximum/4*10).ToString())+" sec");
			str1=MyLanguage.str1030;
			str1=str1.Replace('&',' ');
			Text=str1+"   0/"+((hScrollBar1.Maximum/4*10).ToString())+" sec";

			// Setting Value outside the bar's Minimum..Maximum throws ArgumentOutOfRangeException,
			// so an out-of-range MainForm.FREQSENS falls back to 50.
			try {
				vScrollBar2.Value=MainForm.FREQSENS;
			}
			catch {
				vScrollBar2.Value=50;
			}
			// Both vertical bars and the check box are bottom-aligned inside Panel1, and
			// vScrollBar3 and the check box are pushed against its right edge.
			vScrollBar2.Top=splitContainer1.Panel1.Bottom-(vScrollBar3.Height+6);
			vScrollBar3.Top=splitContainer1.Panel1.Bottom-(vScrollBar3.Height+6);
			vScrollBar3.Left=splitContainer1.Panel1.Size.Width-vScrollBar3.Width;
			HeightCheckBox.Top=splitContainer1.Panel1.Bottom-(HeightCheckBox.Height+2);
			HeightCheckBox.Left=splitContainer1.Panel1.Size.Width-(HeightCheckBox.Width+vScrollBar3.Width);
			hScrollBar2.Left=splitContainer1.Panel1.Left+220;
			hScrollBar2.Top=splitContainer1.Panel1.Top+12;
			GlobalCor=Height/8;
			splitContainer1.Panel1.BackColor=System.Drawing.Color.Transparent;
			if(TimerActivation) timer1.Enabled=true;
		}
		
		/// <summary>
		/// Reloads the current block and redraws Panel1: background fill, grid and leads through
		/// GDI on the panel's HDC, then lead names through GDI+, and finally the vector panel. Only
		/// the leads chosen by RB and MainForm.Cabrera are drawn.
		/// </summary>
		void DrawAllLeads(object sender, EventArgs e)
		{
			int Factor=MainForm.GlobalDivider*4;
			if(HeightCheckBox.Checked) Factor*=2;

			// These resets happen before the RB 5 and 6 early returns, so those modes still hide
			// hScrollBar2 and clear VecDrawed.
			SingleLeadView=0;
			hScrollBar2.Visible=false;
			VecDrawed=0;
			if(RB==5) return;
			if(RB==6) return;
			
			// This holds the block index before loading, computed as Value/4 as for loading.
			OldPositionOfRecord=hScrollBar1.Value/4;
			// Scroll values 0..3 all load block 0. From 4 upwards the block is Value/4, so
			// Value 4 loads block 1 and Value 8 loads block 2.
			if(hScrollBar1.Value<4)
			{
				MyEcgFileIO.loadEcgData(MainForm.EcgFileName,0);
				// The Paint call happens only for the first block and only when Previous is 0, and
				// it comes before the Done check.
				if(Previous==0)
				{
					Paint(sender, e);
				}
			}
			else
			{
				MyEcgFileIO.loadEcgData(MainForm.EcgFileName,hScrollBar1.Value/4);
			}
			
			// Reached after loading, so a call made while Done is set still replaces the loaded
			// block but draws nothing.
			if(Done>0) return;

			FilterStatus(sender,e);

			// Clears the whole panel with the background color before any lead is drawn, and the
			// brush is disposed at once because only this fill uses it.
			System.Drawing.Graphics g1=splitContainer1.Panel1.CreateGraphics();
			System.Drawing.SolidBrush MyBrush1=new System.Drawing.SolidBrush(Functies.kleur(MainForm.FondColor));
			System.Drawing.Rectangle MyRectangle1=new System.Drawing.Rectangle(0,0,splitContainer1.Panel1.Width,splitContainer1.Panel1.Height);
			g1.FillRectangle(MyBrush1,MyRectangle1);
			MyBrush1.Dispose();
			splitContainer1.Panel1.BackColor=System.Drawing.Color.Transparent;

			// From here until ReleaseHdc, drawing goes through the raw HDC; GDI+ calls on g1 in
			// this span would fail because the Graphics is locked while its HDC is out.
			IntPtr MyIntPtr=g1.GetHdc();
			DrawCanvasGrid(MyIntPtr);
			
			// RB 1 draws six limb leads and leads 7..12, RB 2 only the limb leads, and RB 3 only
			// leads 7..12. Any other value draws the grid and labels but no leads.
			if(RB==1)
			{
				if(MainForm.Cabrera==0)
				{
					DrawSingleLead(MyIntPtr,1,0);
					DrawSingleLead(MyIntPtr,2,0);
					DrawSingleLead(MyIntPtr,3,0);
					DrawSingleLead(MyIntPtr,4,0);
					DrawSingleLead(MyIntPtr,5,0);
					DrawSingleLead(MyIntPtr,6,0);
				}
				else if(MainForm.Cabrera==1)
				{
					// In this order the index -4 takes the third slot, which DrawStringsAll labels
					// -AVR at 30°.
					DrawSingleLead(MyIntPtr,5,0);// AVL
					DrawSingleLead(MyIntPtr,1,0);// I
					DrawSingleLead(MyIntPtr,-4,0);// -AVR
					DrawSingleLead(MyIntPtr,2,0);// II
					DrawSingleLead(MyIntPtr,6,0);// AVF
					DrawSingleLead(MyIntPtr,3,0);// III
				}
				DrawSingleLead(MyIntPtr,7,0);
				DrawSingleLead(MyIntPtr,8,0);
				DrawSingleLead(MyIntPtr,9,0);
				DrawSingleLead(MyIntPtr,10,0);
				DrawSingleLead(MyIntPtr,11,0);
				DrawSingleLead(MyIntPtr,12,0);
				Done=1;
			}
			else if(RB==2)
			{
				if(MainForm.Cabrera==0)
				{
					DrawSingleLead(MyIntPtr,1,0);
					DrawSingleLead(MyIntPtr,2,0);
					DrawSingleLead(MyIntPtr,3,0);
					DrawSingleLead(MyIntPtr,4,0);
					DrawSingleLead(MyIntPtr,5,0);
					DrawSingleLead(MyIntPtr,6,0);
				}
				else if(MainForm.Cabrera==1)
				{
					DrawSingleLead(MyIntPtr,5,0);// AVL
					DrawSingleLead(MyIntPtr,1,0);// I
					DrawSingleLead(MyIntPtr,-4,0);// -AVR
					DrawSingleLead(MyIntPtr,2,0);// II
					DrawSingleLead(MyIntPtr,6,0);// AVF
					DrawSingleLead(MyIntPtr,3,0);// III
				}
				Done=1;
			}
			else if(RB==3)
			{
				DrawSingleLead(MyIntPtr,7,0);
				DrawSingleLead(MyIntPtr,8,0);
				DrawSingleLead(MyIntPtr,9,0);
				DrawSingleLead(MyIntPtr,10,0);
				DrawSingleLead(MyIntPtr,11,0);
				DrawSingleLead(MyIntPtr,12,0);
				Done=1;
			}

			// The second pass repeats exactly the same lead selection and order as above, with 1
			// as the second argument.
			if(Previous==1)
			{
				if(RB==1)
				{
					if(MainForm.Cabrera==0)
					{
						DrawSingleLead(MyIntPtr,1,1);
						DrawSingleLead(MyIntPtr,2,1);
						DrawSingleLead(MyIntPtr,3,1);
						DrawSingleLead(MyIntPtr,4,1);
						DrawSingleLead(MyIntPtr,5,1);
						DrawSingleLead(MyIntPtr,6,1);
					}
					else if(MainForm.Cabrera==1)
					{
						DrawSingleLead(MyIntPtr,5,1);// AVL
						DrawSingleLead(MyIntPtr,1,1);// I
						DrawSingleLead(MyIntPtr,-4,1);// -AVR
						DrawSingleLead(MyIntPtr,2,1);// II
						DrawSingleLead(MyIntPtr,6,1);// AVF
						DrawSingleLead(MyIntPtr,3,1);// III
				 	}
					DrawSingleLead(MyIntPtr,7,1);
					DrawSingleLead(MyIntPtr,8,1);
					DrawSingleLead(MyIntPtr,9,1);
					DrawSingleLead(MyIntPtr,10,1);
					DrawSingleLead(MyIntPtr,11,1);
					DrawSingleLead(MyIntPtr,12,1);
				}
				else if(RB==2)
				{
					if(MainForm.Cabrera==0)
					{
						DrawSingleLead(MyIntPtr,1,1);
						DrawSingleLead(MyIntPtr,2,1);
						DrawSingleLead(MyIntPtr,3,1);
						DrawSingleLead(MyIntPtr,4,1);
						DrawSingleLead(MyIntPtr,5,1);
						DrawSingleLead(MyIntPtr,6,1);
					}
					else if(MainForm.Cabrera==1)
					{
						DrawSingleLead(MyIntPtr,5,1);// AVL
						DrawSingleLead(MyIntPtr,1,1);// I
						DrawSingleLead(MyIntPtr,-4,1);// -AVR
						DrawSingleLead(MyIntPtr,2,1);// II
						DrawSingleLead(MyIntPtr,6,1);// AVF
						DrawSingleLead(MyIntPtr,3,1);// III
					}
				}
				else if(RB==3)
				{
					DrawSingleLead(MyIntPtr,7,1);
					DrawSingleLead(MyIntPtr,8,1);
					DrawSingleLead(MyIntPtr,9,1);
					DrawSingleLead(MyIntPtr,10,1);
					DrawSingleLead(MyIntPtr,11,1);
					DrawSingleLead(MyIntPtr,12,1);
				}
			}
			
			// The HDC must be released before DrawStringsAll, because that method draws on g1
			// through GDI+.
			g1.ReleaseHdc(MyIntPtr);
			
			DrawStringsAll(g1);
			
			g1.Dispose();
			// Set here as well, so an RB value without a lead branch, such as 4, also blocks the
			// next pass.
			Done=1;
			
			DrawVecPanel(sender, e);
			GlobalImportant=1;
		}

		/// <summary>
		/// Factor is four times MainForm.GlobalDivider and doubles when HeightCheckBox is checked:
		/// a divider of 2 gives 8, or 16 when checked.
		/// </summary>
		void DrawCanvasGrid(IntPtr hdc)
		{
			int Factor=MainForm.GlobalDivider*4;
			if(HeightCheckBox.Checked) Factor*=2;

			MyDrawView.DrawCanvasGrid(hdc,splitContainer1.Panel1.Width,splitContainer1.Panel1.Height,Factor);
		}
		
		/// <summary>
		/// Writes the lead names in six rows, Lgrid apart and starting at T1. With a 900 px panel,
		/// Lgrid is 143 and T1 is 50, so the rows sit at y = 50, 193, 336, 479, 622 and 765.
		/// </summary>
		void DrawStringsAll(System.Drawing.Graphics g)
		{
			int Ldiv2=splitContainer1.Panel1.Width/2;
			int Lgrid=splitContainer1.Panel1.Height*23/144;
			int T1=splitContainer1.Panel1.Height/18;
			
			// Brushes.Black is a shared stock brush, so only the two fonts created here are
			// disposed at the end.
			System.Drawing.Brush MijnBrush1=System.Drawing.Brushes.Black;
			System.Drawing.Font MijnFont=new System.Drawing.Font("Arial",10);
			System.Drawing.Font MijnFont1=new System.Drawing.Font("Arial",9);
			vScrollBar2.Visible=true;
			// RB 1 uses two columns, limb leads at a quarter and V1..V6 at three quarters of the
			// width, and hides vScrollBar2; RB 2 and 3 use one column at half width with
			// vScrollBar2 shown.
			if(RB==1)
			{
				vScrollBar2.Visible=false;
				Ldiv2=splitContainer1.Panel1.Width/4;
				if(MainForm.Cabrera==0)
				{
					g.DrawString("I",MijnFont,MijnBrush1,Ldiv2,T1);
					g.DrawString("II",MijnFont,MijnBrush1,Ldiv2,Lgrid+T1);
					g.DrawString("III",MijnFont,MijnBrush1,Ldiv2,2*Lgrid+T1);
					g.DrawString("AVR",MijnFont,MijnBrush1,Ldiv2,3*Lgrid+T1);
					g.DrawString("AVL",MijnFont,MijnBrush1,Ldiv2,4*Lgrid+T1);
					g.DrawString("AVF",MijnFont,MijnBrush1,Ldiv2,5*Lgrid+T1);
				}
				else if(MainForm.Cabrera==1)
				{
					g.DrawString("AVL",MijnFont,MijnBrush1,Ldiv2,T1);
					g.DrawString("I",MijnFont,MijnBrush1,Ldiv2,Lgrid+T1);
					g.DrawString("-AVR",MijnFont,MijnBrush1,Ldiv2,2*Lgrid+T1);
					g.DrawString("II",MijnFont,MijnBrush1,Ldiv2,3*Lgrid+T1);
					g.DrawString("AVF",MijnFont,MijnBrush1,Ldiv2,4*Lgrid+T1);
					g.DrawString("III",MijnFont,MijnBrush1,Ldiv2,5*Lgrid+T1);
					// The angle labels appear only in the Cabrera order. They sit at x = 5 and 20
					// px below each lead name, running from -30° for AVL to 120° for III in 30°
					// steps.
					g.DrawString("-30°",MijnFont1,MijnBrush1,5,T1+20);
					g.DrawString("0°",MijnFont1,MijnBrush1,5,Lgrid+T1+20);
					g.DrawString("30°",MijnFont1,MijnBrush1,5,2*Lgrid+T1+20);
					g.DrawString("60°",MijnFont1,MijnBrush1,5,3*Lgrid+T1+20);
					g.DrawString("90°",MijnFont1,MijnBrush1,5,4*Lgrid+T1+20);
					g.DrawString("120°",MijnFont1,MijnBrush1,5,5*Lgrid+T1+20);
				}
				Ldiv2=splitContainer1.Panel1.Width*3/4;
				g.DrawString("V1",MijnFont,MijnBrush1,Ldiv2,T1);
				g.DrawString("V2",MijnFont,MijnBrush1,Ldiv2,Lgrid+T1);
				g.DrawString("V3",MijnFont,MijnBrush1,Ldiv2,2*Lgrid+T1);
				g.DrawString("V4",MijnFont,MijnBrush1,Ldiv2,3*Lgrid+T1);
				g.DrawString("V5",MijnFont,MijnBrush1,Ldiv2,4*Lgrid+T1);
				g.DrawString("V6",MijnFont,MijnBrush1,Ldiv2,5*Lgrid+T1);
			}
			if(RB==2)
			{
				if(MainForm.Cabrera==0)
				{
					vScrollBar2.Visible=true;
					g.DrawString("I",MijnFont,MijnBrush1,Ldiv2,T1);
					g.DrawString("II",MijnFont,MijnBrush1,Ldiv2,Lgrid+T1);
					g.DrawString("III",MijnFont,MijnBrush1,Ldiv2,2*Lgrid+T1);
					g.DrawString("AVR",MijnFont,MijnBrush1,Ldiv2,3*Lgrid+T1);
					g.DrawString("AVL",MijnFont,MijnBrush1,Ldiv2,4*Lgrid+T1);
					g.DrawString("AVF",MijnFont,MijnBrush1,Ldiv2,5*Lgrid+T1);
				}
				else if(MainForm.Cabrera==1)
				{
					vScrollBar2.Visible=true;
					g.DrawString("AVL",MijnFont,MijnBrush1,Ldiv2,T1);
					g.DrawString("I",MijnFont,MijnBrush1,Ldiv2,Lgrid+T1);
					g.DrawString("-AVR",MijnFont,MijnBrush1,Ldiv2,2*Lgrid+T1);
					g.DrawString("II",MijnFont,MijnBrush1,Ldiv2,3*Lgrid+T1);
					g.DrawString("AVF",MijnFont,MijnBrush1,Ldiv2,4*Lgrid+T1);
					g.DrawString("III",MijnFont,MijnBrush1,Ldiv2,5*Lgrid+T1);
					g.DrawString("-30°",MijnFont1,MijnBrush1,5,T1+20);
					g.DrawString("0°",MijnFont1,MijnBrush1,5,Lgrid+T1+20);
					g.DrawString("30°",MijnFont1,MijnBrush1,5,2*Lgrid+T1+20);
					g.DrawString("60°",MijnFont1,MijnBrush1,5,3*Lgrid+T1+20);
					g.DrawString("90°",MijnFont1,MijnBrush1,5,4*Lgrid+T1+20);
					g.DrawString("120°",MijnFont1,MijnBrush1,5,5*Lgrid+T1+20);
				}
			}
			// RB 3 reuses the half-width column from the start of the method, so V1..V6 take the
			// same rows as the limb leads in RB 2.
			if(RB==3)
			{				
				vScrollBar2.Visible=true;
				g.DrawString("V1",MijnFont,MijnBrush1,Ldiv2,T1);
				g.DrawString("V2",MijnFont,MijnBrush1,Ldiv2,Lgrid+T1);
				g.DrawString("V3",MijnFont,MijnBrush1,Ldiv2,2*Lgrid+T1);
				g.DrawString("V4",MijnFont,MijnBrush1,Ldiv2,3*Lgrid+T1);
				g.DrawString("V5",MijnFont,MijnBrush1,Ldiv2,4*Lgrid+T1);
				g.DrawString("V6",MijnFont,MijnBrush1,Ldiv2,5*Lgrid+T1);
			}
			MijnFont.Dispose();
			MijnFont1.Dispose();
		}
		
	}
}
