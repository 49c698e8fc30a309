/*
 * Builds trend graphs for a loaded ECG recording. STGraphs walks every block of the file and loads
 * and filters each of twelve leads. For each lead it averages the difference between two samples
 * taken at fixed distances after each MainForm.GRAPHPOINT position, and it also takes a per-block
 * value from Functies.FrequentieBepalen. It bounds implausible values and draws the twelve lead
 * trends in a four-column, three-row layout on the left panel, with M and the shared MainForm
 * series LOADWGRAPH, RRSGRAPH and RRDGRAPH along a fourth row. AverageGrid paints the same panel's
 * background, a grid of cross marks and the twelve lead labels at the positions STGraphs draws
 * into.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ecg
{
	public partial class ViewForm : Form
	{
		/// <summary>
		/// Works in a fixed order: it saves and overrides the filter settings, computes per-block
		/// values, restores the settings and then draws. It reads MainForm.GRAPHPOINT after each
		/// block is loaded and indexes every lead buffer up to sample 3000.
		/// </summary>
		private void STGraphs(object sender, EventArgs e)
		{
			int i, j, k;
			// Offset is the gap in samples between the two compared points. With Distance 32, the
			// samples at GRAPHPOINT+32 and GRAPHPOINT+132 are subtracted.
			int Offset = 100;
			// A to L hold one averaged value per block for each lead, indexed by block i/4. M
			// holds the FrequentieBepalen value per block. N is a 3000-sample working buffer that
			// is refilled and filtered for each lead in turn.
			int[] A=new int[2240];
			int[] B=new int[2240];
			int[] C=new int[2240];
			int[] D=new int[2240];
			int[] E=new int[2240];
			int[] F=new int[2240];
			int[] G=new int[2240];
			int[] H=new int[2240];
			int[] I=new int[2240];
			int[] J=new int[2240];
			int[] K=new int[2240];
			int[] L=new int[2240];
			int[] M=new int[2240];
			int[] N=new int[3000];
			// The global filter settings are saved here, held at 2 and 1 for every load inside the
			// loop, and put back once the loop ends.
			int GlobalFilterStorage = MainForm.GlobalFilter;
			int GlobalDriftFilterStorage = MainForm.GlobalDriftFilter;
			MainForm.GlobalFilter = 2;
			MainForm.GlobalDriftFilter = 1;
			int indexS, indexE;
			int Distance = 18; // from QRS onset to central point
			// Only the first 240 entries are cleared. This also resets the shared MainForm series,
			// so values from an earlier run are not mixed into this one.
			for (j = 0; j < 240; j++)
			{
				A[j] = 0;
				B[j] = 0;
				C[j] = 0;
				D[j] = 0;
				E[j] = 0;
				F[j] = 0;
				G[j] = 0;
				H[j] = 0;
				I[j] = 0;
				J[j] = 0;
				K[j] = 0;
				L[j] = 0;
				M[j] = 0;
				MainForm.RRSGRAPH[j] = 0;
				MainForm.RRDGRAPH[j] = 0;
				MainForm.LOADWGRAPH[j] = 0;
			}
			// Replaces the default of 18 with a spacing taken from AIP. For example, AIP[3]=50 and
			// AIP[2]=30 give 32.
			Distance = MyEcgFileIO.AIP[3] - MyEcgFileIO.AIP[2] + 12; // from QRS onset to central point
			// i advances by 4 per block, so i/4 is the block index: a Maximum of 12 processes
			// blocks 0, 1 and 2. Block 0 is not reloaded and uses whatever data MyEcgFileIO
			// already holds.
			for (i = 0; i < hScrollBar1.Maximum; i = i + 4)
			{
				if (i > 3)
				{
					MyEcgFileIO.loadEcgData(MainForm.EcgFileName, i / 4);
				}
				// M is computed from the raw leads of this block before any lead is copied into N
				// and filtered.
				M[i / 4] = Functies.FrequentieBepalen(MyEcgFileIO.A1, MyEcgFileIO.A2, MyEcgFileIO.A7, MyEcgFileIO.A8, MyEcgFileIO.A9, MyEcgFileIO.A10, MyEcgFileIO.A11, MyEcgFileIO.A12);
				for (j = 0; j < 3000; j++)
				{
					N[j] = MyEcgFileIO.A1[j];
				}
				// N is a filtered copy of lead A1. As for the other leads, both samples are read
				// from N.
				MyEcgFilter.CentralFilter(ref N, 0, 3000, MainForm.Gelijkmaker, 0);
				// q counts the positions used and r sums their differences. GRAPHPOINT entries
				// equal to 1 are skipped, as are positions whose GRAPHPOINT+Offset is not below
				// 2900.
				int q = 0;
				int r = 0;
				for (k = 0; k < 60; k++)
				{
					if (MainForm.GRAPHPOINT[k] != 1)
					{
						indexS = MainForm.GRAPHPOINT[k] + Distance;
						indexE = MainForm.GRAPHPOINT[k] + Distance + Offset;
						if (MainForm.GRAPHPOINT[k] + Offset < 2900)
						{
							q += 1;
							r += N[indexS] - N[indexE];
						}
					}
				}
				// When no position was used, q becomes 1, so the division yields r, which is still
				// 0, instead of dividing by zero.
				if (q == 0)
				{
					q = 1;
				}
				// Integer division truncates toward zero, so r=-250 and q=3 give -83.
				A[i / 4] = r / q;
				// The same copy, filter and average steps repeat for each remaining lead: A2 into
				// B, A3 into C and so on, up to A12 into L.
				for (j = 0; j < 3000; j++)
				{
					N[j] = MyEcgFileIO.A2[j];
				}

				MyEcgFilter.CentralFilter(ref N, 0, 3000, MainForm.Gelijkmaker, 0);
				q = 0;
				r = 0;
				for (k = 0; k < 60; k++)
				{
					if (MainForm.GRAPHPOINT[k] != 1)
					{
						indexS = MainForm.GRAPHPOINT[k] + Distance;
						indexE = MainForm.GRAPHPOINT[k] + Distance + Offset;
						if (MainForm.GRAPHPOINT[k] + Offset < 2900)
						{
							q += 1;
							r += N[indexS] - N[indexE];
						}
					}
				}
				if (q == 0)
				{
					q = 1;
				}
				B[i / 4] = r / q;

				for (j = 0; j < 3000; j++)
				{
					N[j] = MyEcgFileIO.A3[j];
				}
				MyEcgFilter.CentralFilter(ref N, 0, 3000, MainForm.Gelijkmaker, 0);
				q = 0;
				r = 0;
				for (k = 0; k < 60; k++)
				{
					if (MainForm.GRAPHPOINT[k] != 1)
					{
						indexS = MainForm.GRAPHPOINT[k] + Distance;
						indexE = MainForm.GRAPHPOINT[k] + Distance + Offset;
						if (MainForm.GRAPHPOINT[k] + Offset < 2900)
						{
							q += 1;
							r += N[indexS] - N[indexE];
						}
					}
				}
				if (q == 0)
				{
					q = 1;
				}
				C[i / 4] = r / q;
				for (j = 0; j < 3000; j++)
				{
					N[j] = MyEcgFileIO.A4[j];
				}
				MyEcgFilter.CentralFilter(ref N, 0, 3000, MainForm.Gelijkmaker, 0);
				q = 0;
				r = 0;
				for (k = 0; k < 60; k++)
				{
					if (MainForm.GRAPHPOINT[k] != 1)
					{
						indexS = MainForm.GRAPHPOINT[k] + Distance;
						indexE = MainForm.GRAPHPOINT[k] + Distance + Offset;
						if (MainForm.GRAPHPOINT[k] + Offset < 2900)
						{
							q += 1;
							r += N[indexS] - N[indexE];
						}
					}
				}
				if (q == 0)
				{
					q = 1;
				}
				D[i / 4] = r / q;

				for (j = 0; j < 3000; j++)
				{
					N[j] = MyEcgFileIO.A5[j];
				}
				MyEcgFilter.CentralFilter(ref N, 0, 3000, MainForm.Gelijkmaker, 0);
				q = 0;
				r = 0;
				for (k = 0; k < 60; k++)
				{
					if (MainForm.GRAPHPOINT[k] != 1)
					{
						indexS = MainForm.GRAPHPOINT[k] + Distance;
						indexE = MainForm.GRAPHPOINT[k] + Distance + Offset;
						if (MainForm.GRAPHPOINT[k] + Offset < 2900)
						{
							q += 1;
							r += N[indexS] - N[indexE];
						}
					}
				}
				if (q == 0)
				{
					q = 1;
				}
				E[i / 4] = r / q;

				for (j = 0; j < 3000; j++)
				{
					N[j] = MyEcgFileIO.A6[j];
				}
				MyEcgFilter.CentralFilter(ref N, 0, 3000, MainForm.Gelijkmaker, 0);
				q = 0;
				r = 0;
				for (k = 0; k < 60; k++)
				{
					if (MainForm.GRAPHPOINT[k] != 1)
					{
						indexS = MainForm.GRAPHPOINT[k] + Distance;
						indexE = MainForm.GRAPHPOINT[k] + Distance + Offset;
						if (MainForm.GRAPHPOINT[k] + Offset < 2900)
						{
							q += 1;
							r += N[indexS] - N[indexE];
						}
					}
				}
				if (q == 0)
				{
					q = 1;
				}
				F[i / 4] = r / q;

				for (j = 0; j < 3000; j++)
				{
					N[j] = MyEcgFileIO.A7[j];
				}
				MyEcgFilter.CentralFilter(ref N, 0, 3000, MainForm.Gelijkmaker, 0);
				q = 0;
				r = 0;
				for (k = 0; k < 60; k++)
				{
					if (MainForm.GRAPHPOINT[k] != 1)
					{
						indexS = MainForm.GRAPHPOINT[k] + Distance;
						indexE = MainForm.GRAPHPOINT[k] + Distance + Offset;
						if (MainForm.GRAPHPOINT[k] + Offset < 2900)
						{
							q += 1;
							r += N[indexS] - N[indexE];
						}
					}
				}
				if (q == 0)
				{
					q = 1;
				}
				G[i / 4] = r / q;

				for (j = 0; j < 3000; j++)
				{
					N[j] = MyEcgFileIO.A8[j];
				}
				MyEcgFilter.CentralFilter(ref N, 0, 3000, MainForm.Gelijkmaker, 0);
				q = 0;
				r = 0;
				for (k = 0; k < 60; k++)
				{
					if (MainForm.GRAPHPOINT[k] != 1)
					{
						indexS = MainForm.GRAPHPOINT[k] + Distance;
						indexE = MainForm.GRAPHPOINT[k] + Distance + Offset;
						if (MainForm.GRAPHPOINT[k] + Offset < 2900)
						{
							q += 1;
							r += N[indexS] - N[indexE];
						}
					}
				}

				// H uses the q and r gathered on lead A8 just above. Its division happens here,
				// after N has already been refilled with A9 and filtered, and the counters are
				// then reset for I.
				for (j = 0; j < 3000; j++)
				{
					N[j] = MyEcgFileIO.A9[j];
				}
				MyEcgFilter.CentralFilter(ref N, 0, 3000, MainForm.Gelijkmaker, 0);
				if (q == 0)
				{
					q = 1;
				}
				H[i / 4] = r / q;
				q = 0;
				r = 0;
				for (k = 0; k < 60; k++)
				{
					if (MainForm.GRAPHPOINT[k] != 1)
					{
						indexS = MainForm.GRAPHPOINT[k] + Distance;
						indexE = MainForm.GRAPHPOINT[k] + Distance + Offset;
						if (MainForm.GRAPHPOINT[k] + Offset < 2900)
						{
							q += 1;
							r += N[indexS] - N[indexE];
						}
					}
				}
				if (q == 0)
				{
					q = 1;
				}
				I[i / 4] = r / q;

				for (j = 0; j < 3000; j++)
				{
					N[j] = MyEcgFileIO.A10[j];
				}
				MyEcgFilter.CentralFilter(ref N, 0, 3000, MainForm.Gelijkmaker, 0);
				q = 0;
				r = 0;
				for (k = 0; k < 60; k++)
				{
					if (MainForm.GRAPHPOINT[k] != 1)
					{
						indexS = MainForm.GRAPHPOINT[k] + Distance;
						indexE = MainForm.GRAPHPOINT[k] + Distance + Offset;
						if (MainForm.GRAPHPOINT[k] + Offset < 2900)
						{
							q += 1;
							r += N[indexS] - N[indexE];
						}
					}
				}
				if (q == 0)
				{
					q = 1;
				}
				J[i / 4] = r / q;

				for (j = 0; j < 3000; j++)
				{
					N[j] = MyEcgFileIO.A11[j];
				}
				MyEcgFilter.CentralFilter(ref N, 0, 3000, MainForm.Gelijkmaker, 0);
				q = 0;
				r = 0;
				for (k = 0; k < 60; k++)
				{
					if (MainForm.GRAPHPOINT[k] != 1)
					{
						indexS = MainForm.GRAPHPOINT[k] + Distance;
						indexE = MainForm.GRAPHPOINT[k] + Distance + Offset;
						if (MainForm.GRAPHPOINT[k] + Offset < 2900)
						{
							q += 1;
							r += N[indexS] - N[indexE];
						}
					}
				}
				if (q == 0)
				{
					q = 1;
				}
				K[i / 4] = r / q;

				for (j = 0; j < 3000; j++)
				{
					N[j] = MyEcgFileIO.A12[j];
				}
				MyEcgFilter.CentralFilter(ref N, 0, 3000, MainForm.Gelijkmaker, 0);
				q = 0;
				r = 0;
				for (k = 0; k < 60; k++)
				{
					if (MainForm.GRAPHPOINT[k] != 1)
					{
						indexS = MainForm.GRAPHPOINT[k] + Distance;
						indexE = MainForm.GRAPHPOINT[k] + Distance + Offset;
						if (MainForm.GRAPHPOINT[k] + Offset < 2900)
						{
							q += 1;
							r += N[indexS] - N[indexE];
						}
					}
				}
				if (q == 0)
				{
					q = 1;
				}
				L[i / 4] = r / q;

				// Bounds for the first block only. Any lead value beyond ±250 becomes 0, and M
				// with magnitude above 225 or below 30 becomes 72. LOADWGRAPH beyond 500 becomes
				// 1, RRSGRAPH beyond 290 becomes 140, and RRDGRAPH beyond 190 becomes 90.
				if (i / 4 == 0)
				{
					if (Math.Abs(A[i / 4]) > 250)
					{
						A[i / 4] = 0;
					}
					if (Math.Abs(B[i / 4]) > 250)
					{
						B[i / 4] = 0;
					}
					if (Math.Abs(C[i / 4]) > 250)
					{
						C[i / 4] = 0;
					}
					if (Math.Abs(D[i / 4]) > 250)
					{
						D[i / 4] = 0;
					}
					if (Math.Abs(E[i / 4]) > 250)
					{
						E[i / 4] = 0;
					}
					if (Math.Abs(F[i / 4]) > 250)
					{
						F[i / 4] = 0;
					}
					if (Math.Abs(G[i / 4]) > 250)
					{
						G[i / 4] = 0;
					}
					if (Math.Abs(H[i / 4]) > 250)
					{
						H[i / 4] = 0;
					}
					if (Math.Abs(I[i / 4]) > 250)
					{
						I[i / 4] = 0;
					}
					if (Math.Abs(J[i / 4]) > 250)
					{
						J[i / 4] = 0;
					}
					if (Math.Abs(K[i / 4]) > 250)
					{
						K[i / 4] = 0;
					}
					if (Math.Abs(L[i / 4]) > 250)
					{
						L[i / 4] = 0;
					}
					if (Math.Abs(M[i / 4]) > 225)
					{
						M[i / 4] = 72;
						if (i / 4 > 2)
						{
							M[i / 4] = M[i / 4 - 1];
						}
					}
					if (Math.Abs(M[i / 4]) < 30)
					{
						M[i / 4] = 72;
						if (i / 4 > 1)
						{
							M[i / 4] = M[i / 4 - 1];
						}
					}
					if (Math.Abs(MainForm.LOADWGRAPH[i / 4]) > 500)
					{
						MainForm.LOADWGRAPH[i / 4] = 1;
					}
					if (Math.Abs(MainForm.RRSGRAPH[i / 4]) > 290)
					{
						MainForm.RRSGRAPH[i / 4] = 140;
					}
					if (Math.Abs(MainForm.RRDGRAPH[i / 4]) > 190)
					{
						MainForm.RRDGRAPH[i / 4] = 90;
					}
				}
				// Bounds for later blocks. Values that are too large become 72 for M and 0 for the
				// shared series, and values that are too small copy the previous block. Because
				// the checks run in this order, a LOADWGRAPH of 300 first becomes 0 and then takes
				// the previous block's value.
				if (i / 4 > 0)
				{
					if (Math.Abs(M[i / 4]) > 225)
					{
						M[i / 4] = 72;
					}
					if (Math.Abs(MainForm.LOADWGRAPH[i / 4]) > 280)
					{
						MainForm.LOADWGRAPH[i / 4] = 0;
					}
					if (Math.Abs(MainForm.RRSGRAPH[i / 4]) > 280)
					{
						MainForm.RRSGRAPH[i / 4] = 0;
					}
					if (Math.Abs(MainForm.RRDGRAPH[i / 4]) > 190)
					{
						MainForm.RRDGRAPH[i / 4] = 0;
					}
					if (Math.Abs(M[i / 4]) < 25)
					{
						M[i / 4] = M[i / 4 - 1];
					}
					if (Math.Abs(MainForm.LOADWGRAPH[i / 4]) < 20)
					{
						MainForm.LOADWGRAPH[i / 4] = MainForm.LOADWGRAPH[i / 4 - 1];
					}
					if (Math.Abs(MainForm.RRSGRAPH[i / 4]) < 28)
					{
						MainForm.RRSGRAPH[i / 4] = MainForm.RRSGRAPH[i / 4 - 1];
					}
					if (Math.Abs(MainForm.RRDGRAPH[i / 4]) < 19)
					{
						MainForm.RRDGRAPH[i / 4] = MainForm.RRDGRAPH[i / 4 - 1];
					}
				}
			}
			// The settings saved before the loop are restored before drawing starts.
			MainForm.GlobalFilter = GlobalFilterStorage;
			MainForm.GlobalDriftFilter = GlobalDriftFilterStorage;
			// Draws straight onto the panel through a Graphics object that is disposed together
			// with the pen at the end.
			System.Drawing.Graphics myGraphics = splitContainer1.Panel1.CreateGraphics();
			System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Color.Red, 2);
			if (hScrollBar1.Maximum == 4)
			{
				myPen.Dispose();
				myPen = new System.Drawing.Pen(System.Drawing.Color.Red, 2);
			}
			// t1 is the left margin, each block moves s/1100 pixels to the right, and the four
			// columns start s/4 apart. Rows v, x, y and z sit at 1/8, 3/8, 5/8 and 7/8 of u. Lead
			// values are added to the row baseline scaled by u/900, so larger values plot lower:
			// with u=900, A=90 is drawn 90 pixels below row v.
			int s = splitContainer1.Panel1.Width;
			int t1 = splitContainer1.Panel1.Width / 36;
			int u = splitContainer1.Panel1.Height - splitContainer1.Panel1.Top;
			int v = u / 8;
			int x = u * 3 / 8;
			int y = u * 5 / 8;
			int z = u * 7 / 8;
			int rs = 4;
			// With only one block there is no line to draw, so a single 4-pixel square marks each
			// lead. At this point i equals Maximum from the loop above, so it is set back to the
			// one block's index, 0.
			if (hScrollBar1.Maximum == 4)
			{
				i = 0;
				myGraphics.DrawRectangle(myPen, t1 + (i / 4) * s / 1100, v + A[i / 4] * u / 900, rs, rs);
				myGraphics.DrawRectangle(myPen, t1 + s / 4 + (i / 4) * s / 1100, v + D[i / 4] * u / 900, rs, rs);
				myGraphics.DrawRectangle(myPen, t1 + s / 2 + (i / 4) * s / 1100, v + G[i / 4] * u / 900, rs, rs);
				myGraphics.DrawRectangle(myPen, t1 + s * 3 / 4 + (i / 4) * s / 1100, v + J[i / 4] * u / 900, rs, rs);
				myGraphics.DrawRectangle(myPen, t1 + (i / 4) * s / 1100, x + B[i / 4] * u / 900, rs, rs);
				myGraphics.DrawRectangle(myPen, t1 + s / 4 + (i / 4) * s / 1100, x + E[i / 4] * u / 900, rs, rs);
				myGraphics.DrawRectangle(myPen, t1 + s / 2 + (i / 4) * s / 1100, x + H[i / 4] * u / 900, rs, rs);
				myGraphics.DrawRectangle(myPen, t1 + s * 3 / 4 + (i / 4) * s / 1100, x + K[i / 4] * u / 900, rs, rs);
				myGraphics.DrawRectangle(myPen, t1 + 0 / 4 + (i / 4) * s / 1100, y + C[i / 4] * u / 900, rs, rs);
				myGraphics.DrawRectangle(myPen, t1 + s / 4 + (i / 4) * s / 1100, y + F[i / 4] * u / 900, rs, rs);
				myGraphics.DrawRectangle(myPen, t1 + s * 2 / 4 + (i / 4) * s / 1100, y + I[i / 4] * u / 900, rs, rs);
				myGraphics.DrawRectangle(myPen, t1 + s * 3 / 4 + (i / 4) * s / 1100, y + L[i / 4] * u / 900, rs, rs);
			}
			// Each pass joins block i/4-1 to block i/4 for every trend, so n blocks give n-1
			// segments per graph.
			for (i = 4; i < hScrollBar1.Maximum; i = i + 4)
			{
				myGraphics.DrawLine(myPen, t1 + (i / 4 - 1) * s / 1100, v + A[i / 4 - 1] * u / 900, t1 + (i / 4) * s / 1100, v + A[i / 4] * u / 900);
				myGraphics.DrawLine(myPen, t1 + s / 4 + (i / 4 - 1) * s / 1100, v + D[i / 4 - 1] * u / 900, t1 + s / 4 + (i / 4) * s / 1100, v + D[i / 4] * u / 900);
				myGraphics.DrawLine(myPen, t1 + s / 2 + (i / 4 - 1) * s / 1100, v + G[i / 4 - 1] * u / 900, t1 + s / 2 + (i / 4) * s / 1100, v + G[i / 4] * u / 900);
				myGraphics.DrawLine(myPen, t1 + s * 3 / 4 + (i / 4 - 1) * s / 1100, v + J[i / 4 - 1] * u / 900, t1 + s * 3 / 4 + (i / 4) * s / 1100, v + J[i / 4] * u / 900);
				myGraphics.DrawLine(myPen, t1 + (i / 4 - 1) * s / 1100, x + B[i / 4 - 1] * u / 900, t1 + (i / 4) * s / 1100, x + B[i / 4] * u / 900);
				myGraphics.DrawLine(myPen, t1 + s / 4 + (i / 4 - 1) * s / 1100, x + E[i / 4 - 1] * u / 900, t1 + s / 4 + (i / 4) * s / 1100, x + E[i / 4] * u / 900);
				myGraphics.DrawLine(myPen, t1 + s / 2 + (i / 4 - 1) * s / 1100, x + H[i / 4 - 1] * u / 900, t1 + s / 2 + (i / 4) * s / 1100, x + H[i / 4] * u / 900);
				myGraphics.DrawLine(myPen, t1 + s * 3 / 4 + (i / 4 - 1) * s / 1100, x + K[i / 4 - 1] * u / 900, t1 + s * 3 / 4 + (i / 4) * s / 1100, x + K[i / 4] * u / 900);
				myGraphics.DrawLine(myPen, t1 + 0 / 4 + (i / 4 - 1) * s / 1100, y + C[i / 4 - 1] * u / 900, t1 + 0 / 4 + (i / 4) * s / 1100, y + C[i / 4] * u / 900);
				myGraphics.DrawLine(myPen, t1 + s / 4 + (i / 4 - 1) * s / 1100, y + F[i / 4 - 1] * u / 900, t1 + s / 4 + (i / 4) * s / 1100, y + F[i / 4] * u / 900);
				myGraphics.DrawLine(myPen, t1 + s / 2 + (i / 4 - 1) * s / 1100, y + I[i / 4 - 1] * u / 900, t1 + s / 2 + (i / 4) * s / 1100, y + I[i / 4] * u / 900);
				myGraphics.DrawLine(myPen, t1 + s * 3 / 4 + (i / 4 - 1) * s / 1100, y + L[i / 4 - 1] * u / 900, t1 + s * 3 / 4 + (i / 4) * s / 1100, y + L[i / 4] * u / 900);
				// The bottom row is inverted, with baseline z+u/10 and values scaled by 10u/12500,
				// so larger values rise. With u=900, z=787 and M=72, the point lands at
				// 787+90-51=826.
				myGraphics.DrawLine(myPen, t1 + 0 / 4 + (i / 4 - 1) * s / 1100, z + 5 * u / 50 - M[i / 4 - 1] * u * 10 / 12500, t1 + 0 / 4 + (i / 4) * s / 1100, z + 5 * u / 50 - M[i / 4] * u * 10 / 12500);
				// The shared series are drawn only for segments ending at block 4 or later.
				// RRSGRAPH and RRDGRAPH are both drawn in the third column.
				if (i / 4 > 3)
				{
					myGraphics.DrawLine(myPen, t1 + s / 4 + (i / 4 - 1) * s / 1100, z + 5 * u / 50 - MainForm.LOADWGRAPH[i / 4 - 1] * u * 10 / 12500, t1 + s / 4 + (i / 4) * s / 1100, z + 5 * u / 50 - MainForm.LOADWGRAPH[i / 4] * u * 10 / 12500);
					myGraphics.DrawLine(myPen, t1 + s / 2 + (i / 4 - 1) * s / 1100, z + 5 * u / 50 - MainForm.RRSGRAPH[i / 4 - 1] * u * 10 / 12500, t1 + s / 2 + (i / 4) * s / 1100, z + 5 * u / 50 - MainForm.RRSGRAPH[i / 4] * u * 10 / 12500);
					myGraphics.DrawLine(myPen, t1 + s / 2 + (i / 4 - 1) * s / 1100, z + 5 * u / 50 - MainForm.RRDGRAPH[i / 4 - 1] * u * 10 / 12500, t1 + s / 2 + (i / 4) * s / 1100, z + 5 * u / 50 - MainForm.RRDGRAPH[i / 4] * u * 10 / 12500);
				}
			}
			myPen.Dispose();
			myGraphics.Dispose();
		}

		/// <summary>
		/// Fills the panel with the background colour and draws the grid crosses through GDI calls
		/// on the panel's device context. It then labels the twelve panels at the same column and
		/// row fractions STGraphs plots into.
		/// </summary>
		private void AverageGrid(object sender, EventArgs e)
		{
			int i, j, x, y;
			int w = splitContainer1.Panel1.Width;
			int h = splitContainer1.Panel1.Height;
			System.Drawing.Graphics myGraphics = splitContainer1.Panel1.CreateGraphics();
			System.Drawing.SolidBrush myBrush = new System.Drawing.SolidBrush(Functies.kleur(MainForm.FondColor));
			System.Drawing.Rectangle myRectangle =
				new System.Drawing.Rectangle(0, 0, splitContainer1.Panel1.Width, splitContainer1.Panel1.Height);
			myGraphics.FillRectangle(myBrush, myRectangle);
			myBrush.Dispose();

			// While the HDC is held, the Graphics object cannot be used for GDI+ drawing. That is
			// why the fill happens before GetHdc and the labels are drawn only after ReleaseHdc in
			// the finally block.
			IntPtr hdc = myGraphics.GetHdc();

			try
			{
				IntPtr hPen = CreatePen(PenStyles.PS_SOLID, MainForm.GridThickness, Functies.intkleur(MainForm.GridColor));
				// The previously selected pen is selected back before the pen is deleted.
				IntPtr old = SelectObject(hdc, hPen);
				// The panel is split into 126 by 84 steps. Points where i-1 and j-1 are both
				// multiples of 5 get a 12-pixel cross, and points where both are multiples of 10
				// also get a 24-pixel cross drawn over it. For example, i=11, j=21 gets both
				// crosses, while i=6, j=1 gets only the small one.
				for (i = 1; i < 126; i++)
				{
					for (j = 1; j < 84; j++)
					{
						// Positions are recomputed from the current panel size for every point, so
						// the grid stretches with the panel.
						x = i * splitContainer1.Panel1.Width / 126;
						y = j * splitContainer1.Panel1.Height / 84;
						if (((i - 1) % 5 == 0) && ((j - 1) % 5 == 0))
						{
							MoveToEx(hdc, x, y - 6, IntPtr.Zero);
							LineTo(hdc, x, y + 6);
							MoveToEx(hdc, x - 6, y, IntPtr.Zero);
							LineTo(hdc, x + 6, y);
						}
						if (((i - 1) % 10 == 0) && ((j - 1) % 10 == 0))
						{
							MoveToEx(hdc, x, y - 12, IntPtr.Zero);
							LineTo(hdc, x, y + 12);
							MoveToEx(hdc, x - 12, y, IntPtr.Zero);
							LineTo(hdc, x + 12, y);
						}
					}
				}
				SelectObject(hdc, old);
				DeleteObject(hPen);
			}
			finally
			{
				myGraphics.ReleaseHdc(hdc);
			}

			System.Drawing.Font myFont;
			myFont = new System.Drawing.Font("Arial", 10);

			// Labels run down each column in the order STGraphs uses for A, B, C, then D, E, F and
			// so on. Their x positions of w/16, 5w/16, 9w/16 and 13w/16 fall inside the
			// quarter-width columns.
			myGraphics.DrawString("I", myFont, System.Drawing.Brushes.Black, (w / 16), (h / 12));
			myGraphics.DrawString("II", myFont, System.Drawing.Brushes.Black, (w / 16), (h * 5 / 12));
			myGraphics.DrawString("III", myFont, System.Drawing.Brushes.Black, (w / 16), (h * 9 / 12));
			myGraphics.DrawString("AVR", myFont, System.Drawing.Brushes.Black, (w * 5 / 16), (h / 12));
			myGraphics.DrawString("AVL", myFont, System.Drawing.Brushes.Black, (w * 5 / 16), (h * 5 / 12));
			myGraphics.DrawString("AVF", myFont, System.Drawing.Brushes.Black, (w * 5 / 16), (h * 9 / 12));
			myGraphics.DrawString("V1", myFont, System.Drawing.Brushes.Black, (w * 9 / 16), (h / 12));
			myGraphics.DrawString("V2", myFont, System.Drawing.Brushes.Black, (w * 9 / 16), (h * 5 / 12));
			myGraphics.DrawString("V3", myFont, System.Drawing.Brushes.Black, (w * 9 / 16), (h * 9 / 12));
			myGraphics.DrawString("V4", myFont, System.Drawing.Brushes.Black, (w * 13 / 16), (h / 12));
			myGraphics.DrawString("V5", myFont, System.Drawing.Brushes.Black, (w * 13 / 16), (h * 5 / 12));
			myGraphics.DrawString("V6", myFont, System.Drawing.Brushes.Black, (w * 13 / 16), (h * 9 / 12));
			// The font is created per call and disposed here along with the Graphics object.
			myFont.Dispose();
			myGraphics.Dispose();
		}
	}
}
