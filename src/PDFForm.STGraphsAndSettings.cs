/*
 * Builds the ST-trend page of an ECG PDF report and runs the PDF layout settings form. STGraphs
 * walks the ECG file block by block through MyEcgFileIO, reduces each block to one averaged level
 * difference per lead plus a heart rate, filters outliers and draws all of them as line trends on
 * the given page. Rechthoekje draws a grid box on a page. The other handlers store colour,
 * thickness, grid style and file-name choices in MainForm's static fields and repaint a preview in
 * panel1 through Paint, which reads those fields and the current control states.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using dbAutoTrack.PDFWriter;

namespace Ecg
{
	public partial class PDFForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills 13 local 240-point trend arrays (12 leads plus rate), filters them together with
		/// MainForm's shared load and RR graph arrays, then draws every trend on the page. It
		/// relies on MyEcgFileIO already holding block 0 and on MainForm.GRAPHPOINT holding sample
		/// positions.
		/// </summary>
		private void STGraphs(Page pager)
		{
			dbAutoTrack.PDFWriter.Graphics.PDFGraphics graphics = pager.Graphics;

			dbAutoTrack.PDFWriter.Graphics.RGBColor myPDFColor1 = new dbAutoTrack.PDFWriter.Graphics.RGBColor(System.Drawing.Color.FromArgb(MainForm.PDFSignalColor));
			int i, j;
			int ix = 100;
			int[] STI = new int[240];
			int[] STII = new int[240];
			int[] STIII = new int[240];
			int[] STAVR = new int[240];
			int[] STAVL = new int[240];
			int[] STAVF = new int[240];
			int[] STV1 = new int[240];
			int[] STV2 = new int[240];
			int[] STV3 = new int[240];
			int[] STV4 = new int[240];
			int[] STV5 = new int[240];
			int[] STV6 = new int[240];
			int[] Freq = new int[240];

			int s, s1, s2, s3, s4, s5, s6, frst;
			// Upper bound checked against GRAPHPOINT[j] + ix before a position is used in the
			// averages.
			int MAXCHANNELDATA = 2950;
			// Also clears MainForm.RRSGRAPH, RRDGRAPH and LOADWGRAPH, so their first 240 entries
			// start at zero on every call.
			for (i = 0; i < 240; i++)
			{
				STI[i] = 0; STII[i] = 0; STIII[i] = 0; STAVR[i] = 0; STAVL[i] = 0;
				STAVF[i] = 0; STV1[i] = 0; STV2[i] = 0; STV3[i] = 0; STV4[i] = 0;
				STV5[i] = 0; STV6[i] = 0; Freq[i] = 0;
				MainForm.RRSGRAPH[i] = 0;
				MainForm.RRDGRAPH[i] = 0;
				MainForm.LOADWGRAPH[i] = 0;
			}
			// Fixed sample offset added to every GRAPHPOINT position, taken from two
			// MyEcgFileIO.AIP entries plus 12.
			frst = MyEcgFileIO.AIP[3] - MyEcgFileIO.AIP[2] + 12;

			FileInfo fi = new FileInfo(MainForm.EcgFileName);
			long f = fi.Length;
			// One trend point per block index. A 1,100,000-byte file gives 1100000/55000 - 1 = 19
			// points (i = 0..18). Since i indexes the 240-entry arrays, the page shows at most the
			// first 240 blocks.
			for (i = 0; i < (f / 55000) - 1 && i < 240; i++)
			{
				// Block 0 is not loaded here, so its point comes from whatever data MyEcgFileIO
				// already holds.
				if (i > 0)
				{
					// A zero return stops the scan; later entries keep their zero values from the
					// reset loop.
					if (MyEcgFileIO.loadEcgData(MainForm.EcgFileName, i) == 0)
					{
						break;
					}

				}

				//Calc Frequency here
				Freq[i] = Functies.FrequentieBepalen(MyEcgFileIO.A1, MyEcgFileIO.A2, MyEcgFileIO.A7, MyEcgFileIO.A8, MyEcgFileIO.A9, MyEcgFileIO.A10, MyEcgFileIO.A11, MyEcgFileIO.A12);


				// For lead I (and identically for the eleven blocks below, A2..A12), averages
				// sample[p + frst] minus sample[p + frst + 100] over every GRAPHPOINT entry p that
				// is not 1 and passes the bound. Example: three usable points with differences 12,
				// 9 and 7 give 28 / 3 = 9, since integer division truncates.
				s = 0;
				s1 = 0;
				for (j = 0; j < 60; j++)
				{
					if (MainForm.GRAPHPOINT[j] != 1 && MainForm.GRAPHPOINT[j] + ix < MAXCHANNELDATA)
					{
						s++;
						s1 = s1 + MyEcgFileIO.A1[MainForm.GRAPHPOINT[j] + frst] - MyEcgFileIO.A1[MainForm.GRAPHPOINT[j] + frst + ix];
					}
				}
				// With no usable point the sum is still 0, so forcing the divisor to 1 yields 0
				// instead of a divide-by-zero exception.
				if (s == 0) { s = 1; }
				STI[i] = s1 / s;

				s = 0;
				s2 = 0;
				for (j = 0; j < 60; j++)
				{
					if (MainForm.GRAPHPOINT[j] != 1 && MainForm.GRAPHPOINT[j] + ix < MAXCHANNELDATA)
					{
						s++;
						s2 = s2 + MyEcgFileIO.A2[MainForm.GRAPHPOINT[j] + frst] - MyEcgFileIO.A2[MainForm.GRAPHPOINT[j] + frst + ix];
					}
				}
				if (s == 0) { s = 1; }
				STII[i] = s2 / s;

				s = 0;
				s3 = 0;
				for (j = 0; j < 60; j++)
				{
					if (MainForm.GRAPHPOINT[j] != 1 && MainForm.GRAPHPOINT[j] + ix < MAXCHANNELDATA)
					{
						s++;
						s3 = s3 + MyEcgFileIO.A3[MainForm.GRAPHPOINT[j] + frst] - MyEcgFileIO.A3[MainForm.GRAPHPOINT[j] + frst + ix];
					}
				}
				if (s == 0) { s = 1; }
				STIII[i] = s3 / s;

				s = 0;
				s4 = 0;
				for (j = 0; j < 60; j++)
				{
					if (MainForm.GRAPHPOINT[j] != 1 && MainForm.GRAPHPOINT[j] + ix < MAXCHANNELDATA)
					{
						s++;
						s4 = s4 + MyEcgFileIO.A4[MainForm.GRAPHPOINT[j] + frst] - MyEcgFileIO.A4[MainForm.GRAPHPOINT[j] + frst + ix];
					}
				}
				if (s == 0) { s = 1; }
				STAVR[i] = s4 / s;

				s = 0;
				s5 = 0;
				for (j = 0; j < 60; j++)
				{
					if (MainForm.GRAPHPOINT[j] != 1 && MainForm.GRAPHPOINT[j] + ix < MAXCHANNELDATA)
					{
						s++;
						s5 = s5 + MyEcgFileIO.A5[MainForm.GRAPHPOINT[j] + frst] - MyEcgFileIO.A5[MainForm.GRAPHPOINT[j] + frst + ix];
					}
				}
				if (s == 0) { s = 1; }
				STAVL[i] = s5 / s;

				s = 0;
				s6 = 0;
				for (j = 0; j < 60; j++)
				{
					if (MainForm.GRAPHPOINT[j] != 1 && MainForm.GRAPHPOINT[j] + ix < MAXCHANNELDATA)
					{
						s++;
						s6 = s6 + MyEcgFileIO.A6[MainForm.GRAPHPOINT[j] + frst] - MyEcgFileIO.A6[MainForm.GRAPHPOINT[j] + frst + ix];
					}
				}
				if (s == 0) { s = 1; }
				STAVF[i] = s6 / s;

				s = 0;
				s1 = 0;
				for (j = 0; j < 60; j++)
				{
					if (MainForm.GRAPHPOINT[j] != 1 && MainForm.GRAPHPOINT[j] + ix < MAXCHANNELDATA)
					{
						s++;
						s1 = s1 + MyEcgFileIO.A7[MainForm.GRAPHPOINT[j] + frst] - MyEcgFileIO.A7[MainForm.GRAPHPOINT[j] + frst + ix];
					}
				}
				if (s == 0) { s = 1; }
				STV1[i] = s1 / s;

				s = 0;
				s2 = 0;
				for (j = 0; j < 60; j++)
				{
					if (MainForm.GRAPHPOINT[j] != 1 && MainForm.GRAPHPOINT[j] + ix < MAXCHANNELDATA)
					{
						s++;
						s2 = s2 + MyEcgFileIO.A8[MainForm.GRAPHPOINT[j] + frst] - MyEcgFileIO.A8[MainForm.GRAPHPOINT[j] + frst + ix];
					}
				}
				if (s == 0) { s = 1; }
				STV2[i] = s2 / s;

				s = 0;
				s3 = 0;
				for (j = 0; j < 60; j++)
				{
					if (MainForm.GRAPHPOINT[j] != 1 && MainForm.GRAPHPOINT[j] + ix < MAXCHANNELDATA)
					{
						s++;
						s3 = s3 + MyEcgFileIO.A9[MainForm.GRAPHPOINT[j] + frst] - MyEcgFileIO.A9[MainForm.GRAPHPOINT[j] + frst + ix];
					}
				}
				if (s == 0) { s = 1; }
				STV3[i] = s3 / s;

				s = 0;
				s4 = 0;
				for (j = 0; j < 60; j++)
				{
					if (MainForm.GRAPHPOINT[j] != 1 && MainForm.GRAPHPOINT[j] + ix < MAXCHANNELDATA)
					{
						s++;
						s4 = s4 + MyEcgFileIO.A10[MainForm.GRAPHPOINT[j] + frst] - MyEcgFileIO.A10[MainForm.GRAPHPOINT[j] + frst + ix];
					}
				}
				if (s == 0) { s = 1; }
				STV4[i] = s4 / s;

				s = 0;
				s5 = 0;
				for (j = 0; j < 60; j++)
				{
					if (MainForm.GRAPHPOINT[j] != 1 && MainForm.GRAPHPOINT[j] + ix < MAXCHANNELDATA)
					{
						s++;
						s5 = s5 + MyEcgFileIO.A11[MainForm.GRAPHPOINT[j] + frst] - MyEcgFileIO.A11[MainForm.GRAPHPOINT[j] + frst + ix];
					}
				}
				if (s == 0) { s = 1; }
				STV5[i] = s5 / s;

				s = 0;
				s6 = 0;
				for (j = 0; j < 60; j++)
				{
					if (MainForm.GRAPHPOINT[j] != 1 && MainForm.GRAPHPOINT[j] + ix < MAXCHANNELDATA)
					{
						s++;
						s6 = s6 + MyEcgFileIO.A12[MainForm.GRAPHPOINT[j] + frst] - MyEcgFileIO.A12[MainForm.GRAPHPOINT[j] + frst + ix];
					}
				}
				if (s == 0) { s = 1; }
				STV6[i] = s6 / s;

				// The first block has no earlier point to fall back on, so outliers are replaced
				// with fixed values: any lead beyond ±250 becomes 0 and a rate above 225 or below
				// 30 becomes 72.
				if (i == 0)
				{
					if (Math.Abs(STI[i]) > 250) { STI[i] = 0; }
					if (Math.Abs(STII[i]) > 250) { STII[i] = 0; }
					if (Math.Abs(STIII[i]) > 250) { STIII[i] = 0; }
					if (Math.Abs(STAVR[i]) > 250) { STAVR[i] = 0; }
					if (Math.Abs(STAVL[i]) > 250) { STAVL[i] = 0; }
					if (Math.Abs(STAVF[i]) > 250) { STAVF[i] = 0; }
					if (Math.Abs(STV1[i]) > 250) { STV1[i] = 0; }
					if (Math.Abs(STV2[i]) > 250) { STV2[i] = 0; }
					if (Math.Abs(STV3[i]) > 250) { STV3[i] = 0; }
					if (Math.Abs(STV4[i]) > 250) { STV4[i] = 0; }
					if (Math.Abs(STV5[i]) > 250) { STV5[i] = 0; }
					if (Math.Abs(STV6[i]) > 250) { STV6[i] = 0; }
					if (Math.Abs(Freq[i]) > 225)
					{
						Freq[i] = 72;
						if (i > 2)
						{
							Freq[i] = Freq[i - 1];
						}
					}
					if (Math.Abs(Freq[i]) < 30)
					{
						Freq[i] = 72;
						if (i > 1)
						{
							Freq[i] = Freq[i - 1];
						}
					}
					// Caps for the shared graph arrays on the first block: load above 500 becomes
					// 1, RRS above 280 becomes 140, RRD above 190 becomes 90.
					if (Math.Abs(MainForm.LOADWGRAPH[i]) > 500)
					{
						MainForm.LOADWGRAPH[i] = 1;
					}
					if (Math.Abs(MainForm.RRSGRAPH[i]) > 280)
					{
						MainForm.RRSGRAPH[i] = 140;
					}
					if (Math.Abs(MainForm.RRDGRAPH[i]) > 190)
					{
						MainForm.RRDGRAPH[i] = 90;
					}
				}
				// Later blocks filter only rate, load and the two RR arrays; lead values are kept
				// unfiltered.
				if (i > 0)
				{
					if (Math.Abs(Freq[i]) > 225f)
					{
						Freq[i] = 72;
					}
					// Values too high are first set to 1, which the low-value checks below then
					// catch, so they end up copying the previous point. Example: RRSGRAPH[i] = 300
					// becomes 1, then 1 < 28 replaces it with RRSGRAPH[i - 1].
					if (Math.Abs(MainForm.LOADWGRAPH[i]) > 280)
					{
						MainForm.LOADWGRAPH[i] = 1;
					}
					if (Math.Abs(MainForm.RRSGRAPH[i]) > 280)
					{
						MainForm.RRSGRAPH[i] = 1;
					}
					if (Math.Abs(MainForm.RRDGRAPH[i]) > 190)
					{
						MainForm.RRDGRAPH[i] = 1;
					}
					// A rate under 25 repeats the previous point; a rate over 225 was already set
					// to 72 above, which passes this check, so such a point stays at 72.
					if (Math.Abs(Freq[i]) < 25f)
					{
						Freq[i] = Freq[i - 1];
					}
					if (Math.Abs(MainForm.LOADWGRAPH[i]) < 20)
					{
						MainForm.LOADWGRAPH[i] = MainForm.LOADWGRAPH[i - 1];
					}
					if (Math.Abs(MainForm.RRSGRAPH[i]) < 28)
					{
						MainForm.RRSGRAPH[i] = MainForm.RRSGRAPH[i - 1];
					}
					if (Math.Abs(MainForm.RRDGRAPH[i]) < 19)
					{
						MainForm.RRDGRAPH[i] = MainForm.RRDGRAPH[i - 1];
					}
				}
			}

			// Page is split into four columns at 0, 1/4, 1/2 and 3/4 of the width, each shifted by
			// a left margin of Width / 36; each trend point advances Width / 1100.
			float Width = pager.Width;
			float LeftMargin = pager.Width / 36;
			float Height = pager.Height;

			// Vertical baselines of the three lead rows and of the bottom row for rate, load and
			// RR trends; each adds a shrinking fraction of the height to an eighth-based position.
			float y15 = Height / 8 + Height / 21;
			float y45 = Height * 3 / 8 + Height / 42;
			float y75 = Height * 5 / 8 + Height / 63;
			float y45A = Height * 7 / 8 + Height / 84;
			// Same bound as the computing loop, so each segment joins points i - 1 and i that were
			// both computed; a file with n points gives n - 1 segments.
			for (i = 1; i < f / 55000 - 1 && i < 240; i++)
			{
				// Lead values are added to their row baseline scaled by Height / 900; with a
				// height of 900 a value of 45 shifts the point by 45 units.
				graphics.DrawLine(LeftMargin + (i - 1) * Width / 1100, y15 + STI[i - 1] * Height / 900, LeftMargin + i * Width / 1100, y15 + STI[i] * Height / 900, myPDFColor1);
				graphics.DrawLine(LeftMargin + (i - 1) * Width / 1100, y45 + STII[i - 1] * Height / 900, LeftMargin + i * Width / 1100, y45 + STII[i] * Height / 900, myPDFColor1);
				graphics.DrawLine(LeftMargin + (i - 1) * Width / 1100, y75 + STIII[i - 1] * Height / 900, LeftMargin + i * Width / 1100, y75 + STIII[i] * Height / 900, myPDFColor1);
				graphics.DrawLine(LeftMargin + Width / 4 + (i - 1) * Width / 1100, y15 + STAVR[i - 1] * Height / 900, LeftMargin + Width / 4 + i * Width / 1100, y15 + STAVR[i] * Height / 900, myPDFColor1);
				graphics.DrawLine(LeftMargin + Width / 4 + (i - 1) * Width / 1100, y45 + STAVL[i - 1] * Height / 900, LeftMargin + Width / 4 + i * Width / 1100, y45 + STAVL[i] * Height / 900, myPDFColor1);
				graphics.DrawLine(LeftMargin + Width / 4 + (i - 1) * Width / 1100, y75 + STAVF[i - 1] * Height / 900, LeftMargin + Width / 4 + i * Width / 1100, y75 + STAVF[i] * Height / 900, myPDFColor1);
				graphics.DrawLine(LeftMargin + Width / 2 + (i - 1) * Width / 1100, y15 + STV1[i - 1] * Height / 900, LeftMargin + Width / 2 + i * Width / 1100, y15 + STV1[i] * Height / 900, myPDFColor1);
				graphics.DrawLine(LeftMargin + Width / 2 + (i - 1) * Width / 1100, y45 + STV2[i - 1] * Height / 900, LeftMargin + Width / 2 + i * Width / 1100, y45 + STV2[i] * Height / 900, myPDFColor1);
				graphics.DrawLine(LeftMargin + Width / 2 + (i - 1) * Width / 1100, y75 + STV3[i - 1] * Height / 900, LeftMargin + Width / 2 + i * Width / 1100, y75 + STV3[i] * Height / 900, myPDFColor1);
				graphics.DrawLine(LeftMargin + Width * 3 / 4 + (i - 1) * Width / 1100, y15 + STV4[i - 1] * Height / 900, LeftMargin + Width * 3 / 4 + i * Width / 1100, y15 + STV4[i] * Height / 900, myPDFColor1);
				graphics.DrawLine(LeftMargin + Width * 3 / 4 + (i - 1) * Width / 1100, y45 + STV5[i - 1] * Height / 900, LeftMargin + Width * 3 / 4 + i * Width / 1100, y45 + STV5[i] * Height / 900, myPDFColor1);
				graphics.DrawLine(LeftMargin + Width * 3 / 4 + (i - 1) * Width / 1100, y75 + STV6[i - 1] * Height / 900, LeftMargin + Width * 3 / 4 + i * Width / 1100, y75 + STV6[i] * Height / 900, myPDFColor1);
				// Rate is subtracted from a baseline Height / 10 below y45A and scaled by Height /
				// 1250, so it moves opposite to the lead traces; with a height of 1250 a rate of
				// 72 moves 72 units from that baseline.
				graphics.DrawLine(LeftMargin + (i - 1) * Width / 1100, y45A + Height * 5 / 50 - Freq[i - 1] * Height / 1250, LeftMargin + i * Width / 1100, y45A + Height * 5 / 50 - Freq[i] * Height / 1250, myPDFColor1);

				// The load and RR trends start from point 3, so their first three segments are
				// never drawn.
				if (i > 3)
				{
					graphics.DrawLine(LeftMargin + Width / 4 + (i - 1) * Width / 1100, y45A + Height * 5 / 50 - MainForm.LOADWGRAPH[i - 1] * Height / 1250, LeftMargin + Width / 4 + i * Width / 1100, y45A + Height * 5 / 50 - MainForm.LOADWGRAPH[i] * Height / 1250, myPDFColor1);
					// RRS and RRD share the half-width column, so both curves are overlaid on one
					// plot.
					graphics.DrawLine(LeftMargin + Width / 2 + (i - 1) * Width / 1100, y45A + Height * 5 / 50 - MainForm.RRSGRAPH[i - 1] * Height / 1250, LeftMargin + Width / 2 + i * Width / 1100, y45A + Height * 5 / 50 - MainForm.RRSGRAPH[i] * Height / 1250, myPDFColor1);
					graphics.DrawLine(LeftMargin + Width / 2 + (i - 1) * Width / 1100, y45A + Height * 5 / 50 - MainForm.RRDGRAPH[i - 1] * Height / 1250, LeftMargin + Width / 2 + i * Width / 1100, y45A + Height * 5 / 50 - MainForm.RRDGRAPH[i] * Height / 1250, myPDFColor1);
				}
			}
		}

		/// <summary>
		/// Draws a grid box Width / 5 wide from x = Links between y = Up and y = Down: 11
		/// horizontal lines and 9 verticals in the grid colour. Example: Up = 100, Down = 200 gives
		/// mid 150, step 10 and lines at 100, 110, ... 200.
		/// </summary>
		private void Rechthoekje(Page pager, float Links, float Up, float Down)
		{
			dbAutoTrack.PDFWriter.Graphics.PDFGraphics graphics = pager.Graphics;
			dbAutoTrack.PDFWriter.Graphics.RGBColor myPDFColor1 = new dbAutoTrack.PDFWriter.Graphics.RGBColor(System.Drawing.Color.FromArgb(MainForm.PDFGridColor));
			float mid, step;
			mid = Up + (Down - Up) / 2;
			step = (Down - Up) / 10;
			float Breedte = 0;
			Breedte = pager.Width / 5;
			graphics.DrawLine(Links, mid - step * 5, Links + pager.Width / 5, mid - step * 5, myPDFColor1);
			graphics.DrawLine(Links, mid - step * 4, Links + pager.Width / 5, mid - step * 4, myPDFColor1);
			graphics.DrawLine(Links, mid - step * 3, Links + pager.Width / 5, mid - step * 3, myPDFColor1);
			graphics.DrawLine(Links, mid - step * 2, Links + pager.Width / 5, mid - step * 2, myPDFColor1);
			graphics.DrawLine(Links, mid - step * 1, Links + pager.Width / 5, mid - step * 1, myPDFColor1);
			graphics.DrawLine(Links, mid - step * 0, Links + pager.Width / 5, mid - step * 0, myPDFColor1);
			graphics.DrawLine(Links, mid + step * 1, Links + pager.Width / 5, mid + step * 1, myPDFColor1);
			graphics.DrawLine(Links, mid + step * 2, Links + pager.Width / 5, mid + step * 2, myPDFColor1);
			graphics.DrawLine(Links, mid + step * 3, Links + pager.Width / 5, mid + step * 3, myPDFColor1);
			graphics.DrawLine(Links, mid + step * 4, Links + pager.Width / 5, mid + step * 4, myPDFColor1);
			graphics.DrawLine(Links, mid + step * 5, Links + pager.Width / 5, mid + step * 5, myPDFColor1);
			// Left edge; the i = 0 vertical in the loop below lands on the same x.
			graphics.DrawLine(Links, mid - step * 5, Links, mid + step * 5, myPDFColor1);
			for (int i = 0; i < 9; i++)
			{
				// Vertical lines every Breedte / 8, from the left edge (i = 0) to the right edge
				// (i = 8).
				graphics.DrawLine(Links + Breedte * i / 8, mid - step * 5, Links + Breedte * i / 8, mid + step * 5, myPDFColor1);
			}
		}

		/// <summary>
		/// Seeds the dialog with the current signal colour and stores the new one only on OK; the
		/// preview is repainted either way, and any exception from Paint is shown in a message box.
		/// </summary>
		private void PDFSignalColorButton_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = System.Drawing.Color.FromArgb(MainForm.PDFSignalColor);
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				MainForm.PDFSignalColor = colorDialog1.Color.ToArgb();
			}
			try
			{
				Paint(sender, e);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}

		}



		/// <summary>
		/// Redraws the preview panel from scratch: white fill, the chosen grid style, then a fixed
		/// 25-point trace drawn twice side by side. It reparses both thickness labels, so a
		/// non-numeric label text makes Int32.Parse throw before anything is drawn.
		/// </summary>
		void Paint(System.Object sender, System.EventArgs e)
		{

			int i, j;
			int[] PDFPOINTSS = new int[25];
			PDFPOINTSS[0] = 18;
			PDFPOINTSS[1] = 18;
			PDFPOINTSS[2] = 18;
			PDFPOINTSS[3] = 16;
			PDFPOINTSS[4] = 16;
			PDFPOINTSS[5] = 18;
			PDFPOINTSS[6] = 18;
			PDFPOINTSS[7] = 4;
			PDFPOINTSS[8] = 19;
			PDFPOINTSS[9] = 18;
			PDFPOINTSS[10] = 18;
			PDFPOINTSS[11] = 16;
			PDFPOINTSS[12] = 14;
			PDFPOINTSS[13] = 14;
			PDFPOINTSS[14] = 16;
			PDFPOINTSS[15] = 18;
			PDFPOINTSS[16] = 18;
			PDFPOINTSS[17] = 18;
			PDFPOINTSS[18] = 18;
			PDFPOINTSS[19] = 18;
			PDFPOINTSS[20] = 18;
			PDFPOINTSS[21] = 18;
			PDFPOINTSS[22] = 18;
			PDFPOINTSS[23] = 18;
			PDFPOINTSS[24] = 18;
			MainForm.PDFSignalThickness = Int32.Parse(label1.Text.ToString());
			MainForm.PDFGridThickness = Int32.Parse(label2.Text.ToString());

			// Draws through panel1.CreateGraphics rather than a paint event's Graphics, so the
			// same routine can be called from button and scroll handlers.
			Graphics g = panel1.CreateGraphics();
			SolidBrush sDC = new SolidBrush(Color.White);
			Rectangle rect = new Rectangle(0, 0, panel1.Width, panel1.Height);
			g.FillRectangle(sDC, rect);
			sDC.Dispose();
			Pen pHorLine, pGridLine;
			float horXleft, horY;

			pGridLine = new Pen(System.Drawing.Color.FromArgb(MainForm.PDFGridColor), MainForm.PDFGridThickness);
			// Style B draws 60 full vertical and 20 full horizontal lines. Style A matches no
			// branch here, so it shows no grid.
			if (GridRadioButtonB.Checked)
			{
				for (i = 0; i < 60; i++)
				{
					horXleft = i * panel1.Width / 60;
					g.DrawLine(pGridLine, horXleft, 0, horXleft, panel1.Height);
				}
				for (j = 0; j < 20; j++)
				{
					horY = j * panel1.Height / 20;
					g.DrawLine(pGridLine, 0, horY, panel1.Width, horY);
				}
			}
			// Styles C, D and E draw a cross at each of the 60 x 20 grid nodes; the +1 shifts
			// every row down one pixel. Coordinates use integer division of the panel size.
			if (GridRadioButtonC.Checked || GridRadioButtonD.Checked || GridRadioButtonE.Checked)
			{
				for (i = 0; i < 60; i++)
				{
					for (j = 0; j < 20; j++)
					{
						horXleft = (int)(i * panel1.Width / 60);
						horY = (int)(j * panel1.Height / 20) + 1;
						// Every fifth node in both directions gets a larger cross with half-length
						// 3 * o, where o is 1 for C, 3 for D and 7 for E; E wins if D is also
						// checked because it is assigned last.
						if (i % 5 == 0 && j % 5 == 0)
						{
							int o = 1;
							if (GridRadioButtonD.Checked)
							{
								o = 3;
							}
							if (GridRadioButtonE.Checked)
							{
								o = 7;
							}
							// Every tenth node doubles o, so style E there draws a cross reaching
							// 42 pixels each way, and styles D and E also draw full lines through
							// that node.
							if (i % 10 == 0 && j % 10 == 0)
							{
								o = o * 2;
								if (GridRadioButtonD.Checked || GridRadioButtonE.Checked)
								{
									g.DrawLine(pGridLine, 0, (int)(j * panel1.Height / 20) + 1, panel1.Width, (int)(j * panel1.Height / 20) + 1);
									g.DrawLine(pGridLine, (int)(i * panel1.Width / 60), 0, (int)(i * panel1.Width / 60), panel1.Height);
								}
							}
							g.DrawLine(pGridLine, horXleft, horY - 3 * o, horXleft, horY + 3 * o);
							g.DrawLine(pGridLine, horXleft - 3 * o, horY, horXleft + 3 * o, horY);
						}
						else
						{
							// All other nodes get a 3-pixel cross.
							g.DrawLine(pGridLine, horXleft, horY - 1, horXleft, horY + 1);
							g.DrawLine(pGridLine, horXleft - 1, horY, horXleft + 1, horY);
						}
					}
				}
			}
			pHorLine = new Pen(System.Drawing.Color.FromArgb(MainForm.PDFSignalColor), MainForm.PDFSignalThickness);
			// First copy of the trace: 24 segments across the left half, each Width / 48 wide,
			// with y = value * Height / 21.
			for (i = 1; i < 25; i++)
			{
				g.DrawLine(pHorLine, (i - 1) * panel1.Width / 48, PDFPOINTSS[i - 1] * panel1.Height / 21, i * panel1.Width / 48, PDFPOINTSS[i] * panel1.Height / 21);
			}
			// Second copy: i + 23 and i + 24 place the same 24 segments from Width / 2 to the
			// right edge.
			for (i = 1; i < 25; i++)
			{
				g.DrawLine(pHorLine, (i + 23) * panel1.Width / 48, PDFPOINTSS[i - 1] * panel1.Height / 21, (i + 24) * panel1.Width / 48, PDFPOINTSS[i] * panel1.Height / 21);
			}
			pGridLine.Dispose();
			pHorLine.Dispose();

			g.Dispose();
			// Focus goes to button1 after each redraw.
			button1.Focus();
		}

		/// <summary>
		/// Same flow as the signal colour handler but for the grid colour: dialog seeded with the
		/// current value, stored only on OK, preview repainted in all cases.
		/// </summary>
		private void PDFGridColorButton_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = System.Drawing.Color.FromArgb(MainForm.PDFGridColor);
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				MainForm.PDFGridColor = colorDialog1.Color.ToArgb();
			}
			try
			{
				Paint(sender, e);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}

		}

		/// <summary>
		/// Label shows 20 minus the scroll value, so scroll value 0 gives thickness 20 and value 19
		/// gives 1; the label text is the value Paint reads back.
		/// </summary>
		private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
		{
			label1.Text = (20 - vScrollBar1.Value).ToString();
			MainForm.PDFSignalThickness = Int32.Parse(label1.Text.ToString());
			try
			{
				Paint(sender, e);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}

		}

		/// <summary>
		/// Same inversion as the signal scroll bar, applied to the grid line thickness.
		/// </summary>
		private void vScrollBar2_ValueChanged(object sender, System.EventArgs e)
		{
			label2.Text = (20 - vScrollBar2.Value).ToString();
			MainForm.PDFGridThickness = Int32.Parse(label2.Text.ToString());
			try
			{
				Paint(sender, e);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}

		}

		/// <summary>
		/// Offers three PDF names, shown in textBox1 by combo index: 0 is the ECG file's name with
		/// ".F12" replaced by ".pdf", 1 is "Name_FirstName.pdf", 2 joins "Name_FirstName" directly
		/// to the index-0 name. Example: file "rec01.F12", names "A" and "B" give "rec01.pdf",
		/// "A_B.pdf" and "A_Brec01.pdf".
		/// </summary>
		private void comboBox3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			String MyFileName = new FileInfo(MainForm.EcgFileName).Name;
			// String.Replace is case-sensitive, so a ".f12" extension is left as it is.
			MyFileName = MyFileName.Replace(".F12", ".pdf");
			String PatientName = MyEcgFileIO.PatientName.Trim() + "_" + MyEcgFileIO.PatientFirstName.Trim() + ".pdf";
			String MyNameName = MyEcgFileIO.PatientName.Trim() + "_" + MyEcgFileIO.PatientFirstName.Trim() + MyFileName;
			// Only the combined name has "/" replaced by "_".
			MyNameName = MyNameName.Replace("/", "_");
			if (comboBox3.SelectedIndex == 0)
			{
				textBox1.Text = MyFileName;
			}
			if (comboBox3.SelectedIndex == 1)
			{
				textBox1.Text = PatientName;
			}
			if (comboBox3.SelectedIndex == 2)
			{
				textBox1.Text = MyNameName;
			}
			// Index is stored even when it is none of 0 to 2, in which case textBox1 keeps its
			// previous text.
			MainForm.PDFIndex = comboBox3.SelectedIndex;
		}

		/// <summary>
		/// Together with checkBox1's handler this keeps exactly one of the two boxes checked. The
		/// mutual calls stop because WinForms raises CheckedChanged only when the value actually
		/// changes.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox2.Checked) { checkBox1.Checked = false; }
			if (checkBox2.Checked == false) { checkBox1.Checked = true; }
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox1.Checked) { checkBox2.Checked = false; }
			if (checkBox1.Checked == false) { checkBox2.Checked = true; }
		}

		/// <summary>
		/// Each grid-style handler acts only when its own button becomes checked, stores its style
		/// code (A = 0 through E = 4), unchecks the other four and repaints. The unchecks it causes
		/// run the other handlers with their branch skipped, so there is a single repaint.
		/// </summary>
		private void GridRadioButtonA_CheckedChanged(object sender, System.EventArgs e)
		{
			if (GridRadioButtonA.Checked)
			{
				MainForm.PDFGridStyle = 0;
				GridRadioButtonB.Checked = false;
				GridRadioButtonC.Checked = false;
				GridRadioButtonD.Checked = false;
				GridRadioButtonE.Checked = false;
				Paint(sender, e);
			}
		}

		private void GridRadioButtonB_CheckedChanged(object sender, System.EventArgs e)
		{
			if (GridRadioButtonB.Checked)
			{
				MainForm.PDFGridStyle = 1;
				GridRadioButtonA.Checked = false;
				GridRadioButtonC.Checked = false;
				GridRadioButtonD.Checked = false;
				GridRadioButtonE.Checked = false;
				Paint(sender, e);
			}
		}

		private void GridRadioButtonC_CheckedChanged(object sender, System.EventArgs e)
		{
			if (GridRadioButtonC.Checked)
			{
				MainForm.PDFGridStyle = 2;
				GridRadioButtonA.Checked = false;
				GridRadioButtonB.Checked = false;
				GridRadioButtonD.Checked = false;
				GridRadioButtonE.Checked = false;
				Paint(sender, e);
			}
		}

		private void GridRadioButtonD_CheckedChanged(object sender, System.EventArgs e)
		{
			if (GridRadioButtonD.Checked)
			{
				MainForm.PDFGridStyle = 3;
				GridRadioButtonA.Checked = false;
				GridRadioButtonB.Checked = false;
				GridRadioButtonC.Checked = false;
				GridRadioButtonE.Checked = false;
				Paint(sender, e);
			}
		}

		private void GridRadioButtonE_CheckedChanged(object sender, System.EventArgs e)
		{
			if (GridRadioButtonE.Checked)
			{
				MainForm.PDFGridStyle = 4;
				GridRadioButtonA.Checked = false;
				GridRadioButtonB.Checked = false;
				GridRadioButtonC.Checked = false;
				GridRadioButtonD.Checked = false;
				Paint(sender, e);
			}
		}

		/// <summary>
		/// Grid style button and groupBox2 are hidden when radioButton4, 5 or 6 is checked; the two
		/// check boxes are shown only while radioButton1 is checked.
		/// </summary>
		private void radioButton4_CheckedChanged(object sender, System.EventArgs e)
		{
			GridStylebutton.Visible = true;
			groupBox2.Visible = true;
			if (radioButton4.Checked || radioButton5.Checked || radioButton6.Checked)
			{
				GridStylebutton.Visible = false;
				groupBox2.Visible = false;
			}
			checkBox1.Visible = false;
			checkBox2.Visible = false;
			if (radioButton1.Checked)
			{
				checkBox1.Visible = true;
				checkBox2.Visible = true;
			}


		}

		/// <summary>
		/// Unlike the button and scroll handlers, this call has no try/catch, so a parse failure in
		/// Paint propagates out of the paint event.
		/// </summary>
		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Paint(sender, e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is released only on the explicit dispose path; base.Dispose runs on both
			// paths.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

	}

}
