/*
 * Renders one landscape ECG report page in a four-column, three-row lead layout and appends it to
 * a PDF document. The method first draws a background grid whose style follows the grid radio
 * buttons, then blanks a lower-left panel for text. It plots the twelve lead arrays from
 * MyEcgFileIO, a long A2 trace, an A14 trace and a frontal-plane vector loop. It then writes
 * patient, rate, axis, interval, interpretation and footer text. Along the way it stores the
 * computed axes and intervals in MainForm fields and advances progressBar1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dbAutoTrack.PDFWriter;
using dbAutoTrack.PDFWriter.Graphics;

namespace Ecg
{
    public partial class PDFForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds exactly one new page and adds it to doc as the final step, so each call grows doc
        /// by one page.
        /// </summary>
        private void Printen4x3(Document doc, int mode)
        {
            int i;
            int j;
            float px;
            float py;
            // Its starting value is replaced by 822 before it is first read, and from then on it
            // is the sample bound for most lead loops.
            float Ecg_Scaling_H = 1500F;
            // Divides each sample deviation in the vertical mapping, so a deviation of 360 units
            // moves a trace by hmm/10 from its row line.
            float Ecg_Scaling_V = 3600F;

            string str1 = "";

            // Fixed 3000 by 2000 page; every position below is a fraction of its Width and Height,
            // so changing these numbers rescales the whole layout.
            Page page = new Page(3000, 2000);
            PDFGraphics pg = page.Graphics;
            PDFFont tf0 = new PDFFont(new Font("Arial", 12), true);

            // Lets the form process pending window messages, such as repainting the progress bar,
            // before the long run of drawing calls.
            Application.DoEvents();

            float wmm = page.Width;
            float hmm = page.Height;
            // 34 print lengte
            // 17 print breedte

            RGBColor gridColor = new RGBColor(Color.FromArgb(MainForm.PDFGridColor));
            // The grid colour and thickness from MainForm apply to every grid mark and to the
            // border of the text panel.
            Single thickness = MainForm.PDFGridThickness;
            int a = 1;

            // Grid style B rules a lattice of 280 columns by 200 rows, leaving the lower-left
            // quarter without lines where the text panel goes.
            if (GridRadioButtonB.Checked)
            {
                for (i = 0; i < 140; i++)
                {
                    // Column i sits at i/280 of the width; for a width of 3000, column 140 falls
                    // at 1500, the page midline.
                    px = i * wmm / 280;
                    // Left-half verticals stop at 19/34 of the height, which is where the text
                    // panel begins.
                    pg.DrawLine(px, 0, px, hmm * 19F / 34F, thickness, LineStyle.Solid, gridColor);
                }
                for (i = 140; i < 280; i++)
                {
                    px = i * wmm / 280;
                    pg.DrawLine(px, 0, px, hmm, thickness, LineStyle.Solid, gridColor);
                }
                // Rows 0 to 109 span the full width; from row 110 down, only the right half is
                // ruled.
                for (j = 0; j < 110; j++)
                {
                    py = j * hmm / 200;
                    pg.DrawLine(0, py, wmm, py, thickness, LineStyle.Solid, gridColor);
                }
                for (j = 110; j < 200; j++)
                {
                    py = j * hmm / 200;
                    pg.DrawLine(wmm / 2, py, wmm, py, thickness, LineStyle.Solid, gridColor);
                }
            }

            if (GridRadioButtonD.Checked) 
              a = 8;

            // Styles C, D and E mark the same 280 by 200 lattice with small crosses instead of
            // ruled lines, skipping points below row 110 and left of column 136, which the text
            // panel covers.
            if (GridRadioButtonC.Checked || GridRadioButtonD.Checked || GridRadioButtonE.Checked)
            {
                for (i = 0; i < 280; i++)
                {
                    for (j = 0; j < 200; j++)
                    {
                        if (j > 110 && i < 136) continue;
                        px = i * wmm / 280;
                        py = j * hmm / 200;
                        // Points on every fifth row and column get a larger cross whose arms scale
                        // with a; points on every tenth row and column are four times larger
                        // again. For example, with style D at i = 10, j = 20, a becomes 2 and then
                        // 8, so each arm reaches 40 units from the point.
                        if (i % 5 == 0 && (j % 5) == 0)
                        {
                            a = 1;
                            if (GridRadioButtonD.Checked) a = 2;
                            if (GridRadioButtonE.Checked) a = 6;
                            if (i % 10 == 0 && (j % 10) == 0) a *= 4;

                            // Above row 140 the cross is symmetric about the point; from row 140
                            // down, the vertical stroke runs only upward, 10 * a long, while the
                            // horizontal stroke stays symmetric.
                            if (j < 140)
                            {
                                pg.DrawLine(px, py - 5 * a, px, py + 5 * a, thickness, LineStyle.Solid, gridColor);
                                pg.DrawLine(px - 5 * a, py, px + 5 * a, py, thickness, LineStyle.Solid, gridColor);
                            }
                            else
                            {
                                pg.DrawLine(px, py - 10 * a, px, py, thickness, LineStyle.Solid, gridColor);
                                pg.DrawLine(px - 5 * a, py, px + 5 * a, py, thickness, LineStyle.Solid, gridColor);
                            }

                            if (j < 105)
                            {
                                pg.DrawLine(px, py - 5 * a, px, py + 5 * a, thickness, LineStyle.Solid, gridColor);
                                pg.DrawLine(px - 5 * a, py, px + 5 * a, py, thickness, LineStyle.Solid, gridColor);
                            }
                            else
                            {
                                pg.DrawLine(px, py - 10 * a, px, py, thickness, LineStyle.Solid, gridColor);
                                pg.DrawLine(px - 5 * a, py, px + 5 * a, py, thickness, LineStyle.Solid, gridColor);
                            }

                        }
                        else
                        {
                            // All other lattice points get a minimal cross that reaches one unit
                            // in each direction.
                            pg.DrawLine(px, py - 1, px, py + 1, thickness, LineStyle.Solid, gridColor);
                            pg.DrawLine(px - 1, py, px + 1, py, thickness, LineStyle.Solid, gridColor);
                        }

                    }
                }
            }

            RGBColor wit = new RGBColor(Color.FromArgb(255, 255, 255));
            // Fills the lower-left text panel with white and outlines it in the grid colour. It
            // starts 16 units above 19/34 of the height and is 4 units narrower than half the
            // page, so whatever grid was drawn there is covered.
            pg.DrawRectangle(0, (hmm * 19F / 34F) - 16, wmm / 2 - 4, hmm, gridColor, wit, GraphicsMode.DrawAndFill);

            // veldx is the left edge of the current lead column; it stays 0 for the first column
            // (I, II, III).
            float veldx = 0;
            float veldy = hmm * 3F / 28F;

            //Grafiek schaal -4000 t/m 4000 µV.  3600 = 28 cm / 34

            Single signal_thickness = MainForm.PDFSignalThickness;
            // Every lead trace and the two long traces use this colour and the MainForm signal
            // thickness; only the vector loops use fixed red and blue.
            RGBColor signalColor = new RGBColor(Color.FromArgb(MainForm.PDFSignalColor));

            // Each lead column plots samples 4 through 821. At 3360 samples per page width and a
            // width of 3000, the last point lands about 733 units in, just inside a 750-unit
            // quarter-page column.
            Ecg_Scaling_H = 822;

            veldy = hmm * 1F / 28F; // * 1M ==> beetje hoger zetten
            // Baseline offset for the lead: the MeanBepalen result is halved and lowered by 100,
            // then subtracted from every sample so the trace sits near its row line veldy.
            int meanvalue = Functies.MeanBepalen(ref MyEcgFileIO.A1, 50, 850, 2);
            meanvalue = (meanvalue / 2) - 100;

            // Starting at 4 keeps i - 1 inside the array; each step draws one segment from sample
            // i - 1 to sample i.
            for (i = 4; i < Ecg_Scaling_H; i++)
            {
                px = veldx + (i * wmm) / 3360F; // 3360 = in 20 cm, 6 vakken 
                // y = veldy + (sample - meanvalue) * hmm / 3600. For example, with hmm = 2000, a
                // sample 180 units from the offset lands 100 units from the row line.
                pg.DrawLine(px - 1, veldy + ((MyEcgFileIO.A1[i - 1] - meanvalue) * hmm) / Ecg_Scaling_V, px, veldy + ((MyEcgFileIO.A1[i] - meanvalue) * hmm) / Ecg_Scaling_V, signal_thickness, LineStyle.Solid, signalColor);
            }
            // Because the test is below 98 before adding 1, this method never raises the bar past
            // 98.
            if (progressBar1.Value < 98) progressBar1.Value += 1;

            veldy = hmm * 5F / 28F; // * 5M==> beetje hoger zetten
            meanvalue = Functies.MeanBepalen(ref MyEcgFileIO.A2, 50, 850, 2);
            meanvalue = (meanvalue / 2) - 100;
            // The literal 822 is the same bound that Ecg_Scaling_H holds at this point, so this
            // column spans the same width as the others.
            for (i = 4; i < 822; i++)
            {
                px = veldx + (i * wmm) / 3360F;
                pg.DrawLine(px - 1, veldy + ((MyEcgFileIO.A2[i - 1] - meanvalue) * hmm) / Ecg_Scaling_V, px, veldy + ((MyEcgFileIO.A2[i] - meanvalue) * hmm) / Ecg_Scaling_V, signal_thickness, LineStyle.Solid, signalColor);
            }
            if (progressBar1.Value < 98) progressBar1.Value += 1;

            veldy = hmm * 10F / 28F; // * 10M==> beetje hoger zetten
            meanvalue = Functies.MeanBepalen(ref MyEcgFileIO.A3, 50, 850, 2);
            meanvalue = (meanvalue / 2) - 100;
            for (i = 4; i < Ecg_Scaling_H; i++)
            {
                px = veldx + (i * wmm) / 3360F;
                pg.DrawLine(px - 1, veldy + ((MyEcgFileIO.A3[i - 1] - meanvalue) * hmm) / Ecg_Scaling_V, px, veldy + ((MyEcgFileIO.A3[i] - meanvalue) * hmm) / Ecg_Scaling_V, signal_thickness, LineStyle.Solid, signalColor);
            }
            if (progressBar1.Value < 98) progressBar1.Value += 1;

            // The second column (AVR, AVL, AVF) starts a quarter page to the right and reuses the
            // rows at 1/28, 5/28 and 10/28.
            veldy = hmm * 1F / 28F;
            veldx = wmm / 4F;

            meanvalue = Functies.MeanBepalen(ref MyEcgFileIO.A4, 50, 850, 2);
            meanvalue = (meanvalue / 2) - 100;
            for (i = 4; i < 822; i++)
            {
                px = veldx + (i * wmm) / 3360F;
                pg.DrawLine(px - 1, veldy + ((MyEcgFileIO.A4[i - 1] - meanvalue) * hmm) / Ecg_Scaling_V, px, veldy + ((MyEcgFileIO.A4[i] - meanvalue) * hmm) / Ecg_Scaling_V, signal_thickness, LineStyle.Solid, signalColor);
            }

            veldy = hmm * 5F / 28F;
            meanvalue = Functies.MeanBepalen(ref MyEcgFileIO.A5, 50, 850, 2);
            meanvalue = (meanvalue / 2) - 100;
            for (i = 4; i < Ecg_Scaling_H; i++)
            {
                px = veldx + (i * wmm) / 3360F;
                pg.DrawLine(px - 1, veldy + ((MyEcgFileIO.A5[i - 1] - meanvalue) * hmm) / Ecg_Scaling_V, px, veldy + ((MyEcgFileIO.A5[i] - meanvalue) * hmm) / Ecg_Scaling_V, signal_thickness, LineStyle.Solid, signalColor);
            }

            veldy = hmm * 10F / 28F;
            meanvalue = Functies.MeanBepalen(ref MyEcgFileIO.A6, 50, 850, 2);
            meanvalue = (meanvalue / 2) - 100;
            if (progressBar1.Value < 98) progressBar1.Value += 1;
            for (i = 4; i < Ecg_Scaling_H; i++)
            {
                px = veldx + (i * wmm) / 3360F;
                pg.DrawLine(px - 1, veldy + ((MyEcgFileIO.A6[i - 1] - meanvalue) * hmm) / Ecg_Scaling_V, px, veldy + ((MyEcgFileIO.A6[i] - meanvalue) * hmm) / Ecg_Scaling_V, signal_thickness, LineStyle.Solid, signalColor);
            }
            if (progressBar1.Value < 98) progressBar1.Value += 1;
            // The third column (V1 to V3) starts at mid-page and uses rows at 1/28, 7/28 and
            // 13/28, matching the labels drawn later.
            veldx = wmm / 2F;
            veldy = hmm * 1F / 28F;

            meanvalue = Functies.MeanBepalen(ref MyEcgFileIO.A7, 50, 850, 2);
            meanvalue = (meanvalue / 2) - 100;
            for (i = 4; i < Ecg_Scaling_H; i++)
            {
                px = veldx + (i * wmm) / 3360F;
                pg.DrawLine(px - 1, veldy + ((MyEcgFileIO.A7[i - 1] - meanvalue) * hmm) / Ecg_Scaling_V, px, veldy + ((MyEcgFileIO.A7[i] - meanvalue) * hmm) / Ecg_Scaling_V, signal_thickness, LineStyle.Solid, signalColor);
            }
            if (progressBar1.Value < 98) progressBar1.Value += 1;
            veldy = hmm * 7F / 28F;
            meanvalue = Functies.MeanBepalen(ref MyEcgFileIO.A8, 50, 850, 2);
            meanvalue = (meanvalue / 2) - 100;
            for (i = 4; i < Ecg_Scaling_H; i++)
            {
                px = veldx + (i * wmm) / 3360F;
                pg.DrawLine(px - 1, veldy + ((MyEcgFileIO.A8[i - 1] - meanvalue) * hmm) / Ecg_Scaling_V, px, veldy + ((MyEcgFileIO.A8[i] - meanvalue) * hmm) / Ecg_Scaling_V, signal_thickness, LineStyle.Solid, signalColor);
            }
            if (progressBar1.Value < 98) progressBar1.Value += 1;
            veldy = hmm * 13F / 28F;
            meanvalue = Functies.MeanBepalen(ref MyEcgFileIO.A9, 50, 850, 2);
            meanvalue = (meanvalue / 2) - 100;
            for (i = 4; i < Ecg_Scaling_H; i++)
            {
                px = veldx + (i * wmm) / 3360F;
                pg.DrawLine(px - 1, veldy + ((MyEcgFileIO.A9[i - 1] - meanvalue) * hmm) / Ecg_Scaling_V, px, veldy + ((MyEcgFileIO.A9[i] - meanvalue) * hmm) / Ecg_Scaling_V, signal_thickness, LineStyle.Solid, signalColor);
            }
            if (progressBar1.Value < 98) progressBar1.Value += 1;

            // The fourth column (V4 to V6) starts at three quarters of the width and uses the same
            // three rows as the third column.
            veldx = wmm * 3F / 4F;
            veldy = hmm * 1F / 28F;

            meanvalue = Functies.MeanBepalen(ref MyEcgFileIO.A10, 50, 850, 2);
            meanvalue = (meanvalue / 2) - 100;
            for (i = 4; i < Ecg_Scaling_H; i++)
            {
                px = veldx + (i * wmm) / 3360F;
                pg.DrawLine(px - 1, veldy + ((MyEcgFileIO.A10[i - 1] - meanvalue) * hmm) / Ecg_Scaling_V, px, veldy + ((MyEcgFileIO.A10[i] - meanvalue) * hmm) / Ecg_Scaling_V, signal_thickness, LineStyle.Solid, signalColor);
            }
            if (progressBar1.Value < 98) progressBar1.Value += 1;
            veldy = hmm * 7F / 28F;
            meanvalue = Functies.MeanBepalen(ref MyEcgFileIO.A11, 50, 850, 2);
            meanvalue = (meanvalue / 2) - 100;
            for (i = 4; i < Ecg_Scaling_H; i++)
            {
                px = veldx + (i * wmm) / 3360F;
                pg.DrawLine(px - 1, veldy + ((MyEcgFileIO.A11[i - 1] - meanvalue) * hmm) / Ecg_Scaling_V, px, veldy + ((MyEcgFileIO.A11[i] - meanvalue) * hmm) / Ecg_Scaling_V, signal_thickness, LineStyle.Solid, signalColor);
            }
            if (progressBar1.Value < 98) progressBar1.Value += 1;
            veldy = hmm * 13F / 28F;
            meanvalue = Functies.MeanBepalen(ref MyEcgFileIO.A12, 50, 850, 2);
            meanvalue = (meanvalue / 2) - 100;
            for (i = 4; i < Ecg_Scaling_H; i++)
            {
                px = veldx + (i * wmm) / 3360F;
                pg.DrawLine(px - 1, veldy + ((MyEcgFileIO.A12[i - 1] - meanvalue) * hmm) / Ecg_Scaling_V, px, veldy + ((MyEcgFileIO.A12[i] - meanvalue) * hmm) / Ecg_Scaling_V, signal_thickness, LineStyle.Solid, signalColor);
            }

            // The long A2 trace sits on the right half at 18/28 of the height. It uses 6720
            // samples per page width, half the horizontal scale of the lead columns, so samples 4
            // to 2999 span about 1339 units at a width of 3000, inside the 1500-unit half. No
            // baseline offset is subtracted here.
            veldx = (wmm / 2);
            veldy = hmm * 18F / 28F;
            for (i = 4; i < 3000; i++)
            {
                px = veldx + (i * wmm) / 6720F;
                pg.DrawLine(px - 1, (MyEcgFileIO.A2[i - 1] * hmm) / Ecg_Scaling_V + veldy, px, (MyEcgFileIO.A2[i] * hmm) / Ecg_Scaling_V + veldy, signal_thickness, LineStyle.Solid, signalColor);

            }
            if (progressBar1.Value < 98) progressBar1.Value += 1;

            // A14 is drawn at full lead scale on the right half at 17/20 of the height, using
            // samples 8 to 949 and no baseline offset. It ends around 2350 units in at a width of
            // 3000, short of the vector loop drawn at seven eighths of the width.
            veldy = hmm * 17F / 20F;
            for (i = 8; i < 950; i++)
            {
                px = veldx + (i * wmm) / 3360F;
                pg.DrawLine(px - 1, (MyEcgFileIO.A14[i - 1] * hmm) / Ecg_Scaling_V + veldy, px, (MyEcgFileIO.A14[i] * hmm) / Ecg_Scaling_V + veldy, signal_thickness, LineStyle.Solid, signalColor);
            }

            // Each label sits at the horizontal middle of its column (1/8, 3/8, 5/8, 7/8 of the
            // width) and on the same row fraction as the trace it names.
            pg.DrawString(wmm / 8, hmm * 1 / 28, "I", tf0, 36F);
            pg.DrawString(wmm / 8, hmm * 5 / 28, "II", tf0, 36F);
            pg.DrawString(wmm / 8, hmm * 10 / 28, "III", tf0, 36F);
            pg.DrawString(wmm * 3 / 8, hmm * 1 / 28, "AVR", tf0, 36F);
            pg.DrawString(wmm * 3 / 8, hmm * 5 / 28, "AVL", tf0, 36F);
            pg.DrawString(wmm * 3 / 8, hmm * 10 / 28, "AVF", tf0, 36F);
            pg.DrawString(wmm * 5 / 8, hmm * 1 / 28, "V1", tf0, 36F);
            pg.DrawString(wmm * 5 / 8, hmm * 7 / 28, "V2", tf0, 36F);
            pg.DrawString(wmm * 5 / 8, hmm * 13 / 28, "V3", tf0, 36F);
            pg.DrawString(wmm * 7 / 8, hmm * 1 / 28, "V4", tf0, 36F);
            pg.DrawString(wmm * 7 / 8, hmm * 7 / 28, "V5", tf0, 36F);
            pg.DrawString(wmm * 7 / 8, hmm * 13 / 28, "V6", tf0, 36F);
            pg.DrawString(wmm * 3 / 5, hmm * 18 / 28, "10 sec - 12.5 mm/sec", tf0, 36F);
            pg.DrawString(wmm * 3 / 5, hmm * 22 / 28, "TEST", tf0, 36F);
            if (progressBar1.Value < 98) progressBar1.Value += 1;

            veldx = wmm * 7F / 8F;
            veldy = hmm * 17F / 20F;

            // Frontaal vlak

            float thnaxis = hmm / 12;

            // The frontal-plane axes cross at seven eighths of the width and 17/20 of the height,
            // each reaching hmm/12 from the centre. The horizontal one, labelled I, starts 10
            // units short on the left; the vertical one is labelled AVF.
            pg.DrawLine(veldx - thnaxis + 10, veldy, veldx + thnaxis, veldy, 2, LineStyle.Solid, PDFColor.Black);
            pg.DrawLine(veldx, veldy - thnaxis, veldx, veldy + thnaxis, 2, LineStyle.Solid, PDFColor.Black);
            pg.DrawString(veldx, veldy + thnaxis - 10, "AVF", tf0, 18F);
            pg.DrawString(veldx + thnaxis - 10, veldy, "I", tf0, 18F);

            // Red straight line from the origin to the doubled change of A1 (as x) and A6 (as y)
            // between indices AIP[2] and AIP[3]. For example, if A1 drops by 30 over that range,
            // the end point is 60 units right of veldx.
            pg.DrawLine(veldx, veldy,
              veldx + (MyEcgFileIO.A1[MyEcgFileIO.AIP[2] - 0] - MyEcgFileIO.A1[MyEcgFileIO.AIP[3]]) * 2,
              veldy + (MyEcgFileIO.A6[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A6[MyEcgFileIO.AIP[3]]) * 2, signal_thickness, LineStyle.Solid, PDFColor.Red);

            // Traces every sample in the range relative to the value at AIP[2], so the loop begins
            // at the origin. Each segment joins sample i - 1 to sample i, and if AIP[3] is not
            // above AIP[2], nothing is drawn.
            for (i = MyEcgFileIO.AIP[2]; i < MyEcgFileIO.AIP[3]; i++)
                pg.DrawLine(veldx + (MyEcgFileIO.A1[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A1[i - 1]) * 2,
                  veldy + (MyEcgFileIO.A6[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A6[i - 1]) * 2,
                  veldx + (MyEcgFileIO.A1[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A1[i]) * 2,
                  veldy + (MyEcgFileIO.A6[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A6[i]) * 2, signal_thickness, LineStyle.Solid, PDFColor.Red);

            if (progressBar1.Value < 98) progressBar1.Value += 1;

            // Blue repeats the same construction for the range AIP[4] to AIP[5], the index pair
            // later used for the T axis and the end of QT.
            pg.DrawLine(veldx, veldy,
              veldx + (MyEcgFileIO.A1[MyEcgFileIO.AIP[4] - 0] - MyEcgFileIO.A1[MyEcgFileIO.AIP[5]]) * 2,
              veldy + (MyEcgFileIO.A6[MyEcgFileIO.AIP[4]] - MyEcgFileIO.A6[MyEcgFileIO.AIP[5]]) * 2, signal_thickness, LineStyle.Solid, PDFColor.Blue);

            for (i = MyEcgFileIO.AIP[4]; i < MyEcgFileIO.AIP[5]; i++)
                pg.DrawLine(veldx + (MyEcgFileIO.A1[MyEcgFileIO.AIP[4]] - MyEcgFileIO.A1[i - 1]) * 2,
                  veldy + (MyEcgFileIO.A6[MyEcgFileIO.AIP[4]] - MyEcgFileIO.A6[i - 1]) * 2,
                  veldx + (MyEcgFileIO.A1[MyEcgFileIO.AIP[4]] - MyEcgFileIO.A1[i]) * 2,
                  veldy + (MyEcgFileIO.A6[MyEcgFileIO.AIP[4]] - MyEcgFileIO.A6[i]) * 2, signal_thickness, LineStyle.Solid, PDFColor.Blue);


            // Text panel rows sit at n/34 of the height, from 20/34 down to 33/34; this first row
            // joins the trimmed name fields, birth date and dossier.
            pg.DrawString(10, hmm * 20F / 34F, MyEcgFileIO.PatientName.Trim() + " " + MyEcgFileIO.PatientFirstName.Trim() + "  " + MyEcgFileIO.PatientBirthDate + "  " + MyEcgFileIO.PatientDossier, tf0, 36F);

            // The rate is computed from leads A1, A2 and A7 to A12; A3 to A6 are not passed.
            int freq = Functies.FrequentieBepalen(MyEcgFileIO.A1, MyEcgFileIO.A2, MyEcgFileIO.A7, MyEcgFileIO.A8, MyEcgFileIO.A9, MyEcgFileIO.A10, MyEcgFileIO.A11, MyEcgFileIO.A12);

            // A result of 0 is replaced by 72, so the rate text and the later RR = 60 / freq never
            // divide by zero.
            if (freq == 0)
            {
                freq = 72;
            }
            // Rates outside 60 to 100 get a trailing asterisk; the same marker flags each
            // out-of-range value written below.
            if (freq > 100 || freq < 60)
            {
                pg.DrawString(10, hmm * 21 / 34, "Freq " + freq.ToString() + " * ", tf0, 36F);
            }
            else
            {
                pg.DrawString(10, hmm * 21 / 34, "Freq " + freq.ToString(), tf0, 36F);
            }

            // str1 is reset because the P-axis text is assigned only when a P wave is present.
            str1 = "";
            double axis = 0;

            int Pvalue;
            int QRSvalue;
            int Tvalue;
            string QRStext;
            string Ttext;

            int duration;
            // The P wave is used only when AIP[0] exceeds 10; otherwise str1 stays empty and the
            // axis line starts directly with the QRS part.
            if (MyEcgFileIO.AIP[0] > 10)
            {
                Pvalue = MyEcgProtocol.WaardeVoorAs(1, MyEcgFileIO.AIP[0], MyEcgFileIO.AIP[1], MyEcgFileIO.A1, MyEcgFileIO.A2);
                // Converts to degrees: Math.Atan2 returns radians and 57 approximates 180/π. With
                // equal inputs, atan2 gives 0.785 rad, and 0.785 * 57 ≈ 44.8, formatted as 45; the
                // "###" format writes nothing for a value that rounds to 0.
                axis = Math.Atan2(MyEcgProtocol.WaardeVoorAs(6, MyEcgFileIO.AIP[0], MyEcgFileIO.AIP[1], MyEcgFileIO.A1, MyEcgFileIO.A2), Pvalue) * 57;
                MainForm.Paxis = axis;
                str1 = "P " + axis.ToString("###") + "°";
                // Axes outside -30 to 90 degrees are flagged with an asterisk.
                if (axis < -30 || axis > 90)
                {
                    str1 = str1 + " * ";
                }
            }

            // The QRS and T axes are always computed, using AIP[2]/AIP[3] and AIP[4]/AIP[5] as
            // their range bounds, and each is stored in MainForm before its text is built.
            QRSvalue = MyEcgProtocol.WaardeVoorAs(1, MyEcgFileIO.AIP[2], MyEcgFileIO.AIP[3], MyEcgFileIO.A1, MyEcgFileIO.A2);
            axis = Math.Atan2(MyEcgProtocol.WaardeVoorAs(6, MyEcgFileIO.AIP[2], MyEcgFileIO.AIP[3], MyEcgFileIO.A1, MyEcgFileIO.A2), QRSvalue) * 57;
            MainForm.QRSaxis = axis;
            QRStext = "  QRS " + axis.ToString("###") + "°";
            if (axis < -30 || axis > 90)
            {
                QRStext = QRStext + " * ";
            }

            Tvalue = MyEcgProtocol.WaardeVoorAs(1, MyEcgFileIO.AIP[4], MyEcgFileIO.AIP[5], MyEcgFileIO.A1, MyEcgFileIO.A2);
            axis = Math.Atan2(MyEcgProtocol.WaardeVoorAs(6, MyEcgFileIO.AIP[4], MyEcgFileIO.AIP[5], MyEcgFileIO.A1, MyEcgFileIO.A2), Tvalue) * 57;
            MainForm.Taxis = axis;
            Ttext = "  T " + axis.ToString("###") + "°";
            if (axis < -30 || axis > 90)
            {
                Ttext = Ttext + " * ";
            }
            pg.DrawString(10, hmm * 22 / 34, "Axe " + str1 + QRStext + Ttext, tf0, 36F);

            duration = 0;
            if (MyEcgFileIO.AIP[0] > 10)
            {
                // Sample counts become milliseconds as count * 10 / 3 in integer arithmetic, which
                // truncates. For example, AIP[2] - AIP[0] = 50 gives 500 / 3 = 166 msec, inside
                // 120 to 200, so no flag is added.
                duration = (MyEcgFileIO.AIP[2] - MyEcgFileIO.AIP[0]) * 10 / 3;
                MainForm.PQtime = duration;
                str1 = "PQ " + duration.ToString() + " msec";
                if (duration < 120 || duration > 200)
                {
                    str1 = str1 + " *";
                }
                pg.DrawString(10, hmm * 23 / 34, str1, tf0, 36F);
            }

            // QRS width runs from AIP[2] to AIP[3] and is flagged above 115 msec; like PQ, it is
            // stored in MainForm before drawing.
            duration = (MyEcgFileIO.AIP[3] - MyEcgFileIO.AIP[2]) * 10 / 3;
            MainForm.QRStime = duration;
            str1 = "QRS " + duration.ToString() + " msec";
            if (duration > 115)
            {
                str1 = str1 + " *";
            }
            pg.DrawString(10, hmm * 24 / 34, str1, tf0, 36F);

            // QT runs from QRS onset AIP[2] to AIP[5] and is flagged outside 320 to 440 msec.
            duration = (MyEcgFileIO.AIP[5] - MyEcgFileIO.AIP[2]) * 10 / 3;
            MainForm.QTtime = duration;
            str1 = "QT " + duration.ToString() + " msec";
            if (duration > 440 || duration < 320)
            {
                str1 = str1 + " *";
            }
            pg.DrawString(10, hmm * 25 / 34, str1, tf0, 36F);

            // Bazett-style correction: QT divided by the square root of the RR interval in
            // seconds. At a rate of 75, RR = 0.8 s, so a QT of 400 gives 400 / 0.894 = 447
            // msec.
            double RR = 60.0 / freq;
            // duration still holds the QT value from the lines above, so this step must stay after
            // the QT computation.
            double QTc = duration / Math.Sqrt(RR);

            // QTc above 460 msec is flagged. The text is rounded, but the unrounded double is what
            // is stored in MainForm.QTcTime.
            str1 = "QTc " + QTc.ToString("###") + " msec";
            if (QTc > 460)
            {
                str1 = str1 + " * ";
            }
            MainForm.QTcTime = QTc;
            pg.DrawString(10, hmm * 26 / 34, str1, tf0, 36F);

            // MainForm.TAAL (1 to 5) picks one string set for up to six interpretation lines on
            // rows 27/34 to 32/34. Each line is skipped when it is empty or contains "temp",
            // leaving its row blank, and any other TAAL value writes none.
            if (MainForm.TAAL == 1)
            {
                if (MyEcgFileIO.SG9.Length > 0 && !MyEcgFileIO.SG9.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 27 / 34, MyEcgFileIO.SG9, tf0, 36F);
                }
                if (MyEcgFileIO.SG10.Length > 0 && !MyEcgFileIO.SG10.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 28 / 34, MyEcgFileIO.SG10, tf0, 36F);
                }
                if (MyEcgFileIO.SG11.Length > 0 && !MyEcgFileIO.SG11.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 29 / 34, MyEcgFileIO.SG11, tf0, 36F);
                }
                if (MyEcgFileIO.SG12.Length > 0 && !MyEcgFileIO.SG12.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 30 / 34, MyEcgFileIO.SG12, tf0, 36F);
                }
                if (MyEcgFileIO.SG13.Length > 0 && !MyEcgFileIO.SG13.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 31 / 34, MyEcgFileIO.SG13, tf0, 36F);
                }
                if (MyEcgFileIO.SG14.Length > 0 && !MyEcgFileIO.SG14.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 32 / 34, MyEcgFileIO.SG14, tf0, 36F);
                }
            }

            if (MainForm.TAAL == 2)
            {
                if (MyEcgFileIO.DG9.Length > 0 && !MyEcgFileIO.DG9.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 27 / 34, MyEcgFileIO.DG9, tf0, 36F);
                }
                if (MyEcgFileIO.DG10.Length > 0 && !MyEcgFileIO.DG10.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 28 / 34, MyEcgFileIO.DG10, tf0, 36F);
                }
                if (MyEcgFileIO.DG11.Length > 0 && !MyEcgFileIO.DG11.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 29 / 34, MyEcgFileIO.DG11, tf0, 36F);
                }
                if (MyEcgFileIO.DG12.Length > 0 && !MyEcgFileIO.DG12.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 30 / 34, MyEcgFileIO.DG12, tf0, 36F);
                }
                if (MyEcgFileIO.DG13.Length > 0 && !MyEcgFileIO.DG13.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 31 / 34, MyEcgFileIO.DG13, tf0, 36F);
                }
                if (MyEcgFileIO.DG14.Length > 0 && !MyEcgFileIO.DG14.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 32 / 34, MyEcgFileIO.DG14, tf0, 36F);
                }
            }

            if (MainForm.TAAL == 3)
            {
                if (MyEcgFileIO.EG9.Length > 0 && !MyEcgFileIO.EG9.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 27 / 34, MyEcgFileIO.EG9, tf0, 36F);
                }
                if (MyEcgFileIO.EG10.Length > 0 && !MyEcgFileIO.EG10.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 28 / 34, MyEcgFileIO.EG10, tf0, 36F);
                }
                if (MyEcgFileIO.EG11.Length > 0 && !MyEcgFileIO.EG11.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 29 / 34, MyEcgFileIO.EG11, tf0, 36F);
                }
                if (MyEcgFileIO.EG12.Length > 0 && !MyEcgFileIO.EG12.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 30 / 34, MyEcgFileIO.EG12, tf0, 36F);
                }
                if (MyEcgFileIO.EG13.Length > 0 && !MyEcgFileIO.EG13.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 31 / 34, MyEcgFileIO.EG13, tf0, 36F);
                }
                if (MyEcgFileIO.EG14.Length > 0 && !MyEcgFileIO.EG14.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 32 / 34, MyEcgFileIO.EG14, tf0, 36F);
                }
            }

            if (MainForm.TAAL == 4)
            {
                if (MyEcgFileIO.FG9.Length > 0 && !MyEcgFileIO.FG9.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 27 / 34, MyEcgFileIO.FG9, tf0, 36F);
                }
                if (MyEcgFileIO.FG10.Length > 0 && !MyEcgFileIO.FG10.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 28 / 34, MyEcgFileIO.FG10, tf0, 36F);
                }
                if (MyEcgFileIO.FG11.Length > 0 && !MyEcgFileIO.FG11.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 29 / 34, MyEcgFileIO.FG11, tf0, 36F);
                }
                if (MyEcgFileIO.FG12.Length > 0 && !MyEcgFileIO.FG12.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 30 / 34, MyEcgFileIO.FG12, tf0, 36F);
                }
                if (MyEcgFileIO.FG13.Length > 0 && !MyEcgFileIO.FG13.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 31 / 34, MyEcgFileIO.FG13, tf0, 36F);
                }
                if (MyEcgFileIO.FG14.Length > 0 && !MyEcgFileIO.FG14.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 32 / 34, MyEcgFileIO.FG14, tf0, 36F);
                }
            }

            // Vertalen Spaans
            if (MainForm.TAAL == 5)
            {
                if (MyEcgFileIO.ESG9.Length > 0 && !MyEcgFileIO.ESG9.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 27 / 34, MyEcgFileIO.ESG9, tf0, 36F);
                }
                if (MyEcgFileIO.ESG10.Length > 0 && !MyEcgFileIO.ESG10.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 28 / 34, MyEcgFileIO.ESG10, tf0, 36F);
                }
                if (MyEcgFileIO.ESG11.Length > 0 && !MyEcgFileIO.ESG11.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 29 / 34, MyEcgFileIO.ESG11, tf0, 36F);
                }
                if (MyEcgFileIO.ESG12.Length > 0 && !MyEcgFileIO.ESG12.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 30 / 34, MyEcgFileIO.ESG12, tf0, 36F);
                }
                if (MyEcgFileIO.ESG13.Length > 0 && !MyEcgFileIO.ESG13.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 31 / 34, MyEcgFileIO.ESG13, tf0, 36F);
                }
                if (MyEcgFileIO.ESG14.Length > 0 && !MyEcgFileIO.ESG14.Contains("temp"))
                {
                    pg.DrawString(10, hmm * 32 / 34, MyEcgFileIO.ESG14, tf0, 36F);
                }
            }

            // The footer starts with fixed scale text, then a filter description chosen by the
            // GlobalFilter and GlobalDriftFilter pair; combinations not listed add nothing. For
            // example, GlobalFilter 2 with GlobalDriftFilter 1 appends the 0.016..40 Hertz band.
            str1 = "H 25 mm/sec V 10mV/mm";
            if (MainForm.GlobalFilter == 0 && MainForm.GlobalDriftFilter == 0) str1 = str1 + "  - " + MyLanguage.str1745;
            if (MainForm.GlobalFilter == 1 && MainForm.GlobalDriftFilter == 0) str1 = str1 + "  - " + MyLanguage.str1730
              + " 0.005..150 Hertz - ";
            if (MainForm.GlobalFilter == 1 && MainForm.GlobalDriftFilter == 1) str1 = str1 + "  - " + MyLanguage.str1730
              + " 0.016..150 Hertz - ";
            if (MainForm.GlobalFilter == 2 && MainForm.GlobalDriftFilter == 1) str1 = str1 + "  - " + MyLanguage.str1730
              + " 0.016..40 Hertz - ";
            // The footer ends with a language string, SG15 and the record date, and is drawn at
            // 33/34 of the height with size 32 instead of 36.
            str1 = str1 + MyLanguage.str1750 + " " + MyEcgFileIO.SG15 + " - " + MainForm.GlobalRecordDate;
            pg.DrawString(10, hmm * 33 / 34, str1, tf0, 32F);

            // A small fixed text line at size 16 near the bottom right, starting at four fifths of
            // the width.
            pg.DrawString(wmm * 4 / 5, hmm * 35 / 36, "http://www.cardiotrace.example", tf0, 16F);

            str1 = MyLanguage.str1755;
            pg.DrawString(wmm * 17 / 20, hmm * 33F / 35, str1, tf0, 16F);
            if (progressBar1.Value < 98) progressBar1.Value += 1;

            // Closes the drawing layer before the page is added to doc; every drawing call for
            // this page has to come before this point.
            pg.EndLayer();
            doc.Pages.Add(page);

        }
    }
}
