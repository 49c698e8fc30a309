/*
 * Draws signal traces on splitContainer1.Panel1 with Win32 GDI pens, and copies patient fields
 * into the form. Both drawing methods copy a 3000-sample array, picked by a lead code, from
 * MyEcgFileIO or MainForm. They filter it with MyEcgFilter.CentralFilter and map each sample to a
 * pixel row as sample * panel height / Divider plus an offset. DrawSingleLead paints one lead into
 * a row of a device context the caller supplies. DrawSingleHintLead reloads data, clears the panel
 * and draws a grid, a magnified lead with a highlighted span, marks and labels; in both,
 * hScrollBar1.Value % 4 picks the part of the samples shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
 
	 
namespace Ecg
    {
    public partial class ViewForm : Form
	    {
  		/// <summary>
  		/// Draws the lead chosen by leadnr as a polyline into hdc. When prev is 0 it reads the
  		/// MyEcgFileIO arrays and uses SignalColor; any other prev reads MainForm's B arrays and
  		/// uses SignalColor1. It creates and deletes its own pen, and leaves clearing the panel and
  		/// drawing the grid to the caller. A lead code with no matching branch leaves the buffer at
  		/// zero before filtering.
  		/// </summary>
  		private void DrawSingleLead (System.IntPtr hdc, int leadnr, int prev)
 		{
 			int nn;
			int[] tijd;
 			tijd = new int[3000];
  			// Sample-to-pixel scale, used as y = sample * langte / Divider. With GlobalDivider 10,
  			// Divider is 40, or 80 when HeightCheckBox is checked, which halves the trace height.
  			int Divider = MainForm.GlobalDivider *4;
			if (HeightCheckBox.Checked) Divider = Divider * 2;
 			int langte = splitContainer1.Panel1.Height; 
 			
 			// a and T1 are half the panel width. 1500 samples span a pixels, and T1 is the trace's
 			// left edge, so by default the trace starts at the middle of the panel.
 			int a = splitContainer1.Panel1.Width / 2;
			int T1 = splitContainer1.Panel1.Width / 2;
 			int b = splitContainer1.Panel1.Height;
 			int StartSample = 0;
			int SampleCount = 1500;
 			StartSample = 0;
 			// Quarters 0 and 1 of the scroll position show samples 0–1499, and quarters 2 and 3
 			// show samples 1500–2999. When RB is 2 or 3 this choice is overridden below.
 			switch(hScrollBar1.Value % 4) {
 				case 0:
 					{
 						StartSample = 0;
 						break;
 					}
 				case 1:
 					{
 						StartSample = 0;
 						break;
 					}
 				case 2:
 					{
						StartSample = 1500;
 						break;
 					}
 				case 3:
 					{
						StartSample = 1500;
 						break;
 					}
 			}
			int MeanShift = 0; 
			// Code -4 draws the inverted A4 signal as 4096 minus each sample. The prev == 0
			// branches read MyEcgFileIO and the prev != 0 branches further down read MainForm.
			// Each branch tests a different code and prev combination, so at most one of them
			// fills tijd.
			if((leadnr==-4)&(prev==0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=4096-MyEcgFileIO.A4[nn];
				}
			}
			if((leadnr==1)&(prev==0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MyEcgFileIO.A1[nn];
				}
			}
			if((leadnr==2)&(prev==0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MyEcgFileIO.A2[nn];
				}
			}
			if((leadnr==3)&(prev==0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MyEcgFileIO.A3[nn];
				}
			}
			if((leadnr==4)&(prev==0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MyEcgFileIO.A4[nn];
				}
			}
			if((leadnr==5)&(prev==0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MyEcgFileIO.A5[nn];
				}
			}
			if((leadnr==6)&(prev==0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MyEcgFileIO.A6[nn];
				}
			}
			if((leadnr==7)&(prev==0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MyEcgFileIO.A7[nn];
				}
			}
			if((leadnr==8)&(prev==0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MyEcgFileIO.A8[nn];
				}
			}
			if((leadnr==9)&(prev==0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MyEcgFileIO.A9[nn];
				}
			}
			if((leadnr==10)&(prev==0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MyEcgFileIO.A10[nn];
				}
			}
			if((leadnr==11)&(prev==0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MyEcgFileIO.A11[nn];
				}
			}
			if((leadnr==14)&(prev==0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MyEcgFileIO.A14[nn];
				}
			}
			if((leadnr==12)&(prev==0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MyEcgFileIO.A12[nn];
				}
			}
			if((leadnr==-4)&(prev!=0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=4096-MainForm.B4[nn];
				}
			}
			if((leadnr==1)&(prev!=0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MainForm.B1[nn];
				}
			}
			if((leadnr==2)&(prev!=0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MainForm.B2[nn];
				}
			}
			if((leadnr==3)&(prev!=0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MainForm.B3[nn];
				}
			}
			if((leadnr==4)&(prev!=0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MainForm.B4[nn];
				}
			}
			if((leadnr==5)&(prev!=0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MainForm.B5[nn];
				}
			}
			if((leadnr==6)&(prev!=0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MainForm.B6[nn];
				}
			}
			if((leadnr==7)&(prev!=0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MainForm.B7[nn];
				}
			}
			if((leadnr==8)&(prev!=0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MainForm.B8[nn];
				}
			}
			if((leadnr==9)&(prev!=0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MainForm.B9[nn];
				}
			}
			if((leadnr==10)&(prev!=0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MainForm.B10[nn];
				}
			}
			if((leadnr==11)&(prev!=0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MainForm.B11[nn];
				}
			}
			if((leadnr==14)&(prev!=0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MainForm.B14[nn];
				}
			}
			if((leadnr==12)&(prev!=0)) {
				for (nn=0;nn<3000;nn++) {
					tijd[nn]=MainForm.B12[nn];
				}
			}
 			// The filter runs on all 3000 samples before the mean and the scaling below, so
 			// MeanShift is taken from the filtered values. leadnr is passed through as the last
 			// argument.
 			MyEcgFilter.CentralFilter(ref tijd,0,3000,125,leadnr);
 			// RB 2 or 3 spreads all 3000 samples over the full width from x = 0, because nn * a /
 			// 1500 reaches 2a, the panel width, at nn = 3000.
 			if ((RB==2)|(RB==3)){
 				SampleCount = 3000; 
 				StartSample = 0;
				T1 = 0;
 			}
 			// MeanShift cancels the average level returned by Functies.MeanBepalen for these
 			// arguments, so y = sample * langte / Divider + Baseline stays near the row position.
 			// Example: a mean of 2000 with langte 600 and Divider 40 gives MeanShift -30000, so a
 			// sample of 2010 lands 150 pixels below Baseline's row offset.
 			MeanShift=-Functies.MeanBepalen(ref tijd, 10,1480, 2)*langte/Divider;
			// With prev exactly 1, the trace is drawn 25 pixels lower than the same lead at prev
			// 0. Other nonzero prev values get no extra shift.
			if (prev==1) MeanShift = MeanShift + 25;
 			// T1 keeps half the width, placing the lead in the right half, only when RB is 1 with
 			// leadnr 7 or more, or when RB is below 1.
 			if ((RB==1) & (leadnr < 7))T1 = 0;
 			if ((RB>1))T1 = 0;
 			int Baseline = 0; 
 			// Rows are sevenths of the panel height b. Limb codes use leadnr * b / 7, so with b =
 			// 700 lead 2 sits at 200. Codes 7 and up use (leadnr - 6) * b / 7, which puts lead 7
 			// at 100 and lead 12 at 600.
 			if (leadnr < 7) {
 				{
 					if (MainForm.Cabrera==0) {
 						Baseline = leadnr * b /7 +MeanShift;
 					}
 					else {
 						// Cabrera 1 reorders the limb rows to 5, 1, -4, 2, 6, 3 from top to
 						// bottom, at 1/7 to 6/7 of the height. Lead 4 has no case and keeps the
 						// default formula set just before the switch.
 						if (MainForm.Cabrera==1) {
 							Baseline = leadnr * b /7 +MeanShift;
 							switch(leadnr){
 							case 5:
 						  		{
 						  			Baseline = b /7 + MeanShift;
 						  			break;
 						  		}
 						  	case 1:
 						  		{
 						  			Baseline = 2*b /7 + MeanShift;
 						  			break;
 						  		}
 						  	case -4:
 						  		{
 						  			Baseline = 3*b /7 + MeanShift;
 						  			break;
 						  		}
 						  	case 2:
 						  		{
 						  			Baseline = 4*b /7 + MeanShift;
 						  			break;
 						  		}
 						  	case 6:
 						  		{
 						  			Baseline = 5*b /7 + MeanShift;
 						  			break;
 						  		}
 						  	case 3:
 						  		{
 						  			Baseline = 6*b /7 + MeanShift;
 						  			break;
 						  		}
 							}
 						}
 					}
 				}
 			}
 			else {
 				Baseline = (leadnr - 6) * b /7 +MeanShift;
 			}
 			IntPtr hPen1;
			if (prev==0){
				hPen1 = CreatePen(PenStyles.PS_SOLID, MainForm.SignalThickness, Functies.intkleur(MainForm.SignalColor));
 			}
 			else {
				hPen1 = CreatePen(PenStyles.PS_SOLID, MainForm.SignalThickness, Functies.intkleur(MainForm.SignalColor1));
 			}
			SelectObject(hdc, hPen1);
			// Only every second sample is drawn. The pen starts at sample StartSample, and each
			// LineTo advances two samples and 2 * a / 1500 pixels. Example: a = 500, StartSample
			// 1500 and nn = 1000 draw sample 2500 at x = 333 + T1.
			nn = 2;
  			MoveToEx(hdc, nn * a / 1500 + T1 , tijd[nn-2+StartSample] *
 				langte/Divider + Baseline, IntPtr.Zero);
 			for (nn = 2; nn < SampleCount; nn = nn + 2) {
 				{
 					LineTo(hdc, nn * a / 1500 + T1, tijd[nn+StartSample] *
 						langte/Divider + Baseline);
 				}
 			}
 			DeleteObject(hPen1);
 			// Each of the 60 GRAPHPOINT entries other than 1 gets a short vertical tick, 12 to 24
 			// pixels below the trace at that sample. These ticks index tijd without StartSample or
 			// T1, which matches the RB 2 or 3 layout, where both are 0.
 			if ((RB==2)|(RB==3)) {
 				hPen1 = CreatePen(PenStyles.PS_SOLID, 1, 16711680);
  				SelectObject(hdc, hPen1);
  				for (nn=0;nn<60;nn++){
  					if (MainForm.GRAPHPOINT[nn]!=1){
  						MoveToEx(hdc,MainForm.GRAPHPOINT[nn]*a/1500, tijd[MainForm.GRAPHPOINT[nn]] *
 							langte/Divider + 12 + Baseline , IntPtr.Zero);
 				       LineTo(hdc, MainForm.GRAPHPOINT[nn]*a/1500, tijd[MainForm.GRAPHPOINT[nn]] *
 								langte/Divider + 24 + Baseline);
  					}
  				}
  				DeleteObject(hPen1);
  			}
 			
 		}
 		
 		/// <summary>
 		/// Redraws the whole panel as one magnified lead, LeadSelection, at 750 samples per panel
 		/// width. be and en bound a span drawn in SignalColor2 with an arrow under it, Q chooses
 		/// the arrow position, and be = 0 draws the plain trace. When Previous is 1, a second trace
 		/// from MainForm is drawn below. It also sets SingleLeadView to 1 and hides vScrollBar2 and
 		/// hScrollBar2, and it returns at once when RB is 5 or 6.
 		/// </summary>
 		private void DrawSingleHintLead(int be, int en, int Q)
 		{
			if (RB==5)return;
 			if (RB==6)return;
 			int nn, ii;
 			int x1, y1;
 			int[] LX1;
 			int[] LY1;
    		LX1 = new int[3000];
    		LY1 = new int[3000];
 			int langte = splitContainer1.Panel1.Height;
 			// Divider here is GlobalDivider without the factor 4 used in DrawSingleLead, so the
 			// trace is four times as tall for the same settings.
 			int Divider = MainForm.GlobalDivider;
			if (HeightCheckBox.Checked) Divider = Divider * 2;
 			int breedte = splitContainer1.Panel1.Width;
 			
 			SingleLeadView = 1;
 			vScrollBar2.Visible = false;
 			// SpecialBegin..SpecialEnd is the range filtered in the second trace, a window around
 			// the shown quarter. For example, quarter 1 filters 500..1500 while samples 752..1500
 			// are drawn.
 			int SpecialBegin = 0, SpecialEnd = 3000;
 			
 			if (hScrollBar1.Value % 4 == 0) {
 				SpecialBegin =0;
 				SpecialEnd = 900;
 			}
 			if (hScrollBar1.Value % 4 == 1) {
 				SpecialBegin =  500;
 				SpecialEnd =1500;
 			}
 			if (hScrollBar1.Value % 4 == 2) {
				SpecialBegin = 1250;
 				SpecialEnd = 2250;
 			}
 			if (hScrollBar1.Value % 4 == 3) {
 				SpecialBegin = 2050;
 				SpecialEnd = 3000;
 			}
 			hScrollBar2.Visible = false;
 			// loadEcgData gets hScrollBar1.Value / 4 as its second argument, and the quarter comes
 			// from Value % 4. Example: Value 9 passes 2 and shows quarter 1, while values 0–3 pass
 			// 0.
 			if (hScrollBar1.Value < 4) {
 				MyEcgFileIO.loadEcgData(Ecg.MainForm.EcgFileName,0);
 			}
 			else {
 				MyEcgFileIO.loadEcgData(Ecg.MainForm.EcgFileName,
 										hScrollBar1.Value / 4);
 			}
 			// LX1 takes the selected lead from MyEcgFileIO as just loaded. Code -4 is inverted as
 			// 4096 minus A4, and an unmatched LeadSelection leaves LX1 at zero.
 			switch(LeadSelection) {
 				case -4:
 					{
 						for (nn=0;nn<3000;nn++) {
 							LX1[nn]=4096-MyEcgFileIO.A4[nn];
 						}
 						break;
 					}
 				case 1:
 					{
 						for (nn=0;nn<3000;nn++) {
 							LX1[nn]=MyEcgFileIO.A1[nn];
 						}
 						break;
 					}
 				case 2:
 					{
 						for (nn=0;nn<3000;nn++) {
 							LX1[nn]=MyEcgFileIO.A2[nn];
 						}
 						break;
 					}
 				case 3:
 					{
 						for (nn=0;nn<3000;nn++) {
 							LX1[nn]=MyEcgFileIO.A3[nn];
 						}
 						break;
 					}
 				case 4:
 					{
 						for (nn=0;nn<3000;nn++) {
 							LX1[nn]=MyEcgFileIO.A4[nn];
 						}
 						break;
 					}
 				case 5:
 					{
 						for (nn=0;nn<3000;nn++) {
 							LX1[nn]=MyEcgFileIO.A5[nn];
 						}
 						break;
 					}
 				case 6:
 					{
 						for (nn=0;nn<3000;nn++) {
 							LX1[nn]=MyEcgFileIO.A6[nn];
 						}
 						break;
 					}
 				case 7:
 					{
 						for (nn=0;nn<3000;nn++) {
 							LX1[nn]=MyEcgFileIO.A7[nn];
 						}
 						break;
 					}
 				case 8:
 					{
 						for (nn=0;nn<3000;nn++) {
 							LX1[nn]=MyEcgFileIO.A8[nn];
 						}
 						break;
 					}
 				case 9:
 					{
 						for (nn=0;nn<3000;nn++) {
 							LX1[nn]=MyEcgFileIO.A9[nn];
 						}
 						break;
 					}
 				case 10:
 					{
 						for (nn=0;nn<3000;nn++) {
 							LX1[nn]=MyEcgFileIO.A10[nn];
 						}
 						break;
 					}
 				case 11:
 					{
 						for (nn=0;nn<3000;nn++) {
 							LX1[nn]=MyEcgFileIO.A11[nn];
 						}
 						break;
 					}
 				case 14:
 					{
 						for (nn=0;nn<3000;nn++) {
 							LX1[nn]=MyEcgFileIO.A14[nn];
 						}
 						break;
 					}
 				case 12:
 					{
 						for (nn=0;nn<3000;nn++) {
 							LX1[nn]=MyEcgFileIO.A12[nn];
 						}
 						break;
 					}
 			}
 			// LY1 is filled from MainForm's arrays only when Previous is 1. Otherwise it stays
 			// zero and is never drawn.
 			if (Previous==1) {
  				switch(LeadSelection) {
  					case -4:
  						{
  							for (nn=0;nn<3000;nn++) {
  								LY1[nn]=4096-MainForm.B4[nn];
  							}
  							break;
  						}
  					case 1:
  						{
  							for (nn=0;nn<3000;nn++) {
  								LY1[nn]=MainForm.B1[nn];
  							}
  							break;
  						}
  					case 2:
  						{
  							for (nn=0;nn<3000;nn++) {
  								LY1[nn]=MainForm.B2[nn];
  							}
  							break;
  						}
  					case 3:
  						{
  							for (nn=0;nn<3000;nn++) {
  								LY1[nn]=MainForm.B3[nn];
  							}
  							break;
  						}
  					case 4:
  						{
  							for (nn=0;nn<3000;nn++) {
  								LY1[nn]=MainForm.B4[nn];
  							}
  							break;
  						}
  					case 5:
  						{
  							for (nn=0;nn<3000;nn++) {
  								LY1[nn]=MainForm.B5[nn];
  							}
  							break;
  						}
  					case 6:
  						{
  							for (nn=0;nn<3000;nn++) {
  								LY1[nn]=MainForm.B6[nn];
  							}
  							break;
  						}
  					case 7:
  						{
  							for (nn=0;nn<3000;nn++) {
  								LY1[nn]=MainForm.B7[nn];
  							}
  							break;
  						}
  					case 8:
  						{
  							for (nn=0;nn<3000;nn++) {
  								LY1[nn]=MainForm.B8[nn];
  							}
  							break;
  						}
  					case 9:
  						{
  							for (nn=0;nn<3000;nn++) {
  								LY1[nn]=MainForm.B9[nn];
  							}
  							break;
  						}
  					case 10:
  						{
  							for (nn=0;nn<3000;nn++) {
  								LY1[nn]=MainForm.B10[nn];
  							}
  							break;
  						}
  					case 11:
  						{
  							for (nn=0;nn<3000;nn++) {
  								LY1[nn]=MainForm.B11[nn];
  							}
  							break;
  						}
  					case 14:
 						{
 							for (nn=0;nn<3000;nn++) {
 								LY1[nn]=MainForm.B14[nn];
 							}
 							break;
 						}
  					case 12:
  						{
  							for (nn=0;nn<3000;nn++) {
  								LY1[nn]=MainForm.B12[nn];
  							}
 							break;
 						}
  				}
 			}
			// The main trace is filtered over all 3000 samples, the second trace only over
			// SpecialBegin..SpecialEnd. Both calls pass 0 as the last argument rather than the
			// lead code.
			MyEcgFilter.CentralFilter(ref LX1,0,3000,125,0);
			if (Previous==1) MyEcgFilter.CentralFilter(ref LY1,SpecialBegin,SpecialEnd,125,0);
			System.Drawing.Graphics g;
			// A new Graphics on the panel is filled with FondColor first, so everything from an
			// earlier call is wiped before the grid is drawn.
			g = splitContainer1.Panel1.CreateGraphics();
 			System.Drawing.Color BackGroundColor = Functies.kleur(MainForm.FondColor);
 				System.Drawing.SolidBrush myBrush;
				myBrush = new System.Drawing.SolidBrush(BackGroundColor);
				System.Drawing.Rectangle formGraphics;
				formGraphics = new System.Drawing.Rectangle(0,0,splitContainer1.Panel1.Width,splitContainer1.Panel1.Height);
				g.FillRectangle(myBrush, formGraphics);
				myBrush.Dispose();
			
			IntPtr hdcx;
			// Graphics methods on g fail while its HDC is checked out. That is why all pen work
			// sits inside try/finally, and the text is drawn with g only after ReleaseHdc.
			hdcx = g.GetHdc();
 			try {
 				IntPtr hPen1;
  				hPen1 = CreatePen(PenStyles.PS_SOLID, MainForm.GridThickness,
  					Functies.intkleur(MainForm.GridColor));
 				SelectObject(hdcx, hPen1);
 				// Cross half-lengths in pixels come from GridEen, GridVijf and GridTien, in that
 				// order, because GridSize5 may be built from GridSize1 and GridSize10 from
 				// GridSize5. Example: width 1200 with GridEen 3, GridVijf 1 and GridTien 1 gives
 				// 5, 10 and 20.
 				int GridSize1 = 1;
 				int GridSize5 = 2;
 				int GridSize10 = 4;
 				
 				if (MainForm.GridEen == 1)GridSize1 = 1;
 				if (MainForm.GridEen == 2)GridSize1 = 2;
 				if (MainForm.GridEen == 3)GridSize1 = splitContainer1.Panel1.Width / 240;
 				if (MainForm.GridEen == 4)GridSize1 = splitContainer1.Panel1.Width / 120;
 				if (MainForm.GridVijf == 1)GridSize5 = GridSize1 * 2;
 				if (MainForm.GridVijf == 2)GridSize5 = GridSize1 * 4;
 				if (MainForm.GridVijf == 3)GridSize5 = splitContainer1.Panel1.Width / 48;
 				if (MainForm.GridVijf == 4)GridSize5 = splitContainer1.Panel1.Width / 24;
 				if (MainForm.GridTien == 1)GridSize10 = GridSize5 * 2;
 				if (MainForm.GridTien == 2)GridSize10 = GridSize5 * 4;
 				if (MainForm.GridTien == 3)GridSize10 = splitContainer1.Panel1.Width / 24;
 				if (MainForm.GridTien == 4)GridSize10 = splitContainer1.Panel1.Width / 12;
  				System.Drawing.Pen Grid1 = new System.Drawing.Pen(BackGroundColor, MainForm.GridThickness);
 				
 				// xx caps the number of grid rows: 60 normally, or 110 when HeightCheckBox doubles
 				// Divider. The row loop also stops as soon as y passes the panel height.
 				int xx = 60;
 				if (HeightCheckBox.Checked)xx =110;
 				// Columns are 1/63 of the width apart, and rows step by langte * 187 / (Divider *
 				// 10). Example: langte 600 and Divider 100 give y = 112, 224, 336, 448 and 561,
 				// and ii = 6 (673) breaks out of the loop.
 				for (nn=1;nn<63;nn++) {
 					for (ii=1;ii<xx;ii++) {
  						x1 = nn * splitContainer1.Panel1.Width / 63;
 						y1 = ii * langte * 187 / (Divider * 10);
 						if (y1 >langte) break; 							
 						// Points where neither index is one past a multiple of 5 get the small
 						// cross. Points where both are get the GridSize5 cross, and where both are
 						// one past a multiple of 10 a GridSize10 cross is drawn over it. Points
 						// where only one index is on a 5-step get no cross.
 						if (((nn - 1) % 5 != 0) & ((ii - 1) % 5 != 0)) {
 							MoveToEx(hdcx, x1, y1 - GridSize1, IntPtr.Zero);
 							LineTo(hdcx, x1, y1 + GridSize1);
 							MoveToEx(hdcx, x1 - GridSize1, y1, IntPtr.Zero);
 							LineTo(hdcx, x1 + GridSize1, y1);
 						}
 						if ((((nn - 1) % 5 == 0) & ((ii - 1) % 5 == 0))== true) {
 							MoveToEx(hdcx, x1, y1 - (GridSize5), IntPtr.Zero);
							LineTo(hdcx, x1, y1 + (GridSize5));
							MoveToEx(hdcx, x1 - (GridSize5), y1, IntPtr.Zero);
							LineTo(hdcx, x1 + GridSize5, y1);
 						}
 						if (((((nn - 1) % 10 == 0) & ((ii - 1) % 10 == 0))== true)) {
 							MoveToEx(hdcx, x1, y1 - (GridSize10), IntPtr.Zero);
							LineTo(hdcx, x1, y1 + (GridSize10));
							MoveToEx(hdcx, x1 - GridSize10, y1, IntPtr.Zero);
							LineTo(hdcx, x1 + GridSize10, y1);
 						}
 					}
 				}
  				DeleteObject(hPen1);
  				Grid1.Dispose();
  				
  				// Each quarter shows 750 samples: 2..750, 752..1500, 1502..2250 or 2252..3000. x =
  				// (nn - Beginsignaal) * breedte / 750 puts the first sample at the left edge.
  				int Beginsignaal = 2;
 				int Eindsignaal = 750;
 				switch(hScrollBar1.Value % 4) {
 					case 0:
 						{
 							Beginsignaal = 2;
 							Eindsignaal = 750;
 							break;
 						}
 					case 1:
 						{
 							Beginsignaal = 752;
 							Eindsignaal = 1500;
 							break;
 						}
 					case 2:
 						{
 							Beginsignaal = 1502;
 							Eindsignaal = 2250;
 							break;
 						}
 					case 3:
 						{
 							Beginsignaal = 2252;
 							Eindsignaal = 3000;
 							break;
 						}
 				}
  				hPen1 = CreatePen(PenStyles.PS_SOLID,MainForm.SignalThickness + 1,
 					Functies.intkleur(MainForm.SignalColor));
 				SelectObject(hdcx, hPen1);
  				
  				// Each segment joins sample nn - 1 to sample nn with its own MoveToEx. y is offset
  				// by GlobalCor rather than by a per-row baseline.
  				if (be == 0) {
 					for (nn=Beginsignaal;nn<Eindsignaal;nn = nn +1) {
 						MoveToEx(hdcx,(nn - (1 + Beginsignaal)) * breedte / 750, LX1[nn - 1] *
 							langte/Divider + GlobalCor, IntPtr.Zero);
 						LineTo(hdcx,(nn - Beginsignaal) * breedte / 750, LX1[nn] * langte/Divider + GlobalCor);
 					}
 				}
 				// The three shifts in each direction move Beginsignaal by 750 until be lies within
 				// 0..750 of it, so the window follows be even when be is outside the scrolled
 				// quarter. Example: quarter 0 (Beginsignaal 2) with be = 1600 moves to 752 and
 				// then to 1502.
 				if (be > 0) {
 					if ((be - Beginsignaal) < 0) Beginsignaal = Beginsignaal - 750;
 					if ((be - Beginsignaal) < 0) Beginsignaal = Beginsignaal - 750;
 					if ((be - Beginsignaal) < 0) Beginsignaal = Beginsignaal - 750;
 					if ((be - Beginsignaal) > 750) Beginsignaal = Beginsignaal + 750;
 					if ((be - Beginsignaal) > 750) Beginsignaal = Beginsignaal + 750;
 					if ((be - Beginsignaal) > 750) Beginsignaal = Beginsignaal + 750;
 					for (nn=Beginsignaal;nn<be;nn = nn +1) {
  						MoveToEx(hdcx,(nn - (1 + Beginsignaal)) * breedte / 750, LX1[nn - 1] *
 							langte/Divider + GlobalCor, IntPtr.Zero);
 						LineTo(hdcx,(nn - Beginsignaal) * breedte / 750, LX1[nn] *
 							langte/Divider + GlobalCor);
 					}
 					DeleteObject(hPen1);
 					hPen1 = CreatePen(PenStyles.PS_SOLID, MainForm.SignalThickness + 1,
 						Functies.intkleur(MainForm.SignalColor2));
 					SelectObject(hdcx, hPen1);
 					for (nn=be;nn<en;nn = nn +1) {
						MoveToEx(hdcx,(nn - (1 + Beginsignaal)) * breedte / 750, LX1[nn - 1] *
 							langte/Divider + GlobalCor, IntPtr.Zero);
 						LineTo(hdcx,(nn - Beginsignaal) * breedte / 750, LX1[nn] *
 							langte/Divider + GlobalCor);
 					}
 					DeleteObject(hPen1);
 					
 					// Middel is the arrow's sample offset within the window: the middle of be..en,
 					// or 5/16 of the way in when Q is 1. With Q = 1 the arrow also sits 75 instead
 					// of 35 pixels below the trace. Example: be 1000, en 1100 and Beginsignaal 752
 					// give 298, or 279 with Q = 1.
 					int Middel =  be + ((en - be) / 2) - Beginsignaal;
 					
 					int Middelpunt = 35;
 					if (Q == 1) {
 						Middel =  be + ((en - be) * 5 / 16) - Beginsignaal;
 						Middelpunt = 75;
 					}
					// The arrow tip is at the trace point plus Middelpunt. A 50-pixel line runs
					// down from the tip, and two strokes end 20 pixels to each side and 25 pixels
					// lower, so the arrow points up at the trace.
					hPen1 = CreatePen(PenStyles.PS_SOLID, MainForm.SignalThickness + 2, 16711680);
 					SelectObject(hdcx, hPen1);
 					MoveToEx(hdcx,Middel * breedte / 750, LX1[Middel + Beginsignaal] * langte / Divider + GlobalCor + Middelpunt, IntPtr.Zero);
 					LineTo(hdcx,Middel * breedte / 750, LX1[Middel + Beginsignaal] * langte / Divider + GlobalCor + Middelpunt + 50);
 					MoveToEx(hdcx,Middel * breedte / 750, LX1[Middel + Beginsignaal] * langte / Divider + GlobalCor + Middelpunt, IntPtr.Zero);
 					LineTo(hdcx,Middel * breedte / 750 + 20, LX1[Middel + Beginsignaal] * langte / Divider + GlobalCor + Middelpunt + 25);
 					MoveToEx(hdcx,Middel * breedte / 750, LX1[Middel + Beginsignaal] * langte / Divider + GlobalCor + Middelpunt, IntPtr.Zero);
 					LineTo(hdcx,Middel * breedte / 750 - 20, LX1[Middel + Beginsignaal] * langte / Divider + GlobalCor + Middelpunt + 25);
 					DeleteObject(hPen1);
 					hPen1 = CreatePen(PenStyles.PS_SOLID,MainForm.SignalThickness + 1,
 						Functies.intkleur(MainForm.SignalColor));
 					SelectObject(hdcx, hPen1);
 					// The part after the span is drawn in SignalColor again and ends at offset 747
 					// of the window, because nn stops below Beginsignaal + 748.
 					for (nn=en;nn<Beginsignaal + 748;nn = nn +1) {
 						MoveToEx(hdcx,(nn - (1 + Beginsignaal)) * breedte / 750, LX1[nn - 1] *
 							langte/Divider + GlobalCor, IntPtr.Zero);
 						LineTo(hdcx,(nn - Beginsignaal) * breedte / 750, LX1[nn] * langte/Divider + GlobalCor);
 					}
 					DeleteObject(hPen1);
 				}
 				if (Previous == 1) {
  					// The earlier trace is shifted by a seventh of the screen working area. The
  					// mean difference ee between the two traces over the window is added at the
  					// traces' scale, so both traces share a baseline before the offset.
  					int LocalCor = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 7;
 					int x = 0;
					int dd =0;
					int ee = 0;
 					// Worked number for the shift below: if LX1 averages 2000 and LY1 averages
 					// 1900 over the window, ee is about 100, and LocalCor grows by 100 * langte /
 					// Divider. The sums run over Eindsignaal - Beginsignaal samples, which is 748
 					// in every quarter.
 					for (nn=Beginsignaal;nn<Eindsignaal;nn = nn +1) {
 						x = x + LX1[nn];
 						dd = dd + LY1[nn];
 					}
 					ee = -(dd - x) / (Eindsignaal - Beginsignaal);
 					
 					LocalCor = LocalCor + ee * langte/Divider;
 					hPen1 = CreatePen(PenStyles.PS_SOLID,MainForm.SignalThickness + 1,
 						Functies.intkleur(MainForm.SignalColor1));
 					SelectObject(hdcx, hPen1);
 					for (nn=Beginsignaal;nn<Eindsignaal;nn = nn +1) {
 						MoveToEx(hdcx,(nn - (1 + Beginsignaal)) * breedte / 750, LY1[nn - 1] *
 							langte/Divider + GlobalCor + LocalCor, IntPtr.Zero);
 						LineTo(hdcx,(nn - Beginsignaal) * breedte / 750, LY1[nn] * langte/Divider + GlobalCor + LocalCor);
 					}
 					
 					DeleteObject(hPen1);
 				}
 				// Marks at the sample indices in MyEcgFileIO.AIP are drawn only for scroll values
 				// 0–3 and not for code 14. Each is a vertical stroke ending 5 pixels above the
 				// trace. AIP[0] and AIP[1] get 5-pixel strokes, drawn only when AIP[0] exceeds 10;
 				// AIP[2] and AIP[3] get 13 pixels; AIP[4] and AIP[5] get 9 pixels.
 				if (hScrollBar1.Value < 4) {
 					if (LeadSelection != 14) {
 						hPen1 = CreatePen(PenStyles.PS_SOLID, 2, 16711680);
 						SelectObject(hdcx, hPen1);
  						if (MyEcgFileIO.AIP[0] > 10) {
  							MoveToEx(hdcx, ((MyEcgFileIO.AIP[0]) - Beginsignaal) * breedte / 750, LX1[MyEcgFileIO.AIP[0]] * langte/Divider - 10 + GlobalCor, IntPtr.Zero);
 							LineTo(hdcx, ((MyEcgFileIO.AIP[0]) -  Beginsignaal) * breedte / 750, LX1[MyEcgFileIO.AIP[0]] * langte/Divider - 5 + GlobalCor);
 							MoveToEx(hdcx, (MyEcgFileIO.AIP[1] -  Beginsignaal) * breedte / 750, LX1[MyEcgFileIO.AIP[1]] * langte/Divider - 10 + GlobalCor, IntPtr.Zero);
 							LineTo(hdcx, ((MyEcgFileIO.AIP[1]) -  Beginsignaal) * breedte / 750, LX1[MyEcgFileIO.AIP[1]] * langte/Divider - 5 + GlobalCor);
  						}
 						MoveToEx(hdcx, (MyEcgFileIO.AIP[2] - Beginsignaal) * breedte / 750, LX1[MyEcgFileIO.AIP[2]] * langte/Divider - 18 + GlobalCor, IntPtr.Zero);
 						LineTo(hdcx, ((MyEcgFileIO.AIP[2]) -  Beginsignaal) * breedte / 750, LX1[MyEcgFileIO.AIP[2]] * langte/Divider - 5 + GlobalCor);
 						MoveToEx(hdcx, ((MyEcgFileIO.AIP[3]) -  Beginsignaal) * breedte / 750, LX1[MyEcgFileIO.AIP[3]] * langte/Divider - 18 + GlobalCor, IntPtr.Zero);
 						LineTo(hdcx, ((MyEcgFileIO.AIP[3]) -  Beginsignaal) * breedte / 750, LX1[MyEcgFileIO.AIP[3]] * langte/Divider - 5 + GlobalCor);
 						MoveToEx(hdcx, ((MyEcgFileIO.AIP[4]) -  Beginsignaal) * breedte / 750, LX1[MyEcgFileIO.AIP[4]] * langte/Divider - 14 + GlobalCor, IntPtr.Zero);
 						LineTo(hdcx, ((MyEcgFileIO.AIP[4]) -  Beginsignaal) * breedte / 750, LX1[MyEcgFileIO.AIP[4]] * langte/Divider - 5 + GlobalCor);
 						MoveToEx(hdcx, (MyEcgFileIO.AIP[5] -  Beginsignaal) * breedte / 750, LX1[MyEcgFileIO.AIP[5]] * langte/Divider - 14 + GlobalCor, IntPtr.Zero);
 						LineTo(hdcx, ((MyEcgFileIO.AIP[5]) -  Beginsignaal) * breedte / 750, LX1[MyEcgFileIO.AIP[5]] * langte/Divider - 5 + GlobalCor);
 						DeleteObject(hPen1);
 					}
 				}
 			}
 			finally {
 				g.ReleaseHdc(hdcx);
 			}
 			// The title is the name for LeadSelection in 18-point Arial, starting at the
 			// horizontal middle of the panel. Code -4 shows -AVR and code 14 shows TEST.
 			System.Drawing.Font drawFont = new System.Drawing.Font("Arial", 18);
 			if (LeadSelection == -4) {
 				g.DrawString("-AVR", drawFont, System.Drawing.Brushes.Black,
 					(splitContainer1.Panel1.Width / 2), 20);
 			}
 			if (LeadSelection == 1) {
 				g.DrawString("I", drawFont, System.Drawing.Brushes.Black,
 					(splitContainer1.Panel1.Width / 2), 20);
 			}
			if (LeadSelection == 2) {
 				g.DrawString("II", drawFont, System.Drawing.Brushes.Black,
 					(splitContainer1.Panel1.Width / 2), 20);
 			}
			if (LeadSelection == 3) {
 				g.DrawString("III", drawFont, System.Drawing.Brushes.Black,
 					(splitContainer1.Panel1.Width / 2), 20);
 			}
			if (LeadSelection == 4) {
 				g.DrawString("AVR", drawFont, System.Drawing.Brushes.Black,
 					(splitContainer1.Panel1.Width / 2), 20);
 			}
			if (LeadSelection == 5) {
 				g.DrawString("AVL", drawFont, System.Drawing.Brushes.Black,
 					(splitContainer1.Panel1.Width / 2), 20);
 			}
			if (LeadSelection == 6) {
 				g.DrawString("AVF", drawFont, System.Drawing.Brushes.Black,
 					(splitContainer1.Panel1.Width / 2), 20);
 			}
			if (LeadSelection == 7) {
 				g.DrawString("V1", drawFont, System.Drawing.Brushes.Black,
 					(splitContainer1.Panel1.Width / 2), 20);
 			}
			if (LeadSelection == 8) {
 				g.DrawString("V2", drawFont, System.Drawing.Brushes.Black,
 					(splitContainer1.Panel1.Width / 2), 20);
 			}
			if (LeadSelection == 9) {
 				g.DrawString("V3", drawFont, System.Drawing.Brushes.Black,
 					(splitContainer1.Panel1.Width / 2), 20);
 			}
			if (LeadSelection == 10) {
 				g.DrawString("V4", drawFont, System.Drawing.Brushes.Black,
 					(splitContainer1.Panel1.Width / 2), 20);
 			}
			if (LeadSelection == 11) {
 				g.DrawString("V5", drawFont, System.Drawing.Brushes.Black,
 					(splitContainer1.Panel1.Width / 2), 20);
 			}
			if (LeadSelection == 12) {
 				g.DrawString("V6", drawFont, System.Drawing.Brushes.Black,
 					(splitContainer1.Panel1.Width / 2), 20);
 			}
 			if (LeadSelection == 14) {
 				g.DrawString("TEST", drawFont, System.Drawing.Brushes.Black,
 					(splitContainer1.Panel1.Width / 2), 20);
 			}
 			
 			drawFont.Dispose();
 			// Side labels sit at odd twelfths of the height, the middle of each sixth. The left
 			// column follows the same Cabrera order as the rows in DrawSingleLead. V5 and V6 use
 			// 35/48 and 41/48 instead; at height 480 they land at 350 and 410 rather than 360 and
 			// 440.
 			drawFont = new System.Drawing.Font("Arial",8);
 			int Yplaats = splitContainer1.Panel1.Height;
 			int Xplaats = splitContainer1.Panel1.Width - 26;
			if (MainForm.Cabrera==0) {
 				g.DrawString("I", drawFont, System.Drawing.Brushes.Black,8,Yplaats / 12);
 				g.DrawString("II", drawFont, System.Drawing.Brushes.Black,8,Yplaats * 3 / 12);
 				g.DrawString("III", drawFont, System.Drawing.Brushes.Black,8,Yplaats * 5 / 12);
 				g.DrawString("AVR", drawFont, System.Drawing.Brushes.Black,8,Yplaats * 7 / 12);
 				g.DrawString("AVL", drawFont, System.Drawing.Brushes.Black,8,Yplaats * 9 / 12);
 				g.DrawString("AVF", drawFont, System.Drawing.Brushes.Black,8,Yplaats * 11 / 12);
 			}
 			else {
 				if (MainForm.Cabrera==1) {
 					g.DrawString("AVL", drawFont, System.Drawing.Brushes.Black,8,Yplaats / 12);
 					g.DrawString("I", drawFont, System.Drawing.Brushes.Black,8,Yplaats * 3 / 12);
 					g.DrawString("-AVR", drawFont, System.Drawing.Brushes.Black,8,Yplaats * 5 / 12);
 					g.DrawString("II", drawFont, System.Drawing.Brushes.Black,8,Yplaats * 7 / 12);
 					g.DrawString("AVF", drawFont, System.Drawing.Brushes.Black,8,Yplaats * 9 / 12);
 					g.DrawString("III", drawFont, System.Drawing.Brushes.Black,8,Yplaats * 11 / 12);
 				}
 			}
 			g.DrawString("V1", drawFont, System.Drawing.Brushes.Black,Xplaats,Yplaats / 12);
 			g.DrawString("V2", drawFont, System.Drawing.Brushes.Black,Xplaats,Yplaats * 3 / 12);
 			g.DrawString("V3", drawFont, System.Drawing.Brushes.Black,Xplaats,Yplaats * 5 / 12);
 			g.DrawString("V4", drawFont, System.Drawing.Brushes.Black,Xplaats,Yplaats * 7 / 12);
 			g.DrawString("V5", drawFont, System.Drawing.Brushes.Black,Xplaats,Yplaats * 35 / 48);
 			g.DrawString("V6", drawFont, System.Drawing.Brushes.Black,Xplaats,Yplaats * 41 / 48);
 			
 			// Short black ticks mark each sixth of the height on both edges, each 1/80 of the
 			// width long. nn = 6 puts the last pair on the bottom edge.
 			System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Color.Black);
 			myPen.Width = 1;
 			for (nn=1;nn<7;nn++) {
 				g.DrawLine(myPen, 0,  nn * splitContainer1.Panel1.Height/6, splitContainer1.Panel1.Width/ 80, nn * splitContainer1.Panel1.Height/6);
 				g.DrawLine(myPen, splitContainer1.Panel1.Width - splitContainer1.Panel1.Width/ 80,  nn * splitContainer1.Panel1.Height/6, splitContainer1.Panel1.Width, nn * splitContainer1.Panel1.Height/6);
 			}
 			
 			drawFont.Dispose();
 			g.Dispose();
 		}
		
		/// <summary>
		/// Copies the patient fields from MyEcgFileIO, and MainForm.GlobalAttribuutString, into the
		/// text boxes. textBox1 is cleared before FillTextBoxConclusion runs with the same sender
		/// and arguments, so anything that call puts there is not wiped here. DrLabel joins SG15
		/// and GlobalRecordDate with a space.
		/// </summary>
		void Personalia(object sender, EventArgs e)
		{
			NameBox.Text = MyEcgFileIO.PatientName;
			FirstNameBox.Text = MyEcgFileIO.PatientFirstName;
			BirthBox.Text = MyEcgFileIO.PatientBirthDate;
			IdBox.Text = MyEcgFileIO.PatientDossier;
			SexBox.Text = MyEcgFileIO.PatientSex;
			textBox3.Text = MainForm.GlobalAttribuutString;
			textBox1.Clear();
			FillTextBoxConclusion(sender, e);
			DrLabel.Text = MyEcgFileIO.SG15 + " " + MainForm.GlobalRecordDate;
		}
	}

}
