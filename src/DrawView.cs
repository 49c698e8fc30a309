/*
 * Paints the static background of a chart layout in two independent ways. PreparePaint uses a
 * managed Graphics: it fills the whole Wt by Ht area, writes value scales, titles and time labels,
 * and calls Rechthoekje once per box, four columns across three bands plus three boxes on a fourth
 * band. DrawCanvasGrid instead draws on a raw device context through the gdi32 imports: a lattice
 * of small and large crosses, then short black ticks at both side edges. Both methods derive every
 * size from Wt and Ht with integer division and read colours and grid settings from static
 * MainForm fields.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Ecg
{
	/// <summary>
	/// Has no fields, so a single instance can serve any number of paints.
	/// </summary>
	internal class DrawView
	{

        /// <summary>
        /// Raw gdi32 entry points; the handles they take and return are plain Win32 handles, so
        /// nothing here releases them automatically.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        /// <summary>
        /// Moves the context's current position without drawing; DrawCanvasGrid passes IntPtr.Zero
        /// for lpPoint, so the previous position is not returned.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr MoveToEx(
        IntPtr hdc,   // handle to device context
        int x,        // x-coordinate of new current position
        int y,        // y-coordinate of new current position
        IntPtr lpPoint /* pointer to old current position */
        );

        /// <summary>
        /// Draws with the selected pen and leaves the current position at (x, y), so each separate
        /// stroke below needs its own MoveToEx first.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool LineTo(
        IntPtr hdc,         // handle to device context
        int x,              // x-coordinate of endpoint
        int y               // y-coordinate of endpoint
        );

        /// <summary>
        /// The returned pen must be released with DeleteObject once it is no longer selected into a
        /// context.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreatePen(
        PenStyles enPenStyle,  // pen style
        int nWidth,       // pen width
        int crColor      // pen color
        );

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateSolidBrush(
        BrushStyles enBrushStyle,  // brush style
        int crColor      // brush color
        );


        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(
        IntPtr hObject // handle to object
        );

        /// <summary>
        /// Returns the object it replaces; keeping that value is what lets DrawCanvasGrid put the
        /// original pen back.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(
        IntPtr hdc,         // handle to device context
        IntPtr hObject      // handle to object
        );

        [DllImport("gdi32.dll")]
        private static extern bool Rectangle(
        IntPtr hdc,         // handle to device context
        int X1,             // x-coordinate of upper-left corner
        int Y1,             // y-coordinate of upper-left corner
        int X2,              // x-coordinate of lower-right corner
        int Y2               // y-coordinate of lower-right corner
        );


        [DllImport("gdi32.dll")]
        public static extern int SetTextColor(
        IntPtr hDC,
        int crColor
        );

        /// <summary>
        /// Writes cbString characters of lpString in the text colour set by SetTextColor.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool TextOut(
        IntPtr hdc,
        int nXStart,
        int nYStart,
        string lpString,
        int cbString
        );



        /// <summary>
        /// Example with Wt=1200 and Ht=1000: Links=33, Tijdje=20, Rechts=267, Onder=33, and the
        /// band centres Row1..Row4 are 125, 375, 625 and 875. sender and e are only passed on to
        /// Rechthoekje.
        /// </summary>
        public void PreparePaint(object sender, EventArgs e, int Wt, int Ht, Graphics g)
		{
            int Links, Boven, Rechts, Onder, Tijdje;
            int Row1 = 0;
            int Row2 = 0;
            int Row3 = 0;
            int Row4 = 0;
            Links = Wt / 36;

            // One vertical scale step; each box is ten steps tall.
            Tijdje = Ht / 50;

            // Centres of four equal horizontal bands, at one, three, five and seven eighths of the
            // height.
            Row1 = Ht / 8;
            Row2 = (Ht * 3) / 8;
            Row3 = (Ht * 5) / 8;
            Row4 = (Ht * 7) / 8;


            // Rechts is a box width: a quarter of Wt minus the margin. Onder is an eighth of that
            // width and becomes the spacing of each box's vertical lines.
            Rechts = (Wt / 4) - Links;
            Onder = (Rechts / 8);

            // The background is filled first, so all later drawing lands on top of it.
            SolidBrush sb = new SolidBrush(Functies.kleur(MainForm.FondColor));
            Rectangle r7 = new Rectangle(0, 0, Wt, Ht);
            g.FillRectangle(sb, r7);
            sb.Dispose();

            // One 7-point font serves every label and is disposed at the end.
            Font newfont = new System.Drawing.Font("Arial",7.0f);

//Call DrawString to draw the text on Page.
            g.DrawString("+5", newfont, Brushes.Black, 1.0f, Row1 - Tijdje * 5);
            // Each label's top edge sits k steps above or below the band centre. The box lines
            // drawn later fall half a step lower, at Row + Tijdje/2 ± k·Tijdje. For example, '+5'
            // on Row1 has its top at y=5 and its line at 15.
            g.DrawString("+4", newfont, Brushes.Black, 1.0f, Row1 - Tijdje * 4);
            g.DrawString("+3", newfont, Brushes.Black, 1.0f, Row1 - Tijdje * 3);
            g.DrawString("+2", newfont, Brushes.Black, 1.0f, Row1 - Tijdje * 2);
            g.DrawString("+1", newfont, Brushes.Black, 1.0f, Row1 - Tijdje);
            g.DrawString("+0", newfont, Brushes.Black, 1.0f, Row1);
            g.DrawString("-1", newfont, Brushes.Black, 1.0f, Row1 + Tijdje);
            g.DrawString("-2", newfont, Brushes.Black, 1.0f, Row1 + Tijdje * 2);
            g.DrawString("-3", newfont, Brushes.Black, 1.0f, Row1 + Tijdje * 3);
            g.DrawString("-4", newfont, Brushes.Black, 1.0f, Row1 + Tijdje * 4);
            g.DrawString("-5", newfont, Brushes.Black, 1.0f, Row1 + Tijdje * 5);

            g.DrawString("+5", newfont, Brushes.Black, 1.0f, Row2 - Tijdje * 5);
            g.DrawString("+4", newfont, Brushes.Black, 1.0f, Row2 - Tijdje * 4);
            g.DrawString("+3", newfont, Brushes.Black, 1.0f, Row2 - Tijdje * 3);
            g.DrawString("+2", newfont, Brushes.Black, 1.0f, Row2 - Tijdje * 2);
            g.DrawString("+1", newfont, Brushes.Black, 1.0f, Row2 - Tijdje);
            g.DrawString("+0", newfont, Brushes.Black, 1.0f, Row2);
            g.DrawString("-1", newfont, Brushes.Black, 1.0f, Row2 + Tijdje);
            g.DrawString("-2", newfont, Brushes.Black, 1.0f, Row2 + Tijdje * 2);
            g.DrawString("-3", newfont, Brushes.Black, 1.0f, Row2 + Tijdje * 3);
            g.DrawString("-4", newfont, Brushes.Black, 1.0f, Row2 + Tijdje * 4);
            g.DrawString("-5", newfont, Brushes.Black, 1.0f, Row2 + Tijdje * 5);

            g.DrawString("+5", newfont, Brushes.Black, 1.0f, Row3 - Tijdje * 5);
            g.DrawString("+4", newfont, Brushes.Black, 1.0f, Row3 - Tijdje * 4);
            g.DrawString("+3", newfont, Brushes.Black, 1.0f, Row3 - Tijdje * 3);
            g.DrawString("+2", newfont, Brushes.Black, 1.0f, Row3 - Tijdje * 2);
            g.DrawString("+1", newfont, Brushes.Black, 1.0f, Row3 - Tijdje);
            g.DrawString("+0", newfont, Brushes.Black, 1.0f, Row3);
            g.DrawString("-1", newfont, Brushes.Black, 1.0f, Row3 + Tijdje);
            g.DrawString("-2", newfont, Brushes.Black, 1.0f, Row3 + Tijdje * 2);
            g.DrawString("-3", newfont, Brushes.Black, 1.0f, Row3 + Tijdje * 3);
            g.DrawString("-4", newfont, Brushes.Black, 1.0f, Row3 + Tijdje * 4);
            g.DrawString("-5", newfont, Brushes.Black, 1.0f, Row3 + Tijdje * 5);


            // The fourth band uses the same spacing but counts 250 down to 0, so one step there is
            // 25.
            g.DrawString("250", newfont, Brushes.Black, 1.0f, Row4 - Tijdje * 5);
            g.DrawString("225", newfont, Brushes.Black, 1.0f, Row4 - Tijdje * 4);
            g.DrawString("200", newfont, Brushes.Black, 1.0f, Row4 - Tijdje * 3);
            g.DrawString("175", newfont, Brushes.Black, 1.0f, Row4 - Tijdje * 2);
            g.DrawString("150", newfont, Brushes.Black, 1.0f, Row4 - Tijdje);
            g.DrawString("125", newfont, Brushes.Black, 1.0f, Row4 );
            g.DrawString("100", newfont, Brushes.Black, 1.0f, Row4 + Tijdje);
            g.DrawString(" 75", newfont, Brushes.Black, 1.0f, Row4 + Tijdje * 2);
            g.DrawString(" 50", newfont, Brushes.Black, 1.0f, Row4 + Tijdje * 3);
            g.DrawString(" 25", newfont, Brushes.Black, 1.0f, Row4 + Tijdje * 4);
            g.DrawString("0", newfont, Brushes.Black, 1.0f, Row4 + Tijdje * 5);


            // Arguments map to Rechthoekje by position: left x, top y, right x, bottom y, then the
            // box width into BR and the spacing Onder into Tijdje. In the example this box runs
            // from x 33 to 300 and from y 35 to 235.
            Rechthoekje(sender, e, g, Links, Row1 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row1 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);
			Rechthoekje(sender, e, g, Links, Row2 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row2 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);
			Rechthoekje(sender, e, g, Links, Row3 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row3 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);

			
			// Each further column starts a quarter width to the right: 333, 633 and 933 in the
			// example. The fourth column's right edge lands at 1200, which is Wt.
			Links = Wt / 36 + (Wt / 4);
			Rechthoekje(sender, e, g, Links, Row1 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row1 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);
			Rechthoekje(sender, e, g, Links, Row2 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row2 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);
			Rechthoekje(sender, e, g, Links, Row3 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row3 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);

			Links = Wt / 36 + (Wt / 2);
			Rechthoekje(sender, e, g, Links, Row1 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row1 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);
			Rechthoekje(sender, e, g, Links, Row2 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row2 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);
			Rechthoekje(sender, e, g, Links, Row3 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row3 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);

			Links = Wt / 36 + (Wt * 3) / 4;
			Rechthoekje(sender, e, g, Links, Row1 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row1 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);
			Rechthoekje(sender, e, g, Links, Row2 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row2 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);
			Rechthoekje(sender, e, g, Links, Row3 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row3 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);

			// The fourth band gets boxes in the first three columns only.
			Links = Wt / 36;
			Rechthoekje(sender, e, g, Links, Row4 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row4 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);

			Links = Wt / 36 + (Wt / 4);
			Rechthoekje(sender, e, g, Links, Row4 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row4 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);

			Links = Wt / 36 + (Wt / 2);
			Rechthoekje(sender, e, g, Links, Row4 - Tijdje * 5 + Tijdje/2, Links + Rechts, Row4 + Tijdje * 5 + Tijdje/2, Rechts, Onder, (Ht * 4) / 5);

			// Links is reset to the margin because the time labels below are placed at multiples
			// of it.
			Links = Wt / 36;
			
			// titels
			g.DrawString("I", newfont, Brushes.Black,Wt/8, Ht/12);
			// Titles sit at the column centres Wt/8, 3Wt/8, 5Wt/8 and 7Wt/8, and at one, four and
			// seven twelfths of the height.
			g.DrawString("II", newfont, Brushes.Black,Wt/8, (Ht*4)/12);
			g.DrawString("III", newfont, Brushes.Black,Wt/8, (Ht*7)/12);
			
			g.DrawString("AVR", newfont, Brushes.Black,(Wt*3)/8, Ht/12);
			g.DrawString("AVL", newfont, Brushes.Black,(Wt*3)/8, (Ht*4)/12);
			g.DrawString("AVF", newfont, Brushes.Black,(Wt*3)/8, (Ht*7)/12);
			
			g.DrawString("V1", newfont, Brushes.Black,(Wt*5)/8, Ht/12);
			g.DrawString("V2", newfont, Brushes.Black,(Wt*5)/8, (Ht*4)/12);
			g.DrawString("V3", newfont, Brushes.Black,(Wt*5)/8, (Ht*7)/12);
			
			g.DrawString("V4", newfont, Brushes.Black,(Wt*7)/8, Ht/12);
			g.DrawString("V5", newfont, Brushes.Black,(Wt*7)/8, (Ht*4)/12);
			g.DrawString("V6", newfont, Brushes.Black,(Wt*7)/8, (Ht*7)/12);

			// Rechts is about eight margins and Onder about one, so Links*(1+2k) lands near every
			// second vertical box line. With Links=33 that gives 33, 99, 165, 231 and 297, each
			// shifted left by Wt/125 so the text starts just before its line.
			g.DrawString(" 0", newfont, Brushes.Black,Links-Wt/125,Row1-Tijdje*6);
			g.DrawString("10", newfont, Brushes.Black,Links*3-Wt/125,Row1-Tijdje*6);
			g.DrawString("20", newfont, Brushes.Black,Links*5-Wt/125,Row1-Tijdje*6);
			g.DrawString("30", newfont, Brushes.Black,Links*7-Wt/125,Row1-Tijdje*6);
			g.DrawString("40", newfont, Brushes.Black,Links*9-Wt/125,Row1-Tijdje*6);

			// Later columns start at Wt/36 + k·Wt/4, roughly Links*10, *19 and *28, and their
			// labels use the smaller shift Wt/250.
			g.DrawString(" 0", newfont, Brushes.Black,Links*10-Wt/250,Row1-Tijdje*6);
			g.DrawString("10", newfont, Brushes.Black,Links*12-Wt/250,Row1-Tijdje*6);
			g.DrawString("20", newfont, Brushes.Black,Links*14-Wt/250,Row1-Tijdje*6);
			g.DrawString("30", newfont, Brushes.Black,Links*16-Wt/250,Row1-Tijdje*6);
			g.DrawString("40", newfont, Brushes.Black,Links*18-Wt/250,Row1-Tijdje*6);

			g.DrawString(" 0", newfont, Brushes.Black,Links*19-Wt/250,Row1-Tijdje*6);
			g.DrawString("10", newfont, Brushes.Black,Links*21-Wt/250,Row1-Tijdje*6);
			g.DrawString("20", newfont, Brushes.Black,Links*23-Wt/250,Row1-Tijdje*6);
			g.DrawString("30", newfont, Brushes.Black,Links*25-Wt/250,Row1-Tijdje*6);
			g.DrawString("40", newfont, Brushes.Black,Links*27-Wt/250,Row1-Tijdje*6);

			g.DrawString(" 0", newfont, Brushes.Black,Links*28-Wt/250,Row1-Tijdje*6);
			g.DrawString("10", newfont, Brushes.Black,Links*30-Wt/250,Row1-Tijdje*6);
			g.DrawString("20", newfont, Brushes.Black,Links*32-Wt/250,Row1-Tijdje*6);
			g.DrawString("30", newfont, Brushes.Black,Links*34-Wt/250,Row1-Tijdje*6);
			g.DrawString("40", newfont, Brushes.Black,Links*36-Wt/250,Row1-Tijdje*6);
			
			// Captions for the fourth band sit one step above its top label, like the time labels
			// above Row1.
			g.DrawString("FREQ", newfont, Brushes.Black,Links*4-Wt/125,Row4-Tijdje*6);
			g.DrawString("Watt/sec", newfont, Brushes.Black,Links*13-Wt/125,Row4-Tijdje*6);
			g.DrawString("RR", newfont, Brushes.Black,Links*22-Wt/125,Row4-Tijdje*6);
			newfont.Dispose();
		}

		/// <summary>
		/// Outlines the box in a fixed dark blue pen of width MainForm.GridThickness. It then draws
		/// a solid centre line and dashed horizontals at tenths of the height, solid verticals at
		/// every second Tijdje step and dashed verticals between them.
		/// </summary>
		private void Rechthoekje(object sender, EventArgs e, Graphics g, int Links, int Boven, int Rechts, int Onder, int BR, int Tijdje, int ht)
        {
            int nulpunt = 0;
            int mm = 0;

            // With Boven above Onder, mm is negative. For Boven=35 and Onder=235, nulpunt is 135
            // and mm is -20, so the outermost dashed lines fall on 235 and 35, the box edges.
            // Because the lines come in symmetric pairs, the sign does not change the result.
            nulpunt = Onder + ((Boven - Onder) / 2);
            mm = (Boven - Onder) / 10;

            Color mykleur = Functies.kleur(MainForm.GridColor);
            Pen mypen = new Pen(System.Drawing.Color.FromArgb(0x0,0x0,0x80), MainForm.GridThickness);
            mypen.DashStyle = DashStyle.Solid;
            // Height and width are passed as the differences between the corner coordinates.
            g.DrawRectangle(mypen, Links, Boven, Rechts - Links, Onder - Boven);

            g.DrawLine(mypen, Links, nulpunt, Rechts, nulpunt);
            mypen.DashStyle = DashStyle.Dash;
            g.DrawLine(mypen, Links, nulpunt - mm * 5, Rechts, nulpunt - mm * 5);
            g.DrawLine(mypen, Links, nulpunt - mm * 4, Rechts, nulpunt - mm * 4);
            g.DrawLine(mypen, Links, nulpunt - mm * 3, Rechts, nulpunt - mm * 3);
            g.DrawLine(mypen, Links, nulpunt - mm * 2, Rechts, nulpunt - mm * 2);
            g.DrawLine(mypen, Links, nulpunt - mm, Rechts, nulpunt - mm);
            g.DrawLine(mypen, Links, nulpunt + mm, Rechts, nulpunt + mm);
            g.DrawLine(mypen, Links, nulpunt + mm * 2, Rechts, nulpunt + mm * 2);
            g.DrawLine(mypen, Links, nulpunt + mm * 3, Rechts, nulpunt + mm * 3);
            g.DrawLine(mypen, Links, nulpunt + mm * 4, Rechts, nulpunt + mm * 4);
            g.DrawLine(mypen, Links, nulpunt + mm * 5, Rechts, nulpunt + mm * 5);


            // With Links=33 and Tijdje=33, the solid lines fall at 99, 165 and 231 and the dashed
            // ones at 66, 132, 198 and 264. The right edge, at Links + BR, stands in for an eighth
            // line.
            mypen.DashStyle = DashStyle.Solid;
            g.DrawLine(mypen, Links + Tijdje * 2, Boven, Links + Tijdje * 2, Onder);
            g.DrawLine(mypen, Links + Tijdje * 4, Boven, Links + Tijdje * 4, Onder);
            g.DrawLine(mypen, Links + Tijdje * 6, Boven, Links + Tijdje * 6, Onder);

            mypen.DashStyle = DashStyle.Dash;
            g.DrawLine(mypen, Links + Tijdje, Boven, Links + Tijdje, Onder);
            g.DrawLine(mypen, Links + Tijdje * 3, Boven, Links + Tijdje * 3, Onder);
            g.DrawLine(mypen, Links + Tijdje * 5, Boven, Links + Tijdje * 5, Onder);
            g.DrawLine(mypen, Links + Tijdje * 7, Boven, Links + Tijdje * 7, Onder);
            mypen.Dispose();
        }


        /// <summary>
        /// Draws crosses at 49 columns, runner*Wt/50, and at rows spaced Onder*187/(2*deler) apart
        /// down to the bottom edge. Every other column and row also gets a larger cross. It then
        /// adds black ticks at sixths of the height. deler must be non-zero, because integer
        /// division by zero throws DivideByZeroException. Each pen created here is deselected and
        /// deleted before returning.
        /// </summary>
        public void DrawCanvasGrid(IntPtr hdc, int Wt, int Ht,int deler)
        {
            int runner, runner1,verplaatsX;
            int Onder = Ht;
            IntPtr hPen = CreatePen(PenStyles.PS_SOLID, MainForm.GridThickness, Functies.intkleur(MainForm.GridColor));
            // old holds the caller's pen so it can be restored.
            IntPtr old = SelectObject(hdc, hPen);

            // These are half-arm lengths, so a cross spans twice its value.
            int kruis = 1; //---
            int kruis5 = 2; //---
            int kruis10 = 4; // ---
            int teken = 0;

            // Settings outside 1 to 4 keep the defaults above. Options 3 and 4 scale with the
            // width, e.g. Wt=1200 gives kruis 5 or 10.
            // This grid has no 1-step points: every point is a 5-step one, so kruis is drawn
            // only through kruis5 (GridVijf 1 and 2).
            if (MainForm.GridEen == 1) { kruis = 1; }
            if (MainForm.GridEen == 2) { kruis = 2; }
            if (MainForm.GridEen == 3) { kruis = Wt/240; }
            if (MainForm.GridEen == 4) { kruis = Wt/120; }

            // Options 1 and 2 build on kruis; options 3 and 4 depend only on the width, giving 12
            // or 24 for Wt=1200.
            if (MainForm.GridVijf == 1) { kruis5 = kruis * 2; }
            if (MainForm.GridVijf == 2) { kruis5 = kruis * 4; }
            if (MainForm.GridVijf == 3) { kruis5 = Wt/100; }
            if (MainForm.GridVijf == 4) { kruis5 = Wt/50; }

            // Options 1 to 3 multiply kruis5; option 4 ignores it. With the default kruis5 of 2
            // they give 4, 8 or 16.
            if (MainForm.GridTien == 1) { kruis10 = kruis5 * 2; }
            if (MainForm.GridTien == 2) { kruis10 = kruis5 * 4; }
            if (MainForm.GridTien == 3) { kruis10 = kruis5 * 8; }
            if (MainForm.GridTien == 4) { kruis10 = Wt/50; }


            Pen mypen = new Pen(Functies.kleur(MainForm.GridColor), MainForm.GridThickness); ;
            // Running from 1 to 49 keeps crosses off x=0 and x=Wt.
            for (runner = 1; runner < 50; runner++)
            {

                for (runner1 = 1; runner1 < 92; runner1++)
                {
                    verplaatsX = runner * Wt / 50;
                    // Multiplying before dividing keeps precision. For example, Ht=1000 and
                    // deler=935 give a step of 100, so rows are drawn at 100 through 1000. The
                    // product runner1*Onder*187 stays inside int for heights below about 126,000.
                    teken = runner1 * Onder * 187 / (2 * deler);
                    // Rows only grow, so the first one past the bottom ends this column. With a
                    // small step, the cap of 91 rows can end it first.
                    if (teken > Onder)
                        break;
                    MoveToEx(hdc, verplaatsX, teken - kruis5, IntPtr.Zero);
                    LineTo(hdc, verplaatsX, teken + kruis5);
                    MoveToEx(hdc, verplaatsX - kruis5, teken, IntPtr.Zero);
                    LineTo(hdc, verplaatsX + kruis5, teken);

                    // Both counters odd (1, 3, 5…) means the first column and first row each carry
                    // the large crosses, drawn over the small ones.
                    if (((runner - 1) % 2 == 0) && ((runner1 - 1) % 2 == 0))
                    {
                        MoveToEx(hdc, verplaatsX, teken - kruis10, IntPtr.Zero);
                        LineTo(hdc, verplaatsX, teken + kruis10);
                        MoveToEx(hdc, verplaatsX - kruis10, teken, IntPtr.Zero);
                        LineTo(hdc, verplaatsX + kruis10, teken);

                    }


                }
            }
            mypen.Dispose();
            // The pen is deselected before it is deleted, because GDI objects should not be
            // deleted while still selected into a context.
            SelectObject(hdc, old);
            DeleteObject(hPen);

            // Colour 0 is black as a COLORREF.
            hPen = CreatePen(PenStyles.PS_SOLID, 2, 0);
            // The return value is dropped, so old still refers to the caller's original pen.
            SelectObject(hdc, hPen);
            // Ticks fall at y = Ht/6 through Ht. Left ticks run from x 0 to Wt/60, and right ticks
            // from Wt - Wt/50 to Wt.
            for (runner = 1, verplaatsX = 0; runner < 7; runner++)
            {
                MoveToEx(hdc, verplaatsX, (runner * Ht / 6), IntPtr.Zero); LineTo(hdc, ((Wt / 60)), runner * Ht / 6);
                MoveToEx(hdc, (Wt - Wt / 50), (runner * Ht / 6), IntPtr.Zero); LineTo(hdc, Wt, (runner * Ht / 6));
            }

            SelectObject(hdc, old);
            DeleteObject(hPen);
        }
        public DrawView()
		{
		}
	}
}
