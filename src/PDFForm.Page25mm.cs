/*
 * Builds one 3000 by 2000 PDF page for a 12-lead ECG at 25 mm/s and appends it to the caller's
 * document. The page holds a header with patient data, rate, axes, intervals and the
 * interpretation lines for the chosen language, then a background grid, the A1..A12 traces, a
 * short A14 strip at the right edge, lead labels and a loop plot of A1 against A6. Printen25 reads
 * samples, the index array AIP and text fields from MyEcgFileIO, and settings from MainForm and
 * the form's radio buttons and checkboxes. It writes the computed axes and intervals back into
 * MainForm. The mode argument decides which lead groups are drawn and how wide each one is.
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
        /// mode picks the lead groups. Mode 1 draws only A1..A6 across the full width, mode 2 only
        /// A7..A12 across the full width, and mode 3 draws both side by side, each 1500 samples
        /// wide. In mode 3, checkBox1 or checkBox2 chooses which half of the 3000-sample record is
        /// shown.
        /// </summary>
        private void Printen25(dbAutoTrack.PDFWriter.Document doc, int mode) // 25 mm scale
        {
            int a, b;

            // Start index into every lead array. It stays 0 unless mode is 3, where a checked
            // checkBox2 moves it to 1500 so samples 1500..2999 are printed instead.
            int offset = 0; // 'spare beats': printed present from offset to offset+1500 (of 3000)  
            float mx, my, fx, fy;
            // Number of sample positions per trace loop. With mx = 3000 one sample advances x by
            // 3000 / 3360 ≈ 0.89, so 1500 samples span about 1340 units (half a column) and 3000
            // samples about 2680.
            int scale = 1500;
            // Vertical divisor: a sample difference d moves the trace by d * my / ampl = d * 2000
            // / 3750 ≈ 0.53 units, so a deviation of 375 counts shifts the trace by 200.
            int ampl = 3750;
            string tekst, tekst2;

            dbAutoTrack.PDFWriter.Page page;
            // All positions below are fractions of this page size taken through mx and my, so a
            // different size rescales the layout while the font sizes passed to DrawString stay
            // fixed.
            page = new dbAutoTrack.PDFWriter.Page(3000, 2000);

            dbAutoTrack.PDFWriter.Graphics.PDFGraphics g = page.Graphics;
            dbAutoTrack.PDFWriter.PDFFont headerFont = new dbAutoTrack.PDFWriter.PDFFont(new System.Drawing.Font("Arial", 12), true);

            // mx and my start as the page size. mx is narrowed for the interpretation column and
            // restored, and at the end both are reused as the origin of the loop plot.
            mx = page.Width;
            my = page.Height;

            // Header rows use my * n / 34 with n from 26 to 33. For example, row 26 is at 2000 *
            // 26 / 34 ≈ 1529, below the grid, which ends at 1450.
            g.DrawString(10, my * 26 / 34, MyEcgFileIO.PatientName.Trim() + " " + MyEcgFileIO.PatientFirstName.Trim() + "  " + MyEcgFileIO.PatientBirthDate + "  " + MyEcgFileIO.PatientDossier, headerFont, 36); //Naam Patiënt - Geboortedatum - Doss.NR  
            int freq = Functies.FrequentieBepalen(MyEcgFileIO.A1, MyEcgFileIO.A2, MyEcgFileIO.A7, MyEcgFileIO.A8, MyEcgFileIO.A9, MyEcgFileIO.A10, MyEcgFileIO.A11, MyEcgFileIO.A12);
            // A rate of 0 is replaced by 72 so that RR = 60.0 / freq further down stays finite;
            // otherwise QTc would come out as duration / infinity = 0.
            if (freq == 0) { freq = 72; } // voorkomt foute printen !!  
            // Rates outside 60..100 get an asterisk, the same flag this page uses for every
            // out-of-range value.
            if (freq > 100 || freq < 60) g.DrawString(10, my * 27 / 34, "Freq " + freq.ToString() + " * ", headerFont, 36); else g.DrawString(10, my * 27 / 34, "Freq " + freq.ToString(), headerFont, 36);
                                                                                                                                                                                                               // 7b: nu P QRS en T ipv actueel R axis ...  
            double Paxis, QRSaxis, Taxis;
            tekst = "";
            // P counts as present only when its start index AIP[0] exceeds 10. Otherwise the P
            // part of the axis text stays empty and MainForm.Paxis keeps whatever value it had
            // before.
            if (MyEcgFileIO.AIP[0] > 10) // indien P aanwezig  
            {
                Paxis = MyEcgProtocol.WaardeVoorAs(1, MyEcgFileIO.AIP[0], MyEcgFileIO.AIP[1], MyEcgFileIO.A1, MyEcgFileIO.A2);
                // The axis is the angle of the point (WaardeVoorAs with 1, WaardeVoorAs with 6)
                // over the span AIP[0]..AIP[1]. Atan2 returns -π..π radians and 57 approximates
                // 180/π, so the result lies roughly between -179 and 179 degrees.
                Paxis = Math.Atan2(MyEcgProtocol.WaardeVoorAs(6, MyEcgFileIO.AIP[0], MyEcgFileIO.AIP[1], MyEcgFileIO.A1, MyEcgFileIO.A2), Paxis) * 57.0F;

                MainForm.Paxis = Paxis;
                // Format "###" rounds to whole degrees, shows a minus sign for negative angles and
                // prints no digits at all for an angle that rounds to 0.
                tekst = "P " + Paxis.ToString("###") + "°";
                if (Paxis < -30 || Paxis > 90) tekst = tekst + " * ";
            }
            // The QRS axis uses the same construction over AIP[2]..AIP[3], and the T axis below
            // uses AIP[4]..AIP[5]. Both are computed and stored whether or not P is present.
            QRSaxis = MyEcgProtocol.WaardeVoorAs(1, MyEcgFileIO.AIP[2], MyEcgFileIO.AIP[3], MyEcgFileIO.A1, MyEcgFileIO.A2);
            QRSaxis = Math.Atan2(MyEcgProtocol.WaardeVoorAs(6, MyEcgFileIO.AIP[2], MyEcgFileIO.AIP[3], MyEcgFileIO.A1, MyEcgFileIO.A2), QRSaxis) * 57.0F;

            MainForm.QRSaxis = QRSaxis;
            tekst2 = "  QRS " + QRSaxis.ToString("###") + "°";
            if (QRSaxis < -30 || QRSaxis > 90) tekst2 = tekst2 + " * ";

            Taxis = MyEcgProtocol.WaardeVoorAs(1, MyEcgFileIO.AIP[4], MyEcgFileIO.AIP[5], MyEcgFileIO.A1, MyEcgFileIO.A2);
            Taxis = Math.Atan2(MyEcgProtocol.WaardeVoorAs(6, MyEcgFileIO.AIP[4], MyEcgFileIO.AIP[5], MyEcgFileIO.A1, MyEcgFileIO.A2), Taxis) * 57.0F;

            MainForm.Taxis = Taxis;
            string tekst4 = "  T " + Taxis.ToString("###") + "°";
            if (Taxis < -30 || Taxis > 90) tekst4 = tekst4 + " * ";

            // When P is absent tekst is empty, so the row goes straight from "Axe" to the QRS
            // part.
            g.DrawString(10, my * 28 / 34, "Axe " + tekst + tekst2 + tekst4, headerFont, 36);

            // PQ-duur  
            int duration = 0;
            if (MyEcgFileIO.AIP[0] > 10) // indien P aanwezig  
            {
                // Index differences become milliseconds through * 10 / 3, i.e. 10/3 ms per sample,
                // with integer truncation: 36 samples give 120 ms and 35 give 116. PQ runs from P
                // onset AIP[0] to QRS onset AIP[2].
                duration = (MyEcgFileIO.AIP[2] - MyEcgFileIO.AIP[0]) * 10 / 3; // 100/. verschuiven  
                MainForm.PQtime = duration;
                tekst = "PQ " + duration.ToString() + " msec";
                // Flagged outside 120..200 ms. Like Paxis, MainForm.PQtime is only updated when P
                // is present.
                if (duration < 120 || duration > 200) tekst = tekst + " *";
                g.DrawString(10, my * 29 / 34, tekst, headerFont, 36);
            }

            // QRS-duur  
            duration = (MyEcgFileIO.AIP[3] - MyEcgFileIO.AIP[2]) * 10 / 3; // 100/. verschuiven  
            // QRS width runs from AIP[2] to AIP[3]. Anything above 115 ms is flagged, e.g. 35
            // samples = 116 ms.
            MainForm.QRStime = duration;
            tekst = "QRS " + duration.ToString() + " msec";
            if (duration > 115) tekst = tekst + " *";
            g.DrawString(10, my * 30 / 34, tekst, headerFont, 36);

            // QT 09-okt-2010
            duration = (MyEcgFileIO.AIP[5] - MyEcgFileIO.AIP[2]) * 10 / 3; // 100/. verschuiven  
            // QT runs from QRS onset AIP[2] to AIP[5] and is flagged outside 320..440 ms. duration
            // keeps this QT value for the QTc step that follows.
            MainForm.QTtime = duration;
            tekst = "QT " + duration.ToString() + " msec";
            if (duration > 440 || duration < 320) tekst = tekst + " *";
            g.DrawString(10, my * 31 / 34, tekst, headerFont, 36);

            // als formule van Bazzet: QTc = QT / SQRT (RR) , QT en RR in seconden!  
            double RR = 60.0 / freq;
            // Bazett correction with QT in ms and RR in seconds from the rate. For example, freq
            // 75 gives RR 0.8, and QT 400 ms becomes 400 / 0.894 ≈ 447 ms, just under the 460
            // flag.
            double QTc = duration / Math.Sqrt(RR);
            tekst = "QTc " + QTc.ToString("###") + " msec";
            if (QTc > 460) tekst = tekst + " * ";
            // MainForm receives the unrounded QTc, while the printed text is rounded by "###".
            MainForm.QTcTime = QTc;
            g.DrawString(10, my * 32 / 34, tekst, headerFont, 36);
            g.DrawString(10, my * 33 / 34, tekst, headerFont, 32);

            // printen GLASGOW 2.3-results.doc  
            mx = mx * 2 / 5;
            // MainForm.TAAL selects one of five text sets (SG, DG, EG, FG, ESG, fields 9..14),
            // printed on header rows 26..31; any other TAAL value prints no interpretation. A line
            // is skipped when it has no characters or contains "temp".
            if (MainForm.TAAL == 1)
            {
                if (MyEcgFileIO.SG9.Length > 0 && !MyEcgFileIO.SG9.Contains("temp")) g.DrawString(mx, my * 26 / 34, MyEcgFileIO.SG9, headerFont, 36);
                if (MyEcgFileIO.SG10.Length > 0 && !MyEcgFileIO.SG10.Contains("temp")) g.DrawString(mx, my * 27 / 34, MyEcgFileIO.SG10, headerFont, 36);
                if (MyEcgFileIO.SG11.Length > 0 && !MyEcgFileIO.SG11.Contains("temp")) g.DrawString(mx, my * 28 / 34, MyEcgFileIO.SG11, headerFont, 36);
                if (MyEcgFileIO.SG12.Length > 0 && !MyEcgFileIO.SG12.Contains("temp")) g.DrawString(mx, my * 29 / 34, MyEcgFileIO.SG12, headerFont, 36);
                if (MyEcgFileIO.SG13.Length > 0 && !MyEcgFileIO.SG13.Contains("temp")) g.DrawString(mx, my * 30 / 34, MyEcgFileIO.SG13, headerFont, 36);
                if (MyEcgFileIO.SG14.Length > 0 && !MyEcgFileIO.SG14.Contains("temp")) g.DrawString(mx, my * 31 / 34, MyEcgFileIO.SG14, headerFont, 36);
            }
            if (MainForm.TAAL == 2)
            {
                if (MyEcgFileIO.DG9.Length > 0 && !MyEcgFileIO.DG9.Contains("temp")) g.DrawString(mx, my * 26 / 34, MyEcgFileIO.DG9, headerFont, 36);
                if (MyEcgFileIO.DG10.Length > 0 && !MyEcgFileIO.DG10.Contains("temp")) g.DrawString(mx, my * 27 / 34, MyEcgFileIO.DG10, headerFont, 36);
                if (MyEcgFileIO.DG11.Length > 0 && !MyEcgFileIO.DG11.Contains("temp")) g.DrawString(mx, my * 28 / 34, MyEcgFileIO.DG11, headerFont, 36);
                if (MyEcgFileIO.DG12.Length > 0 && !MyEcgFileIO.DG12.Contains("temp")) g.DrawString(mx, my * 29 / 34, MyEcgFileIO.DG12, headerFont, 36);
                if (MyEcgFileIO.DG13.Length > 0 && !MyEcgFileIO.DG13.Contains("temp")) g.DrawString(mx, my * 30 / 34, MyEcgFileIO.DG13, headerFont, 36);
                if (MyEcgFileIO.DG14.Length > 0 && !MyEcgFileIO.DG14.Contains("temp")) g.DrawString(mx, my * 31 / 34, MyEcgFileIO.DG14, headerFont, 36);
            }
            if (MainForm.TAAL == 3)
            {
                if (MyEcgFileIO.EG9.Length > 0 && !MyEcgFileIO.EG9.Contains("temp")) g.DrawString(mx, my * 26 / 34, MyEcgFileIO.EG9, headerFont, 36);
                if (MyEcgFileIO.EG10.Length > 0 && !MyEcgFileIO.EG10.Contains("temp")) g.DrawString(mx, my * 27 / 34, MyEcgFileIO.EG10, headerFont, 36);
                if (MyEcgFileIO.EG11.Length > 0 && !MyEcgFileIO.EG11.Contains("temp")) g.DrawString(mx, my * 28 / 34, MyEcgFileIO.EG11, headerFont, 36);
                if (MyEcgFileIO.EG12.Length > 0 && !MyEcgFileIO.EG12.Contains("temp")) g.DrawString(mx, my * 29 / 34, MyEcgFileIO.EG12, headerFont, 36);
                if (MyEcgFileIO.EG13.Length > 0 && !MyEcgFileIO.EG13.Contains("temp")) g.DrawString(mx, my * 30 / 34, MyEcgFileIO.EG13, headerFont, 36);
                if (MyEcgFileIO.EG14.Length > 0 && !MyEcgFileIO.EG14.Contains("temp")) g.DrawString(mx, my * 31 / 34, MyEcgFileIO.EG14, headerFont, 36);
            }
            if (MainForm.TAAL == 4)
            {
                if (MyEcgFileIO.FG9.Length > 0 && !MyEcgFileIO.FG9.Contains("temp")) g.DrawString(mx, my * 26 / 34, MyEcgFileIO.FG9, headerFont, 36);
                if (MyEcgFileIO.FG10.Length > 0 && !MyEcgFileIO.FG10.Contains("temp")) g.DrawString(mx, my * 27 / 34, MyEcgFileIO.FG10, headerFont, 36);
                if (MyEcgFileIO.FG11.Length > 0 && !MyEcgFileIO.FG11.Contains("temp")) g.DrawString(mx, my * 28 / 34, MyEcgFileIO.FG11, headerFont, 36);
                if (MyEcgFileIO.FG12.Length > 0 && !MyEcgFileIO.FG12.Contains("temp")) g.DrawString(mx, my * 29 / 34, MyEcgFileIO.FG12, headerFont, 36);
                if (MyEcgFileIO.FG13.Length > 0 && !MyEcgFileIO.FG13.Contains("temp")) g.DrawString(mx, my * 30 / 34, MyEcgFileIO.FG13, headerFont, 36);
                if (MyEcgFileIO.FG14.Length > 0 && !MyEcgFileIO.FG14.Contains("temp")) g.DrawString(mx, my * 31 / 34, MyEcgFileIO.FG14, headerFont, 36);
            }
            if (MainForm.TAAL == 5)
            {
                if (MyEcgFileIO.ESG9.Length > 0 && !MyEcgFileIO.ESG9.Contains("temp")) g.DrawString(mx, my * 26 / 34, MyEcgFileIO.ESG9, headerFont, 36);
                if (MyEcgFileIO.ESG10.Length > 0 && !MyEcgFileIO.ESG10.Contains("temp")) g.DrawString(mx, my * 27 / 34, MyEcgFileIO.ESG10, headerFont, 36);
                if (MyEcgFileIO.ESG11.Length > 0 && !MyEcgFileIO.ESG11.Contains("temp")) g.DrawString(mx, my * 28 / 34, MyEcgFileIO.ESG11, headerFont, 36);
                if (MyEcgFileIO.ESG12.Length > 0 && !MyEcgFileIO.ESG12.Contains("temp")) g.DrawString(mx, my * 29 / 34, MyEcgFileIO.ESG12, headerFont, 36);
                if (MyEcgFileIO.ESG13.Length > 0 && !MyEcgFileIO.ESG13.Contains("temp")) g.DrawString(mx, my * 30 / 34, MyEcgFileIO.ESG13, headerFont, 36);
                if (MyEcgFileIO.ESG14.Length > 0 && !MyEcgFileIO.ESG14.Contains("temp")) g.DrawString(mx, my * 31 / 34, MyEcgFileIO.ESG14, headerFont, 36);
            }
            mx = page.Width;

            tekst = "H 25 mm/sec V 10mV/mm";
            // Only these four filter combinations add a description. Any other pair of
            // GlobalFilter and GlobalDriftFilter values leaves just the speed and gain text.
            if (MainForm.GlobalFilter == 0 && MainForm.GlobalDriftFilter == 0) tekst += "  - " + MyLanguage.str1745; // Unfiltered
            if (MainForm.GlobalFilter == 1 && MainForm.GlobalDriftFilter == 0) tekst += "  - " + MyLanguage.str1730 + " 0.005..150 Hertz-";
            if (MainForm.GlobalFilter == 1 && MainForm.GlobalDriftFilter == 1) tekst += "  - " + MyLanguage.str1730 + " 0.016..150 Hertz-";
            if (MainForm.GlobalFilter == 2 && MainForm.GlobalDriftFilter == 1) tekst += "  - " + MyLanguage.str1730 + " 0.016..40 Hertz-";

            // The str1750 entry is always followed by SG15, whatever TAAL is.
            tekst += " - " + MyLanguage.str1750 + " " + MyEcgFileIO.SG15;   // referral:   
            tekst += " - Date: " + MainForm.GlobalRecordDate;             // date recording:   
            // This footer starts at x = mx / 6 = 500 on the last header row, 33 of 34.
            g.DrawString(mx / 6, my * 33 / 34, tekst, headerFont, 32);
            g.DrawString(page.Width * 40 / 50, my * 35 / 36, "http://www.ecg-maker.example", headerFont, 16);

            tekst = MyLanguage.str1755;                          // speed & amplitude calibration  
            // The caption sits at x = 17/20 of the width (2550), in line with the A14 strip column
            // drawn further down.
            g.DrawString(page.Width * 17 / 20, my * 33 / 35, tekst, headerFont, 16);

            // raster tekenen  
            RGBColor rgbcolor = new RGBColor(System.Drawing.Color.FromArgb(MainForm.PDFGridColor));
            float gridthickness = MainForm.PDFGridThickness;
            int grootte = 1;
            if (GridRadioButtonB.Checked)
            {
                // Style B draws full lines: 280 vertical lines every 3000 / 280 ≈ 10.7 units and
                // 146 horizontal lines every 2000 / 200 = 10 units. All of them stop at y = 1450,
                // leaving the header rows clear.
                for (a = 0; a < 280; a++)
                {
                    fx = a * mx / 280; g.DrawLine(fx, 0, fx, my * 145 / 200, gridthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, rgbcolor);
                }
                for (b = 0; b < 146; b++)
                {
                    fy = b * my / 200; g.DrawLine(0, fy, mx, fy, gridthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, rgbcolor);
                }
            }

            // Styles C, D and E put marks on the same 280 by 146 lattice instead of lines. A point
            // gets a cross where both indices are multiples of 5, a tiny ±1 cross where neither
            // is, and nothing where exactly one is.
            if (GridRadioButtonC.Checked || GridRadioButtonD.Checked || GridRadioButtonE.Checked)
            {
                for (a = 0; a < 280; a++)
                {
                    // b runs to 199, but only rows up to 145 draw, which matches the height of the
                    // line grid.
                    for (b = 0; b < 200; b++)                           // grote vierkantjes wordt kruisje +-5  
                    {
                        if (b <= 145)                                   // incl. scale_hor  
                        {
                            fx = a * mx / 280; fy = b * my / 200;
                            if ((a % 5 == 0) && (b % 5 == 0))
                            {
                                // The cross half-length is 5 * grootte: 5 for C, 10 for D, 30 for
                                // E, and four times that where both indices are multiples of 10.
                                // For example, D at a = 10, b = 10 gives grootte 8 and arms of
                                // ±40. grootte is reset for every point so the factor 4 does not
                                // accumulate.
                                grootte = 1;
                                if (GridRadioButtonD.Checked) grootte = 2;
                                if (GridRadioButtonE.Checked) grootte = 6;  // change scale - big grid  
                                if ((a % 10 == 0) && (b % 10 == 0)) grootte = grootte * 4;
                                // Rows 140 and 145 get a one-sided vertical arm of length 10 *
                                // grootte ending at the point, so no arm extends past y = 1450
                                // even with the largest E crosses.
                                if (b < 140)
                                {
                                    g.DrawLine(fx, fy - 5 * grootte, fx, fy + 5 * grootte, gridthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, rgbcolor);
                                    g.DrawLine(fx - 5 * grootte, fy, fx + 5 * grootte, fy, gridthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, rgbcolor);
                                }
                                else
                                {
                                    g.DrawLine(fx, fy - 10 * grootte, fx, fy + 0, gridthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, rgbcolor);
                                    g.DrawLine(fx - 5 * grootte, fy, fx + 5 * grootte, fy, gridthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, rgbcolor);
                                }
                            }
                            else
                                if ((a % 5 != 0) && (b % 5 != 0))
                                {
                                    g.DrawLine(fx, fy - 1, fx, fy + 1, gridthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, rgbcolor);
                                    g.DrawLine(fx - 1, fy, fx + 1, fy, gridthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, rgbcolor);
                                }
                        }
                    }
                }
            }

            // fx = 3000 / 60 = 50 is the left margin of the A1..A6 column; fy is overwritten for
            // each lead below.
            fx = mx / 60; fy = my * 3 / 28;
            // Modes below 3 show one column, so each trace uses all 3000 samples. Mode 3 keeps
            // 1500 samples so the two columns fit side by side.
            if (mode < 3) scale = 3000;
            if (mode != 2)
            {
                float printthickness = MainForm.PDFSignalThickness;
                RGBColor printcolor = new RGBColor(System.Drawing.Color.FromArgb(MainForm.PDFSignalColor));
                if (mode == 3)
                {
                    // If both boxes are checked, checkBox2 wins because it is tested last; if
                    // neither is, offset stays 0.
                    if (checkBox1.Checked) offset = 0;
                    if (checkBox2.Checked) offset = 1500;
                }
                // gem is a baseline computed by MeanBepalen from the bounds offset + 50 and offset
                // + 1450 (50..1450 or 1550..2950), and subtracting it centres each trace on its
                // row. In full-width modes these bounds still cover only the first half of the
                // record.
                int gem = Functies.MeanBepalen(ref MyEcgFileIO.A1, offset + 50, offset + 1500 - 50, 2);
                // Row centres are my * k / 56 with k = 3, 10, 17, 23, 30, 37 (about 107, 357, 607,
                // 821, 1071, 1321). Cabrera == 0 puts A1..A6 on these rows in order; otherwise the
                // order is A5, A1, inverted A4, A2, A6, A3, matching the labels drawn later.
                if (MainForm.Cabrera == 0) fy = my * 3 / 56; else fy = my * 10 / 56;
                // Each step draws a segment from sample a-1 to sample a, starting at a = 4. x is
                // fx + a * 3000 / 3360 and y is fy + (sample - gem) * 2000 / 3750. The highest
                // index read is scale - 1 + offset, at most 2999.
                for (a = 4; a < scale; a++)
                {
                    float i1 = fx + a * mx / 3360;
                    g.DrawLine(i1 - 1, fy + (MyEcgFileIO.A1[a - 1 + offset] - gem) * my / ampl, i1, fy + (MyEcgFileIO.A1[a + offset] - gem) * my / ampl, printthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, printcolor);
                }
                gem = Functies.MeanBepalen(ref MyEcgFileIO.A2, offset + 50, offset + 1500 - 50, 2);
                if (MainForm.Cabrera == 0) fy = my * 10 / 56; else fy = my * 23 / 56;
                for (a = 4; a < scale; a++)
                {
                    float i1 = fx + a * mx / 3360;
                    g.DrawLine(i1 - 1, fy + (MyEcgFileIO.A2[a - 1 + offset] - gem) * my / ampl, i1, fy + (MyEcgFileIO.A2[a + offset] - gem) * my / ampl, printthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, printcolor);
                }
                gem = Functies.MeanBepalen(ref MyEcgFileIO.A3, offset + 50, offset + 1500 - 50, 2);
                if (MainForm.Cabrera == 0) fy = my * 17 / 56; else fy = my * 37 / 56;
                for (a = 4; a < scale; a++)
                {
                    float i1 = fx + a * mx / 3360;
                    g.DrawLine(i1 - 1, fy + (MyEcgFileIO.A3[a - 1 + offset] - gem) * my / ampl, i1, fy + (MyEcgFileIO.A3[a + offset] - gem) * my / ampl, printthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, printcolor);
                }
                if (MainForm.Cabrera == 0)
                {
                    fy = my * 23 / 56; gem = Functies.MeanBepalen(ref MyEcgFileIO.A4, offset + 50, offset + 1500 - 50, 2);
                    for (a = 4; a < scale; a++)
                    {
                        float i1 = fx + a * mx / 3360;
                        g.DrawLine(i1 - 1, fy + (MyEcgFileIO.A4[a - 1 + offset] - gem) * my / ampl, i1, fy + (MyEcgFileIO.A4[a + offset] - gem) * my / ampl, printthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, printcolor);
                    }
                }
                else
                {
                    fy = my * 17 / 56;
                    // For Cabrera, A4 is drawn sign-reversed as 4096 - sample, using a local copy
                    // so the stored A4 is left as it was. Its baseline is taken from the copy, and
                    // this row is labelled -AVR.
                    int[] testsignaal = new int[3000];
                    for (a = 0; a < 3000; a++) testsignaal[a] = 4096 - MyEcgFileIO.A4[a];
                    gem = Functies.MeanBepalen(ref testsignaal, offset + 50, offset + 1500 - 50, 2);
                    for (a = 4; a < scale; a++)
                    {
                        float i1 = fx + a * mx / 3360;
                        g.DrawLine(i1 - 1, fy + (testsignaal[a - 1 + offset] - gem) * my / ampl, i1, fy + (testsignaal[a + offset] - gem) * my / ampl, printthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, printcolor);
                    }
                }

                gem = Functies.MeanBepalen(ref MyEcgFileIO.A5, offset + 50, offset + 1500 - 50, 2);
                if (MainForm.Cabrera == 0) fy = my * 30 / 56; else fy = my * 3 / 56;
                for (a = 4; a < scale; a++)
                {
                    float i1 = fx + a * mx / 3360;
                    g.DrawLine(i1 - 1, fy + (MyEcgFileIO.A5[a - 1 + offset] - gem) * my / ampl, i1, fy + (MyEcgFileIO.A5[a + offset] - gem) * my / ampl, printthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, printcolor);
                }
                gem = Functies.MeanBepalen(ref MyEcgFileIO.A6, offset + 50, offset + 1500 - 50, 2);
                if (MainForm.Cabrera == 0) fy = my * 37 / 56; else fy = my * 30 / 56;
                for (a = 4; a < scale; a++)
                {
                    float i1 = fx + a * mx / 3360;
                    g.DrawLine(i1 - 1, fy + (MyEcgFileIO.A6[a - 1 + offset] - gem) * my / ampl, i1, fy + (MyEcgFileIO.A6[a + offset] - gem) * my / ampl, printthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, printcolor);
                }
            }

            // The A7..A12 column starts in mode 3 at 50 + 3000 * 155 / 336 ≈ 1434, so 1500 samples
            // end near 2772. In full-width modes it starts at the left margin instead.
            fx = mx / 60 + mx * 155 / 336; // hier staat het echt op de zesde lijn, 100/3360  
            if (mode < 3) fx = mx / 60;  // hier echte nul lijn  
            // A7..A12 are drawn on the same six rows in fixed order, with no Cabrera reordering,
            // and mode 1 skips them. In mode 3 they use the same offset as A1..A6, so both columns
            // show the same time span.
            if (mode != 1)
            {
                float printthickness = MainForm.PDFSignalThickness;
                RGBColor printcolor = new RGBColor(System.Drawing.Color.FromArgb(MainForm.PDFSignalColor));
                int gem = Functies.MeanBepalen(ref MyEcgFileIO.A7, offset + 50, offset + 1500 - 50, 2);
                fy = my * 3 / 56;
                for (a = 4; a < scale; a++)
                {
                    float i1 = fx + a * mx / 3360;
                    g.DrawLine(i1 - 1, fy + (MyEcgFileIO.A7[a - 1 + offset] - gem) * my / ampl, i1, fy + (MyEcgFileIO.A7[a + offset] - gem) * my / ampl, printthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, printcolor);
                }
                gem = Functies.MeanBepalen(ref MyEcgFileIO.A8, offset + 50, offset + 1500 - 50, 2);
                fy = my * 10 / 56;
                for (a = 4; a < scale; a++)
                {
                    float i1 = fx + a * mx / 3360;
                    g.DrawLine(i1 - 1, fy + (MyEcgFileIO.A8[a - 1 + offset] - gem) * my / ampl, i1, fy + (MyEcgFileIO.A8[a + offset] - gem) * my / ampl, printthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, printcolor);
                }
                gem = Functies.MeanBepalen(ref MyEcgFileIO.A9, offset + 50, offset + 1500 - 50, 2);
                fy = my * 17 / 56;
                for (a = 4; a < scale; a++)
                {
                    float i1 = fx + a * mx / 3360;
                    g.DrawLine(i1 - 1, fy + (MyEcgFileIO.A9[a - 1 + offset] - gem) * my / ampl, i1, fy + (MyEcgFileIO.A9[a + offset] - gem) * my / ampl, printthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, printcolor);
                }
                gem = Functies.MeanBepalen(ref MyEcgFileIO.A10, offset + 50, offset + 1500 - 50, 2);
                fy = my * 23 / 56;
                for (a = 4; a < scale; a++)
                {
                    float i1 = fx + a * mx / 3360;
                    g.DrawLine(i1 - 1, fy + (MyEcgFileIO.A10[a - 1 + offset] - gem) * my / ampl, i1, fy + (MyEcgFileIO.A10[a + offset] - gem) * my / ampl, printthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, printcolor);
                }
                gem = Functies.MeanBepalen(ref MyEcgFileIO.A11, offset + 50, offset + 1500 - 50, 2);
                fy = my * 30 / 56;
                for (a = 4; a < scale; a++)
                {
                    float i1 = fx + a * mx / 3360;
                    g.DrawLine(i1 - 1, fy + (MyEcgFileIO.A11[a - 1 + offset] - gem) * my / ampl, i1, fy + (MyEcgFileIO.A11[a + offset] - gem) * my / ampl, printthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, printcolor);
                }
                gem = Functies.MeanBepalen(ref MyEcgFileIO.A12, offset + 50, offset + 1500 - 50, 2);
                fy = my * 37 / 56;
                for (a = 4; a < scale; a++)
                {
                    float i1 = fx + a * mx / 3360;
                    g.DrawLine(i1 - 1, fy + (MyEcgFileIO.A12[a - 1 + offset] - gem) * my / ampl, i1, fy + (MyEcgFileIO.A12[a + offset] - gem) * my / ampl, printthickness, dbAutoTrack.PDFWriter.LineStyle.Solid, printcolor);
                }
            }

            // The A14 strip sits at 50 + 3000 * 310 / 336 ≈ 2818 and is drawn six times, from
            // sample 6 to 149, at fy multiples 1, 4, 7, 10, 13, 16 of 2000 / 26 ≈ 77. No baseline
            // is subtracted here, so its height also depends on the raw A14 values.
            fx = mx / 60 + mx * 310 / 336;
            fy = my / 26;
            float th = MainForm.PDFSignalThickness;
            RGBColor rgb = new RGBColor(System.Drawing.Color.FromArgb(MainForm.PDFSignalColor));
            for (a = 7; a < 150; a++) g.DrawLine(fx + a * mx / 3360 - 1, MyEcgFileIO.A14[a - 1] * my / ampl + fy, fx + a * mx / 3360, MyEcgFileIO.A14[a] * my / ampl + fy, th, dbAutoTrack.PDFWriter.LineStyle.Solid, rgb);
            for (a = 7; a < 150; a++) g.DrawLine(fx + a * mx / 3360 - 1, MyEcgFileIO.A14[a - 1] * my / ampl + fy * 4, fx + a * mx / 3360, MyEcgFileIO.A14[a] * my / ampl + fy * 4, th, dbAutoTrack.PDFWriter.LineStyle.Solid, rgb);
            for (a = 7; a < 150; a++) g.DrawLine(fx + a * mx / 3360 - 1, MyEcgFileIO.A14[a - 1] * my / ampl + fy * 7, fx + a * mx / 3360, MyEcgFileIO.A14[a] * my / ampl + fy * 7, th, dbAutoTrack.PDFWriter.LineStyle.Solid, rgb);
            for (a = 7; a < 150; a++) g.DrawLine(fx + a * mx / 3360 - 1, MyEcgFileIO.A14[a - 1] * my / ampl + fy * 10, fx + a * mx / 3360, MyEcgFileIO.A14[a] * my / ampl + fy * 10, th, dbAutoTrack.PDFWriter.LineStyle.Solid, rgb);
            for (a = 7; a < 150; a++) g.DrawLine(fx + a * mx / 3360 - 1, MyEcgFileIO.A14[a - 1] * my / ampl + fy * 13, fx + a * mx / 3360, MyEcgFileIO.A14[a] * my / ampl + fy * 13, th, dbAutoTrack.PDFWriter.LineStyle.Solid, rgb);
            for (a = 7; a < 150; a++) g.DrawLine(fx + a * mx / 3360 - 1, MyEcgFileIO.A14[a - 1] * my / ampl + fy * 16, fx + a * mx / 3360, MyEcgFileIO.A14[a] * my / ampl + fy * 16, th, dbAutoTrack.PDFWriter.LineStyle.Solid, rgb);

            // Limb labels go at x = 730, one per trace row, on rows my * n / 280 for n = 10, 42,
            // ..., 170. The names follow the same Cabrera order as the traces.
            if (mode != 2)
            {
                if (MainForm.Cabrera == 0)
                {
                    g.DrawString(mx / 4 - 20, my * 10 / 280, "I", headerFont, 36);
                    g.DrawString(mx / 4 - 20, my * 42 / 280, "II", headerFont, 36);
                    g.DrawString(mx / 4 - 20, my * 74 / 280, "III", headerFont, 36);
                    g.DrawString(mx / 4 - 20, my * 106 / 280, "AVR", headerFont, 36);
                    g.DrawString(mx / 4 - 20, my * 138 / 280, "AVL", headerFont, 36);
                    g.DrawString(mx / 4 - 20, my * 170 / 280, "AVF", headerFont, 36);
                }
                else if (MainForm.Cabrera == 1)
                {
                    g.DrawString(mx / 4 - 20, my * 10 / 280, "AVL", headerFont, 36);
                    g.DrawString(mx / 4 - 20, my * 42 / 280, "I", headerFont, 36);
                    g.DrawString(mx / 4 - 20, my * 74 / 280, "-AVR", headerFont, 36);
                    g.DrawString(mx / 4 - 20, my * 106 / 280, "II", headerFont, 36);
                    g.DrawString(mx / 4 - 20, my * 138 / 280, "AVF", headerFont, 36);
                    g.DrawString(mx / 4 - 20, my * 170 / 280, "III", headerFont, 36);
                }
            }
            // Labels V1..V6 go at x = 2230 for modes above 1, which are the modes in which A7..A12
            // are drawn.
            if (mode > 1)
            {
                g.DrawString(mx * 3 / 4 - 20, my * 10 / 280, "V1", headerFont, 36);
                g.DrawString(mx * 3 / 4 - 20, my * 42 / 280, "V2", headerFont, 36);
                g.DrawString(mx * 3 / 4 - 20, my * 74 / 280, "V3", headerFont, 36);
                g.DrawString(mx * 3 / 4 - 20, my * 106 / 280, "V4", headerFont, 36);
                g.DrawString(mx * 3 / 4 - 20, my * 138 / 280, "V5", headerFont, 36);
                g.DrawString(mx * 3 / 4 - 20, my * 170 / 280, "V6", headerFont, 36);
            }

            g.EndLayer();

            // voortekenen becomes the largest absolute deviation of A1 or A6 from its own value at
            // QRS onset, over AIP[2]..AIP[3]-1. It sets the size of the loop plot.
            int voortekenen = 0;
            for (a = MyEcgFileIO.AIP[2]; a < MyEcgFileIO.AIP[3]; a++)
            {
                if (voortekenen < Math.Abs(MyEcgFileIO.A1[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A1[a])) voortekenen = Math.Abs(MyEcgFileIO.A1[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A1[a]);
                if (voortekenen < Math.Abs(MyEcgFileIO.A6[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A6[a])) voortekenen = Math.Abs(MyEcgFileIO.A6[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A6[a]);
            }

            // This scales that deviation to my / 8 = 250 units: a peak deviation of 500 gives f =
            // 2000 / 4000 = 0.5. Math.Max keeps the divisor at least 8 when the QRS span is flat
            // or empty.
            float f = (float)(my / (8 * Math.Max(voortekenen, 1))); // print op dezelfde hoogte(VZ!) 14-5-08  
            // lengte = 2000 / 100 = 20 is the vertical offset of the tick strokes on the QRS loop.
            int lengte = (int)my / 100;
            // mx and my are reused as the loop origin (2625, 1700), and fx becomes the half-length
            // of the axis cross, roughly 166.
            mx = mx * 7 / 8;
            my = my * 17 / 20;                 // uur-cijfers  
            fx = page.Height / 12;

            g.DrawLine(mx - fx + 10, my - 0, mx + fx, my + 0, 2, dbAutoTrack.PDFWriter.LineStyle.Solid, dbAutoTrack.PDFWriter.Graphics.PDFColor.Black);  // 12 uurs horizontaal  
            g.DrawLine(mx - 0, my - fx, mx + 0, my + fx, 2, dbAutoTrack.PDFWriter.LineStyle.Solid, dbAutoTrack.PDFWriter.Graphics.PDFColor.Black);  // 12 uurs verticaal  
            g.DrawString(mx, my + fx - 10, "AVF", headerFont, 18); // 12 uurs text  
            g.DrawString(mx + fx - 10, my, "I", headerFont, 18);

            // Each loop point is origin + (value at onset - value at sample) * f, with A1 on x and
            // A6 on y, so the curve starts at the origin. This red line joins the origin to the
            // point at QRS end AIP[3].
            g.DrawLine(mx, my, mx + (int)((MyEcgFileIO.A1[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A1[MyEcgFileIO.AIP[3]]) * f), my + (int)((MyEcgFileIO.A6[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A6[MyEcgFileIO.AIP[3]]) * f), th, dbAutoTrack.PDFWriter.LineStyle.Solid, dbAutoTrack.PDFWriter.Graphics.PDFColor.Red);      // pijl de lus  
            // Segments join consecutive QRS samples, starting with the pair AIP[2]-1, AIP[2], so
            // the sample just before onset is also read.
            for (a = MyEcgFileIO.AIP[2]; a < MyEcgFileIO.AIP[3]; a++)
            {
                g.DrawLine(mx + (int)((MyEcgFileIO.A1[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A1[a - 1]) * f), my + (int)((MyEcgFileIO.A6[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A6[a - 1]) * f),
                  mx + (int)((MyEcgFileIO.A1[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A1[a]) * f), my + (int)((MyEcgFileIO.A6[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A6[a]) * f), th, dbAutoTrack.PDFWriter.LineStyle.Solid, dbAutoTrack.PDFWriter.Graphics.PDFColor.Red);      // plaatje de matrix  
                // On every fourth sample, two extra strokes run to the current point from the
                // previous point shifted by +lengte and -lengte in y. Together they form a small V
                // that points along the direction of travel.
                if (a % 4 == 0)
                {
                    g.DrawLine(mx + (int)((MyEcgFileIO.A1[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A1[a - 1]) * f), my + (int)((MyEcgFileIO.A6[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A6[a - 1]) * f) + lengte,
                      mx + (int)((MyEcgFileIO.A1[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A1[a]) * f), my + (int)((MyEcgFileIO.A6[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A6[a]) * f), th, dbAutoTrack.PDFWriter.LineStyle.Solid, dbAutoTrack.PDFWriter.Graphics.PDFColor.Red);      // plaatje de matrix  
                    g.DrawLine(mx + (int)((MyEcgFileIO.A1[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A1[a - 1]) * f), my + (int)((MyEcgFileIO.A6[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A6[a - 1]) * f) - lengte,
                      mx + (int)((MyEcgFileIO.A1[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A1[a]) * f), my + (int)((MyEcgFileIO.A6[MyEcgFileIO.AIP[2]] - MyEcgFileIO.A6[a]) * f), th, dbAutoTrack.PDFWriter.LineStyle.Solid, dbAutoTrack.PDFWriter.Graphics.PDFColor.Red);      // plaatje de matrix  
                }
            }
            // The T loop uses the same mapping relative to its own onset AIP[4], drawn in blue
            // over AIP[4]..AIP[5] with a line to its end point and no ticks. It shares f with the
            // QRS loop, so both are on one scale.
            g.DrawLine(mx, my, mx + (int)((MyEcgFileIO.A1[MyEcgFileIO.AIP[4]] - MyEcgFileIO.A1[MyEcgFileIO.AIP[5]]) * f), my + (int)((MyEcgFileIO.A6[MyEcgFileIO.AIP[4]] - MyEcgFileIO.A6[MyEcgFileIO.AIP[5]]) * f), th, dbAutoTrack.PDFWriter.LineStyle.Solid, dbAutoTrack.PDFWriter.Graphics.PDFColor.Blue);      // pijl de lus  
            for (a = MyEcgFileIO.AIP[4]; a < MyEcgFileIO.AIP[5]; a++)
            {
                g.DrawLine(mx + (int)((MyEcgFileIO.A1[MyEcgFileIO.AIP[4]] - MyEcgFileIO.A1[a - 1]) * f), my + (int)((MyEcgFileIO.A6[MyEcgFileIO.AIP[4]] - MyEcgFileIO.A6[a - 1]) * f),
                  mx + (int)((MyEcgFileIO.A1[MyEcgFileIO.AIP[4]] - MyEcgFileIO.A1[a]) * f), my + (int)((MyEcgFileIO.A6[MyEcgFileIO.AIP[4]] - MyEcgFileIO.A6[a]) * f), th, dbAutoTrack.PDFWriter.LineStyle.Solid, dbAutoTrack.PDFWriter.Graphics.PDFColor.Blue);      // plaatje de matrix  
            }

            // The page is added to doc only here, once all drawing is done, so an exception
            // earlier in the method adds no page.
            doc.Pages.Add(page);
        } // einde printen 25 (25mm sec)  
    }
}
