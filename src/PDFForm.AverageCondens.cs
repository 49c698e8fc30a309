/*
 * Builds two kinds of PDF page for an ECG recording, each drawn on a 3000 by 2000 page that is
 * then added to the caller's Document. PrintPDFAverage loads up to ten blocks, averages a
 * 300-sample window around the accepted beat positions for all twelve leads, and draws one row of
 * twelve short traces per block. PrintPDFCondens loads up to ninety blocks of one chosen lead and
 * lays them six to a row. Both read the shared static arrays MyEcgFileIO.A1..A12, which hold only
 * the block most recently loaded, so each copy or average must follow its loadEcgData call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dbAutoTrack.PDFWriter;
using Graphics = dbAutoTrack.PDFWriter.Graphics;

namespace Ecg
{
	public partial class PDFForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Draws the averaged-beat page. jumps chooses how many blocks to step between rows, from 1
		/// up to 48 as set by the switch at the end of the loop, and any value outside 1..9 steps
		/// by one.
		/// </summary>
		private void PrintPDFAverage(Document doc, int jumps )
		{
			
            int i;
			int j;
			int block = 0;
			float fromX = 0f;
			float toX = 0f;
			float rowY = 0f;
			// Vertical scale divisor: a sample is drawn at value*height/ampl, so on the 2000-high
			// page an average of 1000 lands about 720 units below its row baseline.
			int ampl = 2778;
			int rows = 0;
			// One 300-entry accumulator per lead, reused for every block; the zeroing loop inside
			// the block loop must run before each block's sums.
			int[] avg1 = new int[300];
			int[] avg2 = new int[300];
            int[] avg3 = new int[300];
            int[] avg4 = new int[300];
            int[] avg5 = new int[300];
            int[] avg6 = new int[300];
            int[] avg7 = new int[300];
            int[] avg8 = new int[300];
            int[] avg9 = new int[300];
            int[] avg10 = new int[300];
            int[] avg11 = new int[300];
            int[] avg12 = new int[300];
            int beats = 0;
			// Every coordinate below is a fraction of this page's width or height, so the layout
			// follows the page size read from it.
			Page page = new Page(3000f, 2000f);
			Graphics.PDFGraphics graphics = page.Graphics;
			PDFFont font = new PDFFont(new Font("Arial", 12f), true);
			// Lets the form process pending messages before the long grid loop starts.
			Application.DoEvents();
			float width = page.Width;
			float height = page.Height;
			 float X2, Y2;
			Graphics.RGBColor GridColor = new Graphics.RGBColor(Color.FromArgb(MainForm.PDFGridColor));
			float GridThickness = MainForm.PDFGridThickness;
			// Grid columns i run 1..279 at width/280, about 10.7 units, and rows j run 1..189 at
			// height/200, 10 units. A small cross with half-length 6 marks every fifth step and a
			// larger one with half-length 16 every tenth; on every tenth step both are drawn on
			// the same spot.
			for (i = 1; i < 280; i++)
			{
				// The bar moves once every five columns, 55 times in all, and is never pushed past
				// 98 here.
				if (i % 5 == 0)
				{
					if (progressBar1.Value < 98)
					{
						progressBar1.Value++;
					}
					progressBar1.Update();
					progressBar1.Refresh();
					Application.DoEvents();
				}
				for (j = 1; j < 190; j++)
				{
					 X2 = (float)i * width / 280f;
                    Y2 = (float)j * height / 200f;
					if ((i - 1) % 5 == 0 && (j - 1) % 5 == 0)
					{
						graphics.DrawLine(X2, Y2 - 6f, X2, Y2 + 6f, GridThickness, LineStyle.None, GridColor);
						graphics.DrawLine(X2 - 6f, Y2, X2 + 6f, Y2, GridThickness, LineStyle.None, GridColor);
					}
					if ((i - 1) % 10 == 0 && (j - 1) % 10 == 0)
					{
						graphics.DrawLine(X2, Y2 - 16f, X2, Y2 + 16f, GridThickness, LineStyle.None, GridColor);
						graphics.DrawLine(X2 - 16f, Y2, X2 + 16f, Y2, GridThickness, LineStyle.None, GridColor);
					}
				}
			}
			Graphics.RGBColor signalColor = new Graphics.RGBColor(Color.FromArgb(MainForm.PDFSignalColor));
			// This value is replaced per block below, before any drawing uses it.
			int window = 210;
			// Draws at most ten rows; the first block that fails to load ends the loop, so later
			// blocks are never tried.
			for (int k = 0; k < 10; k++)
			{
				if (MyEcgFileIO.loadEcgData(MainForm.EcgFileName, block) != 1)
				{
					break;
				}
				// Filters the twelve arrays in place before the rate and the averages are taken,
				// so both use filtered samples.
				MyEcgFilter.CentralFilterOfAll(1, ref MyEcgFileIO.A1, ref MyEcgFileIO.A2, ref MyEcgFileIO.A3, ref MyEcgFileIO.A4, ref MyEcgFileIO.A5, ref MyEcgFileIO.A6, ref MyEcgFileIO.A7, ref MyEcgFileIO.A8, ref MyEcgFileIO.A9, ref MyEcgFileIO.A10, ref MyEcgFileIO.A11, ref MyEcgFileIO.A12);
                // The rate of this block sets the window length below.
                int freq = Functies.FrequentieBepalen(MyEcgFileIO.A1, MyEcgFileIO.A2, MyEcgFileIO.A7, MyEcgFileIO.A8, MyEcgFileIO.A9, MyEcgFileIO.A10, MyEcgFileIO.A11, MyEcgFileIO.A12);
                // Clears the accumulators; without this each row would add onto the previous
                // block's sums.
                i = 0;
                while (i < 300)
                {
                    avg1[i] = 0;
                    avg2[i] = 0;
                    avg3[i] = 0;
                    avg4[i] = 0;
                    avg5[i] = 0;
                    avg6[i] = 0;
                    avg7[i] = 0;
                    avg8[i] = 0;
                    avg9[i] = 0;
                    avg10[i] = 0;
                    avg11[i] = 0;
                    avg12[i] = 0;
                    i++;
                }
                beats = 0;
                // Each of the 30 entries of MainForm.GRAPHPOINT is read as a sample position;
                // entries equal to 1, at or below 80, or at or above 2750 are skipped. An accepted
                // point p adds samples p-60 through p+239, so the point sits 60 samples into the
                // window; p = 81 reads indices 21 to 320.
                for (i = 0; i < 30; i++)
                {
                    if (MainForm.GRAPHPOINT[i] != 1 && MainForm.GRAPHPOINT[i] > 80 && MainForm.GRAPHPOINT[i] < 2750)
                    {
                        beats++;
                        j = 0;
                        while (j < 300)
                        {
                            avg1[j] += MyEcgFileIO.A1[MainForm.GRAPHPOINT[i] - 60 + j];
                            avg2[j] += MyEcgFileIO.A2[MainForm.GRAPHPOINT[i] - 60 + j];
                            avg3[j] += MyEcgFileIO.A3[MainForm.GRAPHPOINT[i] - 60 + j];
                            avg4[j] += MyEcgFileIO.A4[MainForm.GRAPHPOINT[i] - 60 + j];
                            avg5[j] += MyEcgFileIO.A5[MainForm.GRAPHPOINT[i] - 60 + j];
                            avg6[j] += MyEcgFileIO.A6[MainForm.GRAPHPOINT[i] - 60 + j];
                            avg7[j] += MyEcgFileIO.A7[MainForm.GRAPHPOINT[i] - 60 + j];
                            avg8[j] += MyEcgFileIO.A8[MainForm.GRAPHPOINT[i] - 60 + j];
                            avg9[j] += MyEcgFileIO.A9[MainForm.GRAPHPOINT[i] - 60 + j];
                            avg10[j] += MyEcgFileIO.A10[MainForm.GRAPHPOINT[i] - 60 + j];
                            avg11[j] += MyEcgFileIO.A11[MainForm.GRAPHPOINT[i] - 60 + j];
                            avg12[j] += MyEcgFileIO.A12[MainForm.GRAPHPOINT[i] - 60 + j];
                            j++;
                        }
                    }
                }
                // With no accepted beats the sums are all zero, and dividing by 1 leaves a flat
                // trace instead of dividing by zero.
                if (beats == 0)
                {
                    beats = 1;
                }
                // Integer division truncates toward zero, so a sum of -7 over 2 beats gives -3.
                for (i = 0; i < 300; i++)
                {
                    avg1[i] /= beats;
                    avg2[i] /= beats;
                    avg3[i] /= beats;
                    avg4[i] /= beats;
                    avg5[i] /= beats;
                    avg6[i] /= beats;
                    avg7[i] /= beats;
                    avg8[i] /= beats;
                    avg9[i] /= beats;
                    avg10[i] /= beats;
                    avg11[i] /= beats;
                    avg12[i] /= beats;
                }
                // Faster rates get shorter windows: a rate up to 100 gives 200 samples, 101 to 125
                // gives 180, 126 to 150 gives 160 and above 150 gives 145. Each later test
                // overrides the earlier one, so these tests must stay in ascending order.
                ampl = 2778;
                window = 200;
                if (freq > 100)
                {
                    window = 180;
                }
                if (freq > 125)
                {
                    window = 160;
                }
                if (freq > 150)
                {
                    window = 145;
                }
                // Rows are height/11 apart, about 182 units on the 2000-high page. rows counts
                // only drawn rows, so a failed load never leaves a gap.
                rowY = (int)(rows * height / 11f);
                rows++;
                // Draws window-1 segments per lead through samples 0 to window-1. Each sample
                // advances width/2640, about 1.14 units, so 200 samples span about 227 units,
                // inside a lead column of width/12 = 250. Lead n is shifted right by n-1 twelfths
                // of the width.
                for (i = 1; i < window; i++)
                {
                   
                    fromX = (i + 5) * width / 2640f;
                    toX = (i + 6) * width / 2640f;
                    // The int sample times the float height gives a float, so the scaled value is
                    // not truncated before it is drawn.
                    graphics.DrawLine(fromX, avg1[i - 1] * height / ampl + rowY, toX, avg1[i] * height / ampl + rowY, LineStyle.None, signalColor);
                    graphics.DrawLine(fromX + width / 12f, avg2[i - 1] * height / ampl + rowY, toX + width / 12f, avg2[i] * height / ampl + rowY, LineStyle.None, signalColor);
                    graphics.DrawLine(fromX + width * 2f / 12f, avg3[i - 1] * height / ampl + rowY, toX + width * 2f / 12f, avg3[i] * height / ampl + rowY, LineStyle.None, signalColor);
                    graphics.DrawLine(fromX + width * 3f / 12f, avg4[i - 1] * height / ampl + rowY, toX + width * 3f / 12f, avg4[i] * height / ampl + rowY, LineStyle.None, signalColor);
                    graphics.DrawLine(fromX + width * 4f / 12f, avg5[i - 1] * height / ampl + rowY, toX + width * 4f / 12f, avg5[i] * height / ampl + rowY, LineStyle.None, signalColor);
                    graphics.DrawLine(fromX + width * 5f / 12f, avg6[i - 1] * height / ampl + rowY, toX + width * 5f / 12f, avg6[i] * height / ampl + rowY, LineStyle.None, signalColor);
                    graphics.DrawLine(fromX + width * 6f / 12f, avg7[i - 1] * height / ampl + rowY, toX + width * 6f / 12f, avg7[i] * height / ampl + rowY, LineStyle.None, signalColor);
                    graphics.DrawLine(fromX + width * 7f / 12f, avg8[i - 1] * height / ampl + rowY, toX + width * 7f / 12f, avg8[i] * height / ampl + rowY, LineStyle.None, signalColor);
                    graphics.DrawLine(fromX + width * 8f / 12f, avg9[i - 1] * height / ampl + rowY, toX + width * 8f / 12f, avg9[i] * height / ampl + rowY, LineStyle.None, signalColor);
                    graphics.DrawLine(fromX + width * 9f / 12f, avg10[i - 1] * height / ampl + rowY, toX + width * 9f / 12f, avg10[i] * height / ampl + rowY, LineStyle.None, signalColor);
                    graphics.DrawLine(fromX + width * 10f / 12f, avg11[i - 1] * height / ampl + rowY, toX + width * 10f / 12f, avg11[i] * height / ampl + rowY, LineStyle.None, signalColor);
                    graphics.DrawLine(fromX + width * 11f / 12f, avg12[i - 1] * height / ampl + rowY, toX + width * 11f / 12f, avg12[i] * height / ampl + rowY, LineStyle.None, signalColor);
                }
                // Each block index is labelled as ten seconds. block*10 is evaluated as an integer
                // before the string is joined. The label uses the index before this row's jump is
                // added.
                graphics.DrawString(10f, rowY - 80f, block * 10 + " sec", font, 20f);
                // Sets the block for the next row: jumps 1 to 4 step by themselves, and 5 to 9
                // step by 6, 9, 12, 24 and 48. With jumps 5 the rows show blocks 0, 6, 12 and are
                // labelled 0, 60 and 120 sec.
                switch (jumps)
                {
                    case 1:
                        block++;
                        break;
                    case 2:
                        block += 2;
                        break;
                    case 3:
                        block += 3;
                        break;
                    case 4:
                        block += 4;
                        break;
                    case 5:
                        block += 6;
                        break;
                    case 6:
                        block += 9;
                        break;
                    case 7:
                        block += 12;
                        break;
                    case 8:
                        block += 24;
                        break;
                    case 9:
                        block += 48;
                        break;
                    default:
                        block++;
                        break;
                }
            }
          
            // One more label sits a row below the last drawn one and shows the block index after
            // the final step. If no row was drawn, rowY is still 0 and the label lands at
            // height/11 - 80.
            graphics.DrawString(10f, rowY - 80f + height / 11f, block * 10 + " sec", font, 20f);
            graphics.DrawString(width * 2f / 5f, 30f, "Average", font, 42f);
            // Lead names are centred on the twelve columns at odd multiples of width/24, at 34/36
            // of the height, in the same order as avg1..avg12.
            graphics.DrawString(width * 1f / 24f, height * 34f / 36f, "I", font, 32f);
            graphics.DrawString(width * 3f / 24f, height * 34f / 36f, "II", font, 32f);
            graphics.DrawString(width * 5f / 24f, height * 34f / 36f, "III", font, 32f);
            graphics.DrawString(width * 7f / 24f, height * 34f / 36f, "AVR", font, 32f);
            graphics.DrawString(width * 9f / 24f, height * 34f / 36f, "AVL", font, 32f);
            graphics.DrawString(width * 11f / 24f, height * 34f / 36f, "AVF", font, 32f);
            graphics.DrawString(width * 13f / 24f, height * 34f / 36f, "V1", font, 32f);
            graphics.DrawString(width * 15f / 24f, height * 34f / 36f, "V2", font, 32f);
            graphics.DrawString(width * 17f / 24f, height * 34f / 36f, "V3", font, 32f);
            graphics.DrawString(width * 19f / 24f, height * 34f / 36f, "V4", font, 32f);
            graphics.DrawString(width * 21f / 24f, height * 34f / 36f, "V5", font, 32f);
            graphics.DrawString(width * 23f / 24f, height * 34f / 36f, "V6", font, 32f);
            // Footer at 35/36 of the height, using the patient fields as they stand after the last
            // load.
            graphics.DrawString(20f, height * 35f / 36f, "Patient: " + MyEcgFileIO.PatientName + " " + MyEcgFileIO.PatientFirstName + " " + MyEcgFileIO.PatientBirthDate + " " + MyEcgFileIO.PatientDossier, font, 32f);
            graphics.DrawString(width * 42f / 50f, height * 35f / 36f, "http://www.sytatix.com", font, 20f);
            graphics.DrawString(width * 4f / 10f, height * 35f / 36f, MyEcgFileIO.SG15 + "  " + MainForm.GlobalRecordDate, font, 32f);
            // One final step for the finished page, again held at 98.
            if (progressBar1.Value < 98)
            {
                progressBar1.Value++;
            }
            // The page joins the document only after everything has been drawn on it.
            doc.Pages.Add(page);
		}

        /// <summary>
        /// Draws the condensed page for one lead, numbered 1 to 12 in the order I, II, III, AVR,
        /// AVL, AVF, V1 to V6; the number picks both the source array and the title.
        /// </summary>
        private void PrintPDFCondens(Document doc, int lead)
        {

            int i;
            int j;
            // Holds one block of the chosen lead; 3000 entries are copied per block and most of
            // them are drawn.
            int[] samples = new int[3000];
            float width;
            float height;
            float x0;
            float rowY;
            // Vertical divisor: a sample of 100 moves the trace about 28 units on the 2000-high
            // page.
            int ampl = 7200;
            Page page = new Page(3000f, 2000f);
            Graphics.PDFGraphics graphics = page.Graphics;
            PDFFont font = new PDFFont(new Font("Arial", 12f), true);
            Application.DoEvents();
            width = page.Width;
            height = page.Height;
           
            Graphics.RGBColor GridColor = new Graphics.RGBColor(Color.FromArgb(MainForm.PDFGridColor));
            float GridThickness = MainForm.PDFGridThickness;
            // With GridRadioButtonA checked, no grid is drawn and the progress bar skips these
            // steps.
            if (!GridRadioButtonA.Checked)
            {
                // Grid steps are width/1000, 3 units, across and height/400, 5 units, down. Only
                // rows up to j = 360 are drawn, so the grid ends at 1800 units, 90 percent of the
                // height. Crosses have half-lengths of 4 on every fifth step and 8 on every tenth.
                for (i = 1; i < 1000; i++)
                {
                    // The bar moves every tenth column, 99 times, and is never pushed past 98
                    // here.
                    if (i % 10 == 0)
                    {
                        if (progressBar1.Value < 98)
                        {
                            progressBar1.Value++;
                        }
                        progressBar1.Update();
                        progressBar1.Refresh();
                        Application.DoEvents();
                    }
                    for (j = 1; j < 400; j++)
                    {
                        if (j <= 360)
                        {
                            float X2 = i * width / 1000f;
                            float Y2 = j * height / 400f;
                            if ((i - 1) % 5 == 0 && (j - 1) % 5 == 0)
                            {
                                graphics.DrawLine(X2, Y2 - 4f, X2, Y2 + 4f, GridThickness, LineStyle.None, GridColor);
                                graphics.DrawLine(X2 - 4f, Y2, X2 + 4f, Y2, GridThickness, LineStyle.None, GridColor);
                            }
                            if ((i - 1) % 10 == 0 && (j - 1) % 10 == 0)
                            {
                                graphics.DrawLine(X2, Y2 - 8f, X2, Y2 + 8f, GridThickness, LineStyle.None, GridColor);
                                graphics.DrawLine(X2 - 8f, Y2, X2 + 8f, Y2, GridThickness, LineStyle.None, GridColor);
                            }
                        }
                    }
                }
            }
            x0 = 0f;
            float fromX, toX;
            float SignalThickness = MainForm.PDFSignalThickness;
            Graphics.RGBColor signalColor = new Graphics.RGBColor(Color.FromArgb(MainForm.PDFSignalColor));
            // The first row baseline is at height/28, about 71 units, and each of the 15 rows
            // moves down height/17, about 118 units, so the last baseline is near 1719.
            rowY = height * 1f / 28f;
            // Row k holds blocks k*6 through k*6+5, so the page covers blocks 0 to 89. A block
            // that fails to load leaves its sixth of the row empty, but the loop goes on.
            for (int k = 0; k < 15; k++)
            {
                for (int l = 0; l < 6; l++)
                {
                    if (MyEcgFileIO.loadEcgData(MainForm.EcgFileName, k * 6 + l) == 1)
                    {
                        // Only leads 1..12 copy data. Any other value keeps whatever samples
                        // held before, which is zeros on the first block, and no title is drawn.
                        switch (lead)
                        {
                            case 1:
                                i = 0;
                                while (i < 3000)
                                {
                                    samples[i] = MyEcgFileIO.A1[i];
                                    i++;
                                }
                                break;
                            case 2:
                                i = 0;
                                while (i < 3000)
                                {
                                    samples[i] = MyEcgFileIO.A2[i];
                                    i++;
                                }
                                break;
                            case 3:
                                i = 0;
                                while (i < 3000)
                                {
                                    samples[i] = MyEcgFileIO.A3[i];
                                    i++;
                                }
                                break;
                            case 4:
                                i = 0;
                                while (i < 3000)
                                {
                                    samples[i] = MyEcgFileIO.A4[i];
                                    i++;
                                }
                                break;
                            case 5:
                                i = 0;
                                while (i < 3000)
                                {
                                    samples[i] = MyEcgFileIO.A5[i];
                                    i++;
                                }
                                break;
                            case 6:
                                i = 0;
                                while (i < 3000)
                                {
                                    samples[i] = MyEcgFileIO.A6[i];
                                    i++;
                                }
                                break;
                            case 7:
                                i = 0;
                                while (i < 3000)
                                {
                                    samples[i] = MyEcgFileIO.A7[i];
                                    i++;
                                }
                                break;
                            case 8:
                                i = 0;
                                while (i < 3000)
                                {
                                    samples[i] = MyEcgFileIO.A8[i];
                                    i++;
                                }
                                break;
                            case 9:
                                i = 0;
                                while (i < 3000)
                                {
                                    samples[i] = MyEcgFileIO.A9[i];
                                    i++;
                                }
                                break;
                            case 10:
                                i = 0;
                                while (i < 3000)
                                {
                                    samples[i] = MyEcgFileIO.A10[i];
                                    i++;
                                }
                                break;
                            case 11:
                                i = 0;
                                while (i < 3000)
                                {
                                    samples[i] = MyEcgFileIO.A11[i];
                                    i++;
                                }
                                break;
                            case 12:
                                i = 0;
                                while (i < 3000)
                                {
                                    samples[i] = MyEcgFileIO.A12[i];
                                    i++;
                                }
                                break;
                        }
                        // Slot l covers positions 3000*l+4 up to 3000*(l+1)-1 and joins samples 3
                        // to 2999 of the block. For l = 1 the first segment runs from x =
                        // 3003*width/18000 to 3004*width/18000, so each block fills one sixth of
                        // the width and matches the dividers drawn after the loop.
                        i = 4 + 3000 * l;
                        while (i < 3000 * (l + 1))
                        {
                             // x0 stays 0, so x depends only on the position across all six
                             // slots, at width/18000 per sample (six blocks per row).
                             fromX = x0 + (i - 1) * width / 18000f;
                             toX = x0 + i * width / 18000f;
                            graphics.DrawLine(fromX, rowY + samples[i - (1 + l * 3000)] * height / ampl, toX, rowY + samples[i - l * 3000] * height / ampl, SignalThickness, LineStyle.None, signalColor);
                            i++;

                        }
                        
                    }
                    // The row number k is drawn once per slot, six times on the same spot, whether
                    // or not the block loaded.
                    graphics.DrawString(20f, rowY + height / 34f, k.ToString(), font, 18f);
                }
                rowY += height * 1f / 17f;
            }
            // Black dividers at each sixth of the width, one unit to the left, run from the top
            // down to 89 percent of the height and mark the block boundaries.
            signalColor = new Graphics.RGBColor(Color.FromArgb(0, 0, 0));
            graphics.DrawLine(width / 6f - 1f, 0f, width / 6f - 1f, height * 89f / 100f, LineStyle.None, signalColor);
            graphics.DrawLine(width * 2f / 6f - 1f, 0f, width * 2f / 6f - 1f, height * 89f / 100f, LineStyle.None, signalColor);
            graphics.DrawLine((width * 3f / 6f )- 1f, 0f, (width * 3f / 6f) - 1f, (height * 89f )/ 100f, LineStyle.None, signalColor);
            graphics.DrawLine(width * 4f / 6f - 1f, 0f, width * 4f / 6f - 1f, height * 89f / 100f, LineStyle.None, signalColor);
            graphics.DrawLine(width * 5f / 6f - 1f, 0f, width * 5f / 6f - 1f, height * 89f / 100f, LineStyle.None, signalColor);
            if (progressBar1.Value < 98)
            {
                progressBar1.Value++;
            }
            // Any lead outside 1..12 gets no title.
            switch (lead)
            {
                case 1:
                    graphics.DrawString(10f, height / 34f, "Condens I", font, 48f);
                    break;
                case 2:
                    graphics.DrawString(10f, height / 34f, "Condens II", font, 48f);
                    break;
                case 3:
                    graphics.DrawString(10f, height / 34f, "Condens III", font, 48f);
                    break;
                case 4:
                    graphics.DrawString(10f, height / 34f, "Condens AVR", font, 48f);
                    break;
                case 5:
                    graphics.DrawString(10f, height / 34f, "Condens AVL", font, 48f);
                    break;
                case 6:
                    graphics.DrawString(10f, height / 34f, "Condens AVF", font, 48f);
                    break;
                case 7:
                    graphics.DrawString(10f, height / 34f, "Condens V1", font, 48f);
                    break;
                case 8:
                    graphics.DrawString(10f, height / 34f, "Condens V2", font, 48f);
                    break;
                case 9:
                    graphics.DrawString(10f, height / 34f, "Condens V3", font, 48f);
                    break;
                case 10:
                    graphics.DrawString(10f, height / 34f, "Condens V4", font, 48f);
                    break;
                case 11:
                    graphics.DrawString(10f, height / 34f, "Condens V5", font, 48f);
                    break;
                case 12:
                    graphics.DrawString(10f, height / 34f, "Condens V6", font, 48f);
                    break;
            }
            // Unlike the average page, the name fields here are trimmed before they are joined.
            graphics.DrawString(10f, height * 32f / 34f, MyEcgFileIO.PatientName.Trim() + " " + MyEcgFileIO.PatientFirstName.Trim() + "  " + MyEcgFileIO.PatientBirthDate + "  " + MyEcgFileIO.PatientDossier, font, 36f);
            // The rate comes from the A arrays as they stand after the last loadEcgData call in
            // the loop, so it reflects that block rather than the whole page.
            int freq = Functies.FrequentieBepalen(MyEcgFileIO.A1, MyEcgFileIO.A2, MyEcgFileIO.A7, MyEcgFileIO.A8, MyEcgFileIO.A9, MyEcgFileIO.A10, MyEcgFileIO.A11, MyEcgFileIO.A12);
            // A zero rate is shown as 72. Rates below 60 or above 100 get a trailing asterisk, so
            // 55 shows "Freq 55 * " while 72 shows "Freq 72".
            if (freq == 0)
            {
                freq = 72;
            }
            if (freq > 100 || freq < 60)
            {
                graphics.DrawString(width * 2f / 5f, height * 32f / 34f, "Freq " + freq.ToString() + " * ", font, 36f);
            }
            else
            {
                graphics.DrawString(width * 2f / 5f, height * 32f / 34f, "Freq " + freq.ToString(), font, 36f);
            }
            // The caption sits at 27/30 of the height, below the column of row numbers.
            graphics.DrawString(10f, height * 27f / 30f, "Min", font, 18f);
            // The record line sits at mid-width, at 34/36 of the height, just under the patient
            // line.
            graphics.DrawString(width * 5f / 10f, height * 34f / 36f, MyEcgFileIO.SG15 + "  " + MainForm.GlobalRecordDate, font, 32f);
            graphics.DrawString(width * 42f / 50f, height * 33f / 34f, "http://www.sytatix.com", font, 18f);
            progressBar1.Value++;
            doc.Pages.Add(page);

        }
    }
}
