/*
 * Turns one loaded ECG recording into interval times, per-lead amplitude values and a list of
 * interpretation texts. LocalProtocol loads the signal arrays A1 to A12 and the index array AIP
 * through an EcgFileIO instance, then fills static MainForm fields with times and with per-lead
 * values from the My...Bepalen methods. BuildProtocolListBox calls LocalProtocol first and then
 * tests each text rule in MainForm.pth: Uitvoeren reduces each comparison clause to TRUE or FALSE
 * with help from GetNow, Calcul and CalculatePercent, and CleanupOR and CleanupAND collapse the
 * joined results. Matching rules and a few extra findings go into the list box, and a trace of
 * every rule is written to Reportprotocol.txt. Several measurement methods write clamped indexes
 * back into the AIP array they receive, so the order of calls changes what later calls see.
 */
namespace Ecg
{
    using System;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Derives from EcgData, whose AIP array the constructor resets; the measurement methods below
    /// take their arrays as arguments instead of reading that inherited field.
    /// </summary>
    public class EcgProtocol : EcgData
    {
        /// <summary>
        /// Supplies the translated texts str1760 to str1860 that BuildProtocolListBox appends after
        /// the rule loop.
        /// </summary>
        Language MyLanguage = new Language();
        /// <summary>
        /// Holds the signal arrays A1 to A12 and the index array AIP once LocalProtocol has loaded
        /// a file; every per-lead value in LocalProtocol and every range check in
        /// BuildProtocolListBox reads from this instance.
        /// </summary>
        EcgFileIO MyEcgFileIO = new EcgFileIO();
        
        // ------------------------------------------------------------------
        // constructor
        // ------------------------------------------------------------------
        public EcgProtocol()
        {
            // Translate runs here, once per instance, so the str fields read in
            // BuildProtocolListBox already hold text when that method is called.
            MyLanguage.Translate();
            // Clears the first six entries of the inherited AIP, indexes 0 to 5, which are the
            // only ones the measurement methods read.
            for (int i = 0; i < 6; i++)
            {
                this.AIP[i] = 0;
            }
        }

        public int PaxisBepalen(int[] A1, int[] A2, int[] AIP)
        {
            // A start index of 10 or below gives 0 without reading any samples.
            if (AIP[0] > 10)
            {
                int a1 = WaardeVoorAs(1, AIP[0], AIP[1], A1, A2);
                int a6 = WaardeVoorAs(6, AIP[0], AIP[1], A1, A2);
                // Atan2 takes a6 as the vertical part and a1 as the horizontal part, so the signs
                // of the two deviations choose the quadrant, and the cast truncates toward zero.
                // Example: a1 = 30 and a6 = 30 give 0.785 times 57 = 44.77, which becomes 44; a1 =
                // -30 and a6 = 0 give 3.1416 times 57 = 179.07, which becomes 179.
                double P_Axis = (Math.Atan2(Convert.ToDouble(a6), Convert.ToDouble(a1)) * 57);
                return ((int)P_Axis);
            }

            return 0;
        }

        /// <summary>
        /// Finds the sample between startpunt and endpunt that lies farthest from a short baseline
        /// average and returns that signed distance, baseline minus sample, so the result is
        /// positive when the extreme sample lies below the baseline. Only afleiding 1 and 6 are
        /// handled; any other value returns 0.
        /// </summary>
        public int WaardeVoorAs(int afleiding, int startpunt, int endpunt,
                         int[] A1, int[] A2)
        {
            // Raising startpunt to at least 12 keeps the baseline reads at startpunt - 4 and
            // startpunt - 2 at index 8 or above.
            if (startpunt < 12)
            {
                startpunt = 12;
            }
            // An empty or reversed window is replaced by one ten samples long, so both loops
            // inspect at least ten points.
            if (endpunt <= startpunt)
            {
                endpunt = startpunt + 10;
            }

            // bepalen van het gemiddelde
            int gemiddelde1 = 0;
            int diff1 = 0;
            int diff2 = 0;

            // The lead 1 baseline is the integer mean of the six samples from startpunt - 4 to
            // startpunt + 1.
            if (afleiding == 1)
            {
                // berekenen gemiddelde 
                gemiddelde1 = (A1[startpunt - 4] + A1[startpunt - 3] + A1[startpunt - 2] +
                    A1[startpunt - 1] + A1[startpunt] + A1[startpunt + 1]) / 6;

                diff2 = 0;

                // bepalen hoogste afwijking gemiddelde
                for (int i = startpunt; i < endpunt; i++)
                {
                    // The magnitude test is strictly greater, so of two equally large deviations
                    // the first one is kept. Example: a baseline of 500 with samples 470 and 515
                    // gives deviations 30 and -15, so 30 is returned.
                    diff1 = gemiddelde1 - A1[i];
                    if (Math.Abs(diff1) > Math.Abs(diff2))
                    {
                        diff2 = diff1;
                    }
                } // for 
            }

            // For afleiding 6 the signal at each index is built as 2 * A2 - A1. The baseline adds
            // that value at startpunt - 2 and startpunt + 1 and divides by 4, which is half their
            // mean, so the loop halves each built sample too and both stay on one scale.
            if (afleiding == 6)
            {
                gemiddelde1 = (2 * A2[startpunt - 2] - A1[startpunt - 2] + 
                    2 * A2[startpunt + 1] - A1[startpunt + 1]) / 4;

                diff2 = 0;

                // bepalen hoogste afwijking gemiddelde
                for (int i = startpunt; i < endpunt; i++)
                {
                    diff1 = gemiddelde1 - (2 * A2[i] - A1[i]) / 2;
                    if (Math.Abs(diff1) > Math.Abs(diff2))
                    {
                        diff2 = diff1;
                    }
                } // for
            }

            return (diff2);
        }

        /// <summary>
        /// Loads the file named in MainForm.EcgFileName and stores every derived value in static
        /// MainForm fields. The times are taken first, from the AIP entries as loaded, before
        /// MyPBepalen and MySTBepalen raise entries of that same array; the T calls run after the
        /// ST calls and so see AIP[4] of at least 80 and AIP[5] of at least 100.
        /// </summary>
        public void LocalProtocol()
        {
            // Everything below reads the arrays that this call leaves in MyEcgFileIO.
            MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);

            // Berekenen parameters in ms

            // PQ Time
            if (MyEcgFileIO.AIP[0] > 10 && MyEcgFileIO.AIP[1] > 10)
            {
                // Index differences are converted by multiplying by 10 and then dividing by 3 in
                // integer arithmetic. Example: AIP[0] = 100 and AIP[2] = 130 give 30 * 10 / 3 =
                // 100.
                MainForm.PQtime = (MyEcgFileIO.AIP[2] - MyEcgFileIO.AIP[0]) * 10 / 3;
            }
            else
            {
                // With either of the first two indexes at 10 or below, PQ is stored as 0, and the
                // rule checks in BuildProtocolListBox compare that 0 against E6 and E15 like any
                // other value.
                MainForm.PQtime = 0;
            }
            

            // QRS-time
            MainForm.QRStime = (MyEcgFileIO.AIP[3] - MyEcgFileIO.AIP[2]) * 10 / 3;

            // QT-time
            MainForm.QTtime = (MyEcgFileIO.AIP[5] - MyEcgFileIO.AIP[2]) * 10 / 3;

            

            // Berekenen frequentie
            MainForm.Frequentie = Functies.FrequentieBepalen(MyEcgFileIO.A1, MyEcgFileIO.A2, MyEcgFileIO.A7, MyEcgFileIO.A8,
                                                 MyEcgFileIO.A9, MyEcgFileIO.A10, MyEcgFileIO.A11, MyEcgFileIO.A12);

            // A frequency of 0 would make the divisor below zero, so 72 is used instead; the rule
            // checks and the file report also see this replaced value.
            if (MainForm.Frequentie == 0)
            {
                MainForm.Frequentie = 72;
            }
            // QTc divides QT by the square root of 60 / frequency. Example: 72 gives RR 0.833 and
            // a root of 0.913, so a QT of 400 becomes about 438; at 60 the root is 1 and QTc
            // equals QT.
            double RR = 60.0 / MainForm.Frequentie;

            // QTc time
            MainForm.QTcTime = MainForm.QTtime / Math.Sqrt(RR);

            // Voltage parameters

            MainForm.PPPP1 = this.MyPBepalen(MyEcgFileIO.A1, MyEcgFileIO.AIP);
            // The first call above, for A1, already raises AIP[3] to 30 in the shared array when
            // AIP[0] is at least 20, so this and every later call on that array sees the raised
            // value.
            MainForm.PPPP2 = this.MyPBepalen(MyEcgFileIO.A2, MyEcgFileIO.AIP);
            MainForm.PPPP3 = this.MyPBepalen(MyEcgFileIO.A3, MyEcgFileIO.AIP);
            MainForm.PPPP4 = this.MyPBepalen(MyEcgFileIO.A4, MyEcgFileIO.AIP);
            MainForm.PPPP5 = this.MyPBepalen(MyEcgFileIO.A5, MyEcgFileIO.AIP);
            MainForm.PPPP6 = this.MyPBepalen(MyEcgFileIO.A6, MyEcgFileIO.AIP);
            MainForm.PPPP7 = this.MyPBepalen(MyEcgFileIO.A7, MyEcgFileIO.AIP);
            MainForm.PPPP8 = this.MyPBepalen(MyEcgFileIO.A8, MyEcgFileIO.AIP);
            MainForm.PPPP9 = this.MyPBepalen(MyEcgFileIO.A9, MyEcgFileIO.AIP);
            MainForm.PPP10 = this.MyPBepalen(MyEcgFileIO.A10, MyEcgFileIO.AIP);
            MainForm.PPP11 = this.MyPBepalen(MyEcgFileIO.A11, MyEcgFileIO.AIP);
            MainForm.PPP12 = this.MyPBepalen(MyEcgFileIO.A12, MyEcgFileIO.AIP);

            // PPPMn holds the above-baseline P value per lead from MyPMBepalen; of this group only
            // PPPM7 can be looked up by name in GetNow.
            MainForm.PPPM1 = this.MyPMBepalen(MyEcgFileIO.A1, MyEcgFileIO.AIP);
            MainForm.PPPM2 = this.MyPMBepalen(MyEcgFileIO.A2, MyEcgFileIO.AIP);
            MainForm.PPPM3 = this.MyPMBepalen(MyEcgFileIO.A3, MyEcgFileIO.AIP);
            MainForm.PPPM4 = this.MyPMBepalen(MyEcgFileIO.A4, MyEcgFileIO.AIP);
            MainForm.PPPM5 = this.MyPMBepalen(MyEcgFileIO.A5, MyEcgFileIO.AIP);
            MainForm.PPPM6 = this.MyPMBepalen(MyEcgFileIO.A6, MyEcgFileIO.AIP);
            MainForm.PPPM7 = this.MyPMBepalen(MyEcgFileIO.A7, MyEcgFileIO.AIP);
            MainForm.PPPM8 = this.MyPMBepalen(MyEcgFileIO.A8, MyEcgFileIO.AIP);
            MainForm.PPPM9 = this.MyPMBepalen(MyEcgFileIO.A9, MyEcgFileIO.AIP);
            MainForm.PPM10 = this.MyPMBepalen(MyEcgFileIO.A10, MyEcgFileIO.AIP);
            MainForm.PPM11 = this.MyPMBepalen(MyEcgFileIO.A11, MyEcgFileIO.AIP);
            MainForm.PPM12 = this.MyPMBepalen(MyEcgFileIO.A12, MyEcgFileIO.AIP);

            // Q amplitude per lead; MyQBepalen returns 0 for any lead where it finds an early dip.
            MainForm.QQQQ1 = this.MyQBepalen(MyEcgFileIO.A1, MyEcgFileIO.AIP);
            MainForm.QQQQ2 = this.MyQBepalen(MyEcgFileIO.A2, MyEcgFileIO.AIP);
            MainForm.QQQQ3 = this.MyQBepalen(MyEcgFileIO.A3, MyEcgFileIO.AIP);
            MainForm.QQQQ4 = this.MyQBepalen(MyEcgFileIO.A4, MyEcgFileIO.AIP);
            MainForm.QQQQ5 = this.MyQBepalen(MyEcgFileIO.A5, MyEcgFileIO.AIP);
            MainForm.QQQQ6 = this.MyQBepalen(MyEcgFileIO.A6, MyEcgFileIO.AIP);
            MainForm.QQQQ7 = this.MyQBepalen(MyEcgFileIO.A7, MyEcgFileIO.AIP);
            MainForm.QQQQ8 = this.MyQBepalen(MyEcgFileIO.A8, MyEcgFileIO.AIP);
            MainForm.QQQQ9 = this.MyQBepalen(MyEcgFileIO.A9, MyEcgFileIO.AIP);
            MainForm.QQQ10 = this.MyQBepalen(MyEcgFileIO.A10, MyEcgFileIO.AIP);
            MainForm.QQQ11 = this.MyQBepalen(MyEcgFileIO.A11, MyEcgFileIO.AIP);
            MainForm.QQQ12 = this.MyQBepalen(MyEcgFileIO.A12, MyEcgFileIO.AIP);

            // Q duration per lead from MyQTimeBepalen, which is also 0 when an early dip is found.
            MainForm.QTQQ1 = this.MyQTimeBepalen(MyEcgFileIO.A1, MyEcgFileIO.AIP);
            MainForm.QTQQ2 = this.MyQTimeBepalen(MyEcgFileIO.A2, MyEcgFileIO.AIP);
            MainForm.QTQQ3 = this.MyQTimeBepalen(MyEcgFileIO.A3, MyEcgFileIO.AIP);
            MainForm.QTQQ4 = this.MyQTimeBepalen(MyEcgFileIO.A4, MyEcgFileIO.AIP);
            MainForm.QTQQ5 = this.MyQTimeBepalen(MyEcgFileIO.A5, MyEcgFileIO.AIP);
            MainForm.QTQQ6 = this.MyQTimeBepalen(MyEcgFileIO.A6, MyEcgFileIO.AIP);
            MainForm.QTQQ7 = this.MyQTimeBepalen(MyEcgFileIO.A7, MyEcgFileIO.AIP);
            MainForm.QTQQ8 = this.MyQTimeBepalen(MyEcgFileIO.A8, MyEcgFileIO.AIP);
            MainForm.QTQQ9 = this.MyQTimeBepalen(MyEcgFileIO.A9, MyEcgFileIO.AIP);
            MainForm.QTQ10 = this.MyQTimeBepalen(MyEcgFileIO.A10, MyEcgFileIO.AIP);
            MainForm.QTQ11 = this.MyQTimeBepalen(MyEcgFileIO.A11, MyEcgFileIO.AIP);
            MainForm.QTQ12 = this.MyQTimeBepalen(MyEcgFileIO.A12, MyEcgFileIO.AIP);

            // R and S read AIP[2] to AIP[3] as their window before the ST calls below raise those
            // two entries to at least 50 and 60.
            MainForm.RRRR1 = this.MyRBepalen(MyEcgFileIO.A1, MyEcgFileIO.AIP);
            MainForm.RRRR2 = this.MyRBepalen(MyEcgFileIO.A2, MyEcgFileIO.AIP);
            MainForm.RRRR3 = this.MyRBepalen(MyEcgFileIO.A3, MyEcgFileIO.AIP);
            MainForm.RRRR4 = this.MyRBepalen(MyEcgFileIO.A4, MyEcgFileIO.AIP);
            MainForm.RRRR5 = this.MyRBepalen(MyEcgFileIO.A5, MyEcgFileIO.AIP);
            MainForm.RRRR6 = this.MyRBepalen(MyEcgFileIO.A6, MyEcgFileIO.AIP);
            MainForm.RRRR7 = this.MyRBepalen(MyEcgFileIO.A7, MyEcgFileIO.AIP);
            MainForm.RRRR8 = this.MyRBepalen(MyEcgFileIO.A8, MyEcgFileIO.AIP);
            MainForm.RRRR9 = this.MyRBepalen(MyEcgFileIO.A9, MyEcgFileIO.AIP);
            MainForm.RRR10 = this.MyRBepalen(MyEcgFileIO.A10, MyEcgFileIO.AIP);
            MainForm.RRR11 = this.MyRBepalen(MyEcgFileIO.A11, MyEcgFileIO.AIP);
            MainForm.RRR12 = this.MyRBepalen(MyEcgFileIO.A12, MyEcgFileIO.AIP);

            MainForm.SSSS1 = this.MySBepalen(MyEcgFileIO.A1, MyEcgFileIO.AIP);
            MainForm.SSSS2 = this.MySBepalen(MyEcgFileIO.A2, MyEcgFileIO.AIP);
            MainForm.SSSS3 = this.MySBepalen(MyEcgFileIO.A3, MyEcgFileIO.AIP);
            MainForm.SSSS4 = this.MySBepalen(MyEcgFileIO.A4, MyEcgFileIO.AIP);
            MainForm.SSSS5 = this.MySBepalen(MyEcgFileIO.A5, MyEcgFileIO.AIP);
            MainForm.SSSS6 = this.MySBepalen(MyEcgFileIO.A6, MyEcgFileIO.AIP);
            MainForm.SSSS7 = this.MySBepalen(MyEcgFileIO.A7, MyEcgFileIO.AIP);
            MainForm.SSSS8 = this.MySBepalen(MyEcgFileIO.A8, MyEcgFileIO.AIP);
            MainForm.SSSS9 = this.MySBepalen(MyEcgFileIO.A9, MyEcgFileIO.AIP);
            MainForm.SSS10 = this.MySBepalen(MyEcgFileIO.A10, MyEcgFileIO.AIP);
            MainForm.SSS11 = this.MySBepalen(MyEcgFileIO.A11, MyEcgFileIO.AIP);
            MainForm.SSS12 = this.MySBepalen(MyEcgFileIO.A12, MyEcgFileIO.AIP);

            // Distance 3 selects the samples from AIP[3] + 15 to AIP[3] + 20. The first of these
            // calls writes the floors for AIP[2] to AIP[5] into the shared array, so every later
            // ST and T call sees the clamped indexes. The ST6nn group further on stores the same
            // distance 3 computation again.
            MainForm.SSST1 = this.MySTBepalen(MyEcgFileIO.A1, 3, MyEcgFileIO.AIP);
            MainForm.SSST2 = this.MySTBepalen(MyEcgFileIO.A2, 3, MyEcgFileIO.AIP);
            MainForm.SSST3 = this.MySTBepalen(MyEcgFileIO.A3, 3, MyEcgFileIO.AIP);
            MainForm.SSST4 = this.MySTBepalen(MyEcgFileIO.A4, 3, MyEcgFileIO.AIP);
            MainForm.SSST5 = this.MySTBepalen(MyEcgFileIO.A5, 3, MyEcgFileIO.AIP);
            MainForm.SSST6 = this.MySTBepalen(MyEcgFileIO.A6, 3, MyEcgFileIO.AIP);
            MainForm.SSST7 = this.MySTBepalen(MyEcgFileIO.A7, 3, MyEcgFileIO.AIP);
            MainForm.SSST8 = this.MySTBepalen(MyEcgFileIO.A8, 3, MyEcgFileIO.AIP);
            MainForm.SSST9 = this.MySTBepalen(MyEcgFileIO.A9, 3, MyEcgFileIO.AIP);
            MainForm.SST10 = this.MySTBepalen(MyEcgFileIO.A10, 3, MyEcgFileIO.AIP);
            MainForm.SST11 = this.MySTBepalen(MyEcgFileIO.A11, 3, MyEcgFileIO.AIP);
            MainForm.SST12 = this.MySTBepalen(MyEcgFileIO.A12, 3, MyEcgFileIO.AIP);

            // Distances 1, 2, 3 and 4 pick six-sample windows starting 4, 9, 15 and 21 samples
            // after AIP[3]; the groups store them under ST2nn, ST4nn, ST6nn and ST8nn.
            MainForm.ST201 = this.MySTBepalen(MyEcgFileIO.A1, 1, MyEcgFileIO.AIP);
            MainForm.ST202 = this.MySTBepalen(MyEcgFileIO.A2, 1, MyEcgFileIO.AIP);
            MainForm.ST203 = this.MySTBepalen(MyEcgFileIO.A3, 1, MyEcgFileIO.AIP);
            MainForm.ST204 = this.MySTBepalen(MyEcgFileIO.A4, 1, MyEcgFileIO.AIP);
            MainForm.ST205 = this.MySTBepalen(MyEcgFileIO.A5, 1, MyEcgFileIO.AIP);
            MainForm.ST206 = this.MySTBepalen(MyEcgFileIO.A6, 1, MyEcgFileIO.AIP);
            MainForm.ST207 = this.MySTBepalen(MyEcgFileIO.A7, 1, MyEcgFileIO.AIP);
            MainForm.ST208 = this.MySTBepalen(MyEcgFileIO.A8, 1, MyEcgFileIO.AIP);
            MainForm.ST209 = this.MySTBepalen(MyEcgFileIO.A9, 1, MyEcgFileIO.AIP);
            MainForm.ST210 = this.MySTBepalen(MyEcgFileIO.A10, 1, MyEcgFileIO.AIP);
            MainForm.ST211 = this.MySTBepalen(MyEcgFileIO.A11, 1, MyEcgFileIO.AIP);
            MainForm.ST212 = this.MySTBepalen(MyEcgFileIO.A12, 1, MyEcgFileIO.AIP);

            MainForm.ST401 = this.MySTBepalen(MyEcgFileIO.A1, 2, MyEcgFileIO.AIP);
            MainForm.ST402 = this.MySTBepalen(MyEcgFileIO.A2, 2, MyEcgFileIO.AIP);
            MainForm.ST403 = this.MySTBepalen(MyEcgFileIO.A3, 2, MyEcgFileIO.AIP);
            MainForm.ST404 = this.MySTBepalen(MyEcgFileIO.A4, 2, MyEcgFileIO.AIP);
            MainForm.ST405 = this.MySTBepalen(MyEcgFileIO.A5, 2, MyEcgFileIO.AIP);
            MainForm.ST406 = this.MySTBepalen(MyEcgFileIO.A6, 2, MyEcgFileIO.AIP);
            MainForm.ST407 = this.MySTBepalen(MyEcgFileIO.A7, 2, MyEcgFileIO.AIP);
            MainForm.ST408 = this.MySTBepalen(MyEcgFileIO.A8, 2, MyEcgFileIO.AIP);
            MainForm.ST409 = this.MySTBepalen(MyEcgFileIO.A9, 2, MyEcgFileIO.AIP);
            MainForm.ST410 = this.MySTBepalen(MyEcgFileIO.A10, 2, MyEcgFileIO.AIP);
            MainForm.ST411 = this.MySTBepalen(MyEcgFileIO.A11, 2, MyEcgFileIO.AIP);
            MainForm.ST412 = this.MySTBepalen(MyEcgFileIO.A12, 2, MyEcgFileIO.AIP);

            MainForm.ST601 = this.MySTBepalen(MyEcgFileIO.A1, 3, MyEcgFileIO.AIP);
            MainForm.ST602 = this.MySTBepalen(MyEcgFileIO.A2, 3, MyEcgFileIO.AIP);
            MainForm.ST603 = this.MySTBepalen(MyEcgFileIO.A3, 3, MyEcgFileIO.AIP);
            MainForm.ST604 = this.MySTBepalen(MyEcgFileIO.A4, 3, MyEcgFileIO.AIP);
            MainForm.ST605 = this.MySTBepalen(MyEcgFileIO.A5, 3, MyEcgFileIO.AIP);
            MainForm.ST606 = this.MySTBepalen(MyEcgFileIO.A6, 3, MyEcgFileIO.AIP);
            MainForm.ST607 = this.MySTBepalen(MyEcgFileIO.A7, 3, MyEcgFileIO.AIP);
            MainForm.ST608 = this.MySTBepalen(MyEcgFileIO.A8, 3, MyEcgFileIO.AIP);
            MainForm.ST609 = this.MySTBepalen(MyEcgFileIO.A9, 3, MyEcgFileIO.AIP);
            MainForm.ST610 = this.MySTBepalen(MyEcgFileIO.A10, 3, MyEcgFileIO.AIP);
            MainForm.ST611 = this.MySTBepalen(MyEcgFileIO.A11, 3, MyEcgFileIO.AIP);
            MainForm.ST612 = this.MySTBepalen(MyEcgFileIO.A12, 3, MyEcgFileIO.AIP);

            MainForm.ST801 = this.MySTBepalen(MyEcgFileIO.A1, 4, MyEcgFileIO.AIP);
            MainForm.ST802 = this.MySTBepalen(MyEcgFileIO.A2, 4, MyEcgFileIO.AIP);
            MainForm.ST803 = this.MySTBepalen(MyEcgFileIO.A3, 4, MyEcgFileIO.AIP);
            MainForm.ST804 = this.MySTBepalen(MyEcgFileIO.A4, 4, MyEcgFileIO.AIP);
            MainForm.ST805 = this.MySTBepalen(MyEcgFileIO.A5, 4, MyEcgFileIO.AIP);
            MainForm.ST806 = this.MySTBepalen(MyEcgFileIO.A6, 4, MyEcgFileIO.AIP);
            MainForm.ST807 = this.MySTBepalen(MyEcgFileIO.A7, 4, MyEcgFileIO.AIP);
            MainForm.ST808 = this.MySTBepalen(MyEcgFileIO.A8, 4, MyEcgFileIO.AIP);
            MainForm.ST809 = this.MySTBepalen(MyEcgFileIO.A9, 4, MyEcgFileIO.AIP);
            MainForm.ST810 = this.MySTBepalen(MyEcgFileIO.A10, 4, MyEcgFileIO.AIP);
            MainForm.ST811 = this.MySTBepalen(MyEcgFileIO.A11, 4, MyEcgFileIO.AIP);
            MainForm.ST812 = this.MySTBepalen(MyEcgFileIO.A12, 4, MyEcgFileIO.AIP);

            // These calls run after the ST groups, so AIP[4] and AIP[5] are at least 80 and 100
            // here, which keeps the TStart - 4 read in MyTBepalen inside the array.
            MainForm.TTTT1 = this.MyTBepalen(MyEcgFileIO.A1, MyEcgFileIO.AIP);
            MainForm.TTTT2 = this.MyTBepalen(MyEcgFileIO.A2, MyEcgFileIO.AIP);
            MainForm.TTTT3 = this.MyTBepalen(MyEcgFileIO.A3, MyEcgFileIO.AIP);
            MainForm.TTTT4 = this.MyTBepalen(MyEcgFileIO.A4, MyEcgFileIO.AIP);
            MainForm.TTTT5 = this.MyTBepalen(MyEcgFileIO.A5, MyEcgFileIO.AIP);
            MainForm.TTTT6 = this.MyTBepalen(MyEcgFileIO.A6, MyEcgFileIO.AIP);
            MainForm.TTTT7 = this.MyTBepalen(MyEcgFileIO.A7, MyEcgFileIO.AIP);
            MainForm.TTTT8 = this.MyTBepalen(MyEcgFileIO.A8, MyEcgFileIO.AIP);
            MainForm.TTTT9 = this.MyTBepalen(MyEcgFileIO.A9, MyEcgFileIO.AIP);
            MainForm.TTT10 = this.MyTBepalen(MyEcgFileIO.A10, MyEcgFileIO.AIP);
            MainForm.TTT11 = this.MyTBepalen(MyEcgFileIO.A11, MyEcgFileIO.AIP);
            MainForm.TTT12 = this.MyTBepalen(MyEcgFileIO.A12, MyEcgFileIO.AIP);

            // MyTMBepalen returns 0 or a negative number, the opposite sign to the MyTBepalen
            // values just above.
            MainForm.TTTM1 = this.MyTMBepalen(MyEcgFileIO.A1, MyEcgFileIO.AIP);
            MainForm.TTTM2 = this.MyTMBepalen(MyEcgFileIO.A2, MyEcgFileIO.AIP);
            MainForm.TTTM3 = this.MyTMBepalen(MyEcgFileIO.A3, MyEcgFileIO.AIP);
            MainForm.TTTM4 = this.MyTMBepalen(MyEcgFileIO.A4, MyEcgFileIO.AIP);
            MainForm.TTTM5 = this.MyTMBepalen(MyEcgFileIO.A5, MyEcgFileIO.AIP);
            MainForm.TTTM6 = this.MyTMBepalen(MyEcgFileIO.A6, MyEcgFileIO.AIP);
            MainForm.TTTM7 = this.MyTMBepalen(MyEcgFileIO.A7, MyEcgFileIO.AIP);
            MainForm.TTTM8 = this.MyTMBepalen(MyEcgFileIO.A8, MyEcgFileIO.AIP);
            MainForm.TTTM9 = this.MyTMBepalen(MyEcgFileIO.A9, MyEcgFileIO.AIP);
            MainForm.TTM10 = this.MyTMBepalen(MyEcgFileIO.A10, MyEcgFileIO.AIP);
            MainForm.TTM11 = this.MyTMBepalen(MyEcgFileIO.A11, MyEcgFileIO.AIP);
            MainForm.TTM12 = this.MyTMBepalen(MyEcgFileIO.A12, MyEcgFileIO.AIP);
        }

        // time-correction:  (time*10)/3

        // Calculate ST
        public int MySTBepalen(int[] A, int distance, int[] AIP)
        {
            // These floors are written into the caller's AIP array itself, so they stay in place
            // for every later call that receives the same array. They keep the lowest baseline
            // read, GemIndex - 5, at index 45 or above.
            if (AIP[2] < 50)
            {
                AIP[2] = 50;
            }
            if (AIP[3] < 60)
            {
                AIP[3] = 60;
            }
            if (AIP[4] < 80)
            {
                AIP[4] = 80;
            }

            if (AIP[5] < 100)
            {
                AIP[5] = 100;
            }

            int Gem;
            int Meet;

            // The baseline is taken from six samples ending at AIP[2] and six samples starting at
            // AIP[5]; the measuring windows are counted from AIP[3].
            int GemIndex = AIP[2];
            int GemIndexEnd = AIP[5];
            int QrsIndex = AIP[3];

            Gem = 1;
            if (GemIndex > -5)
            {
                // Twelve samples summed and halved equal six times their mean, the same scale as
                // Meet, which sums six samples without dividing. Example: a baseline mean of 100
                // gives Gem 600.
                Gem = (A[GemIndex - 5] + A[GemIndex - 4] + A[GemIndex - 3] + A[GemIndex - 2] + A[GemIndex - 1] +
                      A[GemIndex] + A[GemIndexEnd] + A[GemIndexEnd + 1] + A[GemIndexEnd + 2] + A[GemIndexEnd + 3] +
                       A[GemIndexEnd + 4] + A[GemIndexEnd + 5]) / 2;
            }

            // Meet starts equal to Gem, so a distance outside 0 to 4 makes the result 0.
            Meet = Gem;
            if (distance == 0)
            {
                // Distance 0 sums the six samples starting at AIP[3]; each higher distance shifts
                // the six-sample window further after AIP[3].
                Meet = A[QrsIndex] + A[QrsIndex + 1] + A[QrsIndex + 2] + A[QrsIndex + 3] + A[QrsIndex + 4] + A[QrsIndex + 5];
            }
            if (distance == 1)
            {
                Meet = A[QrsIndex + 4] + A[QrsIndex + 5] + A[QrsIndex + 6] +
                    A[QrsIndex + 7] + A[QrsIndex + 8] + A[QrsIndex + 9];
            }
            if (distance == 2)
            {
                Meet = A[QrsIndex + 9] + A[QrsIndex + 10] + A[QrsIndex + 11] +
                    A[QrsIndex + 12] + A[QrsIndex + 13] + A[QrsIndex + 14];
            }
            if (distance == 3)
            {
                Meet = A[QrsIndex + 15] + A[QrsIndex + 16] + A[QrsIndex + 17] +
                    A[QrsIndex + 18] + A[QrsIndex + 19] + A[QrsIndex + 20];
            }
            if (distance == 4)
            {
                Meet = A[QrsIndex + 21] + A[QrsIndex + 22] + A[QrsIndex + 23] +
                    A[QrsIndex + 24] + A[QrsIndex + 25] + A[QrsIndex + 26];
            }
            // Example: Gem 600 and Meet 492, a window mean of 82 against a baseline mean of 100,
            // give 108 * 10 / 108 = 10. The result is positive when the window lies below the
            // baseline and negative when it lies above.
            return (((Gem - Meet) * 10 / 108));
        }

        // Calculate P max
        public int MyPBepalen(int[] A, int[] AIP)
        {
            int ind;
            int Gem = 0;
            int Max = 0;
            int Waarde;
            int PpStart = 0;
            int PpEnd = 0;
            int PpLoc;

            // No value is computed when the first index is below 20; past this check PpStart - 4
            // is at least 16.
            if (AIP[0] < 20)
            {
                return 0;
            }

            // This floor is written into the caller's array, so in LocalProtocol the Q, R, S and
            // ST calls that follow see the raised AIP[3].
            if (AIP[3] < 30)
            {
                AIP[3] = 30;
            }

            PpStart = AIP[0];
            PpEnd = AIP[1];

            // PpStart is at least 20 here, so only PpEnd decides; with PpEnd of 1 or less Gem
            // stays 0. Otherwise the baseline is the mean of six samples around PpStart and six
            // around PpEnd.
            if (PpStart > 4 && PpEnd > 1)
            {
                Gem = (A[PpStart - 4] + A[PpStart - 3] + A[PpStart - 2] + A[PpStart - 1] + A[PpStart] + A[PpStart + 1] +
                     A[PpEnd - 1] + A[PpEnd] + A[PpEnd + 1] + A[PpEnd + 2] + A[PpEnd + 3] + A[PpEnd + 4]) / 12;
            }

            PpStart = AIP[0];
            PpEnd = AIP[1];
            // PpLoc falls back to six samples after the start when no sample in the search lies
            // below the baseline.
            PpLoc = PpStart + 6;

            Max = 0;
            // The search skips two samples at each edge and keeps the sample lying farthest below
            // the baseline; on a tie the earlier index stays.
            for (ind = PpStart + 2; ind < PpEnd - 2; ind++)
            {
                if (Gem - A[ind] > Max)
                {
                    Max = Gem - A[ind];
                    PpLoc = ind;
                }
            }

            if (PpLoc > 2)
            {
                // Max is reused here: from now on it holds the mean of the six samples around
                // PpLoc instead of the largest deviation.
                Max = (A[PpLoc - 2] + A[PpLoc - 1] + A[PpLoc] + A[PpLoc + 1] + A[PpLoc + 2] + A[PpLoc + 3]) / 6;
            }

            // Example: Gem 500 and a window mean of 482 give 18 * 10 / 18 = 10. A window above the
            // baseline gives a negative value, which is clipped to 0.
            Waarde = (Gem - Max) * 10 / 18;

            if (Waarde < 0)
            {
                Waarde = 0;
            }
            return (Waarde); 
        }

        // Calculate P min
        public int MyPMBepalen(int[] A, int[] AIP)
        {
            int ind;
            int Gem = 0;
            int Max = 0;
            int PmStart;
            int PmEnd;
            int PmLoc;
            int Waarde = 1;

            // Unlike MyPBepalen there is no early return; when the first index is 6 or less, Gem
            // stays 0 and the search measures raw sample values.
            PmStart = AIP[0];
            PmEnd = AIP[1];
            if (PmStart > 6)
            {
                Gem = (A[PmStart - 4] + A[PmStart - 3] + A[PmStart - 2] + A[PmStart - 1] + A[PmStart] + A[PmStart + 1] +
                    A[PmEnd - 1] + A[PmEnd] + A[PmEnd + 1] + A[PmEnd + 2] + A[PmEnd + 3] + A[PmEnd + 4]) / 12;
            }

            Max = 0;
            PmStart = AIP[0];
            PmEnd = AIP[1];
            PmLoc = PmStart + 6;
            // This search keeps the sample with the largest absolute deviation on either side of
            // the baseline, starting from PmStart + 6 when nothing deviates.
            for (ind = PmStart + 2; ind < PmEnd - 2; ind++)
            {
                if (Math.Abs(A[ind] - Gem) > Max)
                {
                    Max = Math.Abs(A[ind] - Gem);
                    PmLoc = ind;
                }
            }

            // Raising PmLoc to 6 keeps the lowest window read, PmLoc - 2, at index 4 or above.
            if (PmLoc < 6)
            {
                PmLoc = 6;
            }

            // The sign is the reverse of MyPBepalen: window mean minus baseline. Example: a window
            // mean of 518 with Gem 500 gives 18 * 10 / 18 = 10; when the largest deviation was a
            // drop below the baseline the negative result is clipped to 0.
            Waarde = (((A[PmLoc - 2] + A[PmLoc - 1] + A[PmLoc] + A[PmLoc + 1] + A[PmLoc + 2] + A[PmLoc + 3]) / 6) - Gem) * 10 / 18;

            if (Waarde < 0)
            {
                Waarde = 0;
            }

            return (Waarde);
        }

        // Calculate T max
        public int MyTBepalen(int[] A, int[] AIP)
        {
            int ind;
            int Gem;
            int Meet;
            int TLoc = 100;
            int Waarde = 1;
            int TStart;
            int TEnd;

            // TStart gets no floor before the baseline read, so AIP[4] must be at least 4; in
            // LocalProtocol the ST calls before this one have already raised it to 80.
            TStart = AIP[4];
            TEnd = AIP[5];
            // The baseline is the mean of six samples around TStart and six around TEnd.
            Gem = (A[TStart - 4] + A[TStart - 3] + A[TStart - 2] + A[TStart - 1] + A[TStart] + A[TStart + 1] +
                  A[TEnd - 1] + A[TEnd] + A[TEnd + 1] + A[TEnd + 2] + A[TEnd + 3] + A[TEnd + 4]) / 12;

            Meet = 0;
            // The reversal check comes after the baseline read, so the baseline still uses the
            // TEnd taken from AIP.
            if (TStart > TEnd)
            {
                TEnd = TStart + 20;
            }
            // The loop trims four samples at each edge. If nothing lies below the baseline, TLoc
            // stays at 100.
            for (ind = TStart + 4; ind < TEnd - 4; ind++)
            {
                if (Gem - A[ind] > Meet)
                {
                    // When Gem - A[ind] is positive, the absolute value of A[ind] - Gem is the
                    // same number, so Meet tracks the largest drop below the baseline.
                    Meet = Math.Abs(A[ind] - Gem);
                    TLoc = ind;
                }
            }

            // The clamp to 20..2980 keeps the window TLoc - 2..TLoc + 3 between indexes 18 and 2983.
            if (TLoc > 2980)
            {
                TLoc = 2980;
            }
            if (TLoc < 20)
            {
                TLoc = 20;
            }

            Meet = (A[TLoc - 2] + A[TLoc - 1] + A[TLoc] + A[TLoc + 1] + A[TLoc + 2] + A[TLoc + 3]) / 6;
            // Example: Gem 500 and a window mean of 464 give 36 * 10 / 18 = 20; a window above the
            // baseline gives a negative value, which is clipped to 0.
            Waarde = (Gem - Meet) * 10 / 18;
            if (Waarde < 0)
            {
                Waarde = 0;
            }
            return (Waarde);
        }

        // Calculate T min
        public int MyTMBepalen(int[] A, int[] AIP)
        {
            int ind;
            int Gem;
            int Meet = 0;
            int TLoc = 100;
            int Waarde = 1;
            int TStart;
            int TEnd;

            TStart = AIP[4];
            TEnd = AIP[5];

            // These floors change local copies only; unlike MySTBepalen this method leaves the
            // caller's AIP untouched. A TStart of 20 keeps the lowest baseline read at index 16.
            if (TStart < 20)
            {
                TStart = 20;
            }
            if (TEnd < 30)
            {
                TEnd = 30;
            }
            // A reversed window is replaced by one that runs 20 samples past TStart.
            if (TStart > TEnd)
            {
                TEnd = TStart + 20;
            }

            Gem = (A[TStart - 4] + A[TStart - 3] + A[TStart - 2] + A[TStart - 1] + A[TStart] + A[TStart + 1] +
                  A[TEnd - 1] + A[TEnd] + A[TEnd + 1] + A[TEnd + 2] + A[TEnd + 3] + A[TEnd + 4]) / 12;

            // Starting at -60000 lets the first sample in the loop become the candidate even when
            // it lies below the baseline, unless it lies 60000 or more below, so TLoc leaves its
            // start value of 100 whenever the loop runs.
            Meet = -60000;
            // The loop keeps the sample lying highest above the baseline and skips four samples at
            // each edge; the clamp below then bounds the six-sample window.
            for (ind = TStart + 4; ind < TEnd - 4; ind++)
            {
                if (A[ind] - Gem > Meet)
                {
                    Meet = A[ind] - Gem;
                    TLoc = ind;
                }
            }

            if (TLoc > 2980)
            {
                TLoc = 2980;
            }
            if (TLoc < 20)
            {
                TLoc = 20;
            }

            Meet = (A[TLoc - 2] + A[TLoc - 1] + A[TLoc] + A[TLoc + 1] + A[TLoc + 2] + A[TLoc + 3]) / 6;
            // Same formula as MyTBepalen, but positive results are clipped to 0, so only a window
            // above the baseline gives a nonzero value. Example: Gem 500 and a window mean of 536
            // give -36 * 10 / 18 = -20.
            Waarde = (Gem - Meet) * 10 / 18;
            if (Waarde > 0)
            {
                Waarde = 0;
            }

            return (Waarde);
        }

        // Calculate TT
        public int MyTTBepalen(int[] A, int[] AIP)
        {
            int ind;
            int Gem;
            int Meet;
            int TStart;
            int TEnd;

            TStart = AIP[4];
            TEnd = AIP[5];

            // TStart is kept between 20 and 2900 and TEnd between 40 and 2960, so after a reversal
            // the replaced TEnd is at most 2920.
            if (TStart < 20)
            {
                TStart = 20;
            }
            if (TEnd < 40)
            {
                TEnd = 40;
            }

            if (TStart > 2900)
            {
                TStart = 2900;
            }
            if (TEnd > 2960)
            {
                TEnd = 2960;
            }
            if (TStart > TEnd)
            {
                TEnd = TStart + 20;
            }

            // ind is the midpoint of the window. Example: TStart 200 and TEnd 260 give 230.
            ind = TStart + ((TEnd - TStart) / 2);

            // A read outside the array throws; the catch replaces the whole baseline with 1
            // instead of letting the exception reach the caller, and the window read below is
            // handled the same way.
            try
            {
                Gem = (A[TStart - 4] + A[TStart - 3] + A[TStart - 2] + A[TStart - 1] + A[TStart] + A[TStart + 1] + A[TEnd - 1] + A[TEnd] + A[TEnd + 1] + A[TEnd + 2] + A[TEnd + 3] + A[TEnd + 4]) / 12;
            }
            catch
            {
                Gem = 1;
            }

            try
            {
                Meet = (A[ind - 2] + A[ind - 1] + A[ind] + A[ind + 1] + A[ind + 2] + A[ind + 3]) / 6;
            }
            catch
            {
                Meet = 1;
            }

            // Equal values are pushed apart by 2, so in that case the method returns 2 * 10 / 18 =
            // 1 instead of 0.
            if (Meet == Gem)
            {
                Gem = Meet + 2;
            }

            return ((Gem - Meet) * 10 / 18); 
        }

        // Calculate R height
        public int MyRBepalen(int[] A, int[] AIP)
        {
            int ind;
            int QrsM;
            int QrsStart;
            int QrsEnd;

            // 65535 is the start of the running minimum, so any sample below it replaces it. If
            // AIP[3] is not above AIP[2] the loop never runs and the result is strongly negative.
            QrsM = 65535;
            QrsStart = AIP[2];
            QrsEnd = AIP[3];

            for (ind = QrsStart; ind < QrsEnd; ind++)
            {
                if (QrsM > A[ind])
                {
                     QrsM = A[ind];
                }
            }

            // The reference level is the mean of the samples at both window ends, and the result
            // is how far the lowest sample lies under it. Example: ends 500 and 520 with a lowest
            // sample of 420 give (510 - 420) * 10 / 18 = 50.
            return (((A[QrsStart] + A[QrsEnd]) / 2 - QrsM) * 10 / 18); 
        }

        // Calculate S height
        public int MySBepalen(int[] A, int[] AIP)
        {
            int ind;
            int QrsM;
            int QrsStart;
            int QrsEnd;
            int Waarde;

            // The running maximum starts at 0, so samples that are all 0 or below leave it at 0.
            QrsM = 0;
            QrsStart = AIP[2];
            QrsEnd = AIP[3];
            // Only the second half of the window is searched. Example: AIP[2] = 100 and AIP[3] =
            // 130 search indexes 115 to 129.
            for (ind = QrsStart + ((QrsEnd - QrsStart) / 2); ind < QrsEnd; ind++)
            {
                if (QrsM < A[ind])
                {
                    QrsM = A[ind];
                }
            }

            // Example: ends 500 and 520 with a highest sample of 547 give (547 - 510) * 10 / 18 =
            // 20; a maximum under the end mean is clipped to 0.
            Waarde = (QrsM - ((A[QrsStart] + A[QrsEnd]) / 2)) * 10 / 18;
            if (Waarde < 0)
            {
                Waarde = 0;
            }
            return (Waarde); 
        }

        // Calculate Q height
        public int MyQBepalen(int[] A, int[] AIP)
        {
            int ind;
            int Max;
            int QStart;
            int QEnd;
            int dip;
            int Waarde = 0;
            int Max2;

            Max = 0;
            dip = 0;
            QStart = AIP[2];
            QEnd = AIP[3];
            // The first pass covers the first quarter of the window. Example: AIP[2] = 100 and
            // AIP[3] = 140 check indexes 100 to 109.
            QEnd = QStart + ((QEnd - QStart) / 4);
            for (ind = QStart; ind < QEnd; ind++)
            {
                // A sample more than 2 below the window's first sample marks a dip, and any dip
                // makes the method return 0.
                if (A[ind] < A[QStart] - 2)
                {
                    dip = 1;
                }
            }

            // The second pass covers the first half of the window and tracks the highest sample;
            // it stops at the first sample more than 10 below the start, after that sample has
            // already been compared with Max.
            QEnd = AIP[2] + ((AIP[3] - AIP[2]) / 2);
            for (ind = QStart; ind < QEnd; ind++)
            {
                if (Max < A[ind])
                {
                    Max = A[ind];
                }
                if (A[ind] + 10 < A[QStart])
                {
                    break;
                }
            }

            // Max starts at 0, so when every sample is below 0 the difference is measured from 0.
            // Example: A[QStart] = 500 and Max 518 give 18 * 10 / 18 = 10.
            Max2 = (Max - A[QStart]) * 10 / 18;

            if (dip == 0)
            {
                Waarde = Max2;
            }

            return (Waarde); 
        }

        // Calculate Qtime
        public int MyQTimeBepalen(int[] A, int[] AIP)
        {
            int ind;
            int QStart;
            int QEnd;
            int dip;
            int Waarde = 0;
            int QDuration;

            dip = 0;
            QStart = AIP[2];
            QEnd = AIP[3];
            // A window longer than 72 samples is cut to 72 for the dip test, so the quarter
            // checked below holds at most 18 samples.
            if (QEnd - 72 > QStart)
            {
                QEnd = QStart + 72;
            }
            QEnd = QStart + ((QEnd - QStart) / 4);

            for (ind = QStart; ind < QEnd; ind++)
            {
                if (A[ind] < A[QStart] - 2)
                {
                    dip = 1;
                }
            }

            // This half-window is taken from the AIP[3] passed in, not from the window cut above.
            QEnd = QStart + ((AIP[3] - QStart) / 2);
            // Scanning starts two samples in and stops at the first sample more than 2 below the
            // start; when none is found ind ends at QEnd, or stays at QStart + 2 if the loop does
            // not run.
            for (ind = QStart + 2; ind < QEnd; ind++)
            {
                if (A[ind] + 2 < A[QStart])
                {
                    break;
                }
            }

            // Example: a stop at QStart + 9 gives 9 * 1000 / 300 = 30, and a stop at QStart + 2
            // gives 6.
            QDuration = (ind - QStart) * 1000 / 300;

            if (dip == 0)
            {
                Waarde = QDuration;
            }

            return (Waarde); 
        }

        public int RSRBepalen(int[] A7, int[] AIP)
        {
            int ind;
            int QStart;
            int QEnd;
            int flat1;
            int flat2;
            int flata;
            int Waarde = 0;

            flat1 = 0;
            flat2 = 0;

            QStart = AIP[2];
            QEnd = AIP[3];
            // Both indexes are raised to at least 36. If AIP[3] was under 36 while AIP[2] was
            // above it, the window is reversed, both loops run zero times and the result is 0.
            if (QStart < 36)
            {
                QStart = 36;
            }
            if (QEnd < 36)
            {
                QEnd = 36;
            }
            // The two thresholds used below sit 8 and 12 under this level.
            flata = (A7[QStart] + A7[QEnd]) / 2;   // flata : comparison level

            // The first half records the first index more than 8 under the level; since every
            // index is at least 36, any hit is above 0.
            for (ind = QStart; ind < QStart + ((QEnd - QStart) / 2); ind++)
            {
                if (A7[ind] < flata - 8)
                {
                    flat1 = ind;
                }
                if (A7[ind] < flata - 8)
                {
                    break;
                }
            }

            // The second search starts two samples past the midpoint and uses the stricter
            // threshold of 12.
            QStart = QStart + ((QEnd - QStart) / 2) + 2;
            for (ind = QStart; ind < QEnd; ind++)
            {
                if (A7[ind] < flata - 12)
                {
                    flat2 = ind;
                }
                if (A7[ind] < flata - 12)
                {
                    break;
                }
            }

            // The result is 1 only when both halves hold such a drop, for example one at 110 and
            // another at 124 in a window from 100 to 130.
            if (flat1 > 0 && flat2 > 0)
            {
                Waarde = 1;
            }

            return (Waarde); 
        }

        /// <summary>
        /// Evaluates one comparison clause such as "RRRR7 &gt; 20" to the five-character text "TRUE
        /// " or "FALSE". Both results have the same length, which BuildProtocolListBox relies on
        /// when it writes them back into the formula in place.
        /// </summary>
        public string Uitvoeren(string S, int i, int[] A7, int[] AIP)
        {
            string Uit;
            int a = 0;
            int b = 0;
            int CmpPos = -1;

            string S1 = "";
            string S2 = "";
            string GStatement = "FALSE";

            Uit = S;

            // '<' is searched first, so a clause holding both signs is split at '<'. With no sign
            // at all, a and b stay 0 and the result is FALSE.
            if (Uit.Contains("<"))
            {
                CmpPos = Uit.IndexOf('<');
            }

            if (CmpPos == -1 && Uit.Contains(">"))
            {
                CmpPos = Uit.IndexOf('>');
            }

            if (CmpPos > -1)
            {
                S1 = Uit.Substring(0, CmpPos);
                S2 = Uit.Substring(CmpPos + 1, Uit.Length - (CmpPos + 1));

                if (S1.Contains("("))
                {
                    // Brackets become spaces instead of being removed; GetNow matches names by
                    // substring and int.Parse accepts surrounding spaces, so the spaces do not
                    // disturb either.
                    S1 = S1.Replace('(', ' ');
                }
                if (S1.Contains(")"))
                {
                    S1 = S1.Replace(')', ' ');
                }

                // The sign test reads the whole clause, so a '+' or '-' on the right side also
                // sends the left side through Calcul. A left side that Calcul cannot split comes
                // back as "0", and text that does not parse also gives 0.
                if (Uit.Contains("+") || Uit.Contains("-"))
                {
                    S1 = Calcul(S1, A7, AIP);
                    try
                    {
                        a = int.Parse(S1.ToString());
                    }
                    catch
                    {
                        a = 0;
                    }
                }
                else
                {
                    a = GetNow(S1, A7, AIP);
                }


                if (S2.Contains("("))
                {
                    S2 = S2.Replace('(', ' ');
                }
                if (S2.Contains(")"))
                {
                    S2 = S2.Replace(')', ' ');
                }

                // A '%' on the right side makes b a share of a named value; otherwise the right
                // side must be a plain integer, and anything else compares as 0.
                if (S2.Contains("%"))
                {
                    b = CalculatePercent(S2, A7, AIP);
                }
                else
                {
                    try
                    {
                        b = int.Parse(S2);
                    }
                    catch
                    {
                        b = 0;
                    }
                }
            }

            // Clauses naming ARSNS leave their parsed parts and values in the MainForm debug
            // fields; the last such clause evaluated is what remains there.
            if (Uit.Contains("ARSNS"))
            {
                MainForm.DebugString1 = S1;
                MainForm.DebugString2 = S2;
                MainForm.DebugVal1 = a;
                MainForm.DebugVal2 = b;
            }

            // Both tests read the whole clause, so when both signs are present either comparison
            // being true gives TRUE.
            if (Uit.Contains(">"))
            {
                if (a > b)
                {
                    GStatement = "TRUE ";
                }
            }

            if (Uit.Contains("<"))
            {
                if (a < b)
                {
                    GStatement = "TRUE ";
                }
            }

            return (GStatement);
        }

        /// <summary>
        /// Evaluates text of the form name-name or name+name to the decimal text of the difference
        /// or sum, using GetNow for each side.
        /// </summary>
        public string Calcul(string S, int[] A7, int[] AIP)
        {
            string CalcS = "";
            string CalcS2 = "";
            int PlusMinpos = -1;

            int TheRes = 0;
            int ValL = 0;
            int ValR = 0;

            // '-' is preferred to '+' when both occur.
            PlusMinpos = S.IndexOf('-');
            if (PlusMinpos == -1)
            {
                PlusMinpos = S.IndexOf('+');
            }

            // The sign must sit past index 5 with at least one character after it, otherwise the
            // text "0" is returned. Example: " RRRR7-SSSS7", with the space left by a replaced
            // bracket, splits at 6, while "RRRR7-SSSS7" has its sign at 5 and returns "0".
            if (PlusMinpos > 5 && S.Length > PlusMinpos + 1)
            {
                CalcS = S.Substring(0, PlusMinpos);
                try
                {
                    CalcS2 = S.Substring(PlusMinpos + 1, S.Length - (PlusMinpos + 1));
                }
                catch
                {
                    CalcS2 = S.Substring(PlusMinpos + 1, S.Length - (PlusMinpos + 1));
                }
            }
            else
            {
                return ("0");
            }

            if (CalcS.Contains("("))
            {
                CalcS = CalcS.Replace('(', ' ');
            }
            if (CalcS.Contains(")"))
            {
                CalcS = CalcS.Replace(')', ' ');
            }
            if (CalcS2.Contains(")"))
            {
                CalcS2 = CalcS2.Replace(')', ' ');
            }
            if (CalcS2.Contains(")"))
            {
                CalcS2 = CalcS2.Replace(')', ' ');
            }
            // A comparison sign found in the right part is blanked out in the left part only.
            if (CalcS2.Contains(">"))
            {
                CalcS = CalcS.Replace('>', ' ');
            }
            if (CalcS2.Contains("<"))
            {
                CalcS = CalcS.Replace('<', ' ');
            }
            // Trimming strips the spaces left by replaced brackets before the names are looked up.
            CalcS = CalcS.Trim();
            CalcS2 = CalcS2.Trim();

            ValL = GetNow(CalcS, A7, AIP);
            ValR = GetNow(CalcS2, A7, AIP);
            // When both '+' and '-' occur, the subtraction below overwrites the sum. Example:
            // RRRR7 = 80 and SSSS7 = 30 give "50".
            if (S.Contains("+"))
            {
                TheRes = ValL + ValR;
            }
            if (S.Contains("-"))
            {
                TheRes = ValL - ValR;
            }

            S = TheRes.ToString();
            return (S);
        }

        /// <summary>
        /// Reads a two-digit percentage written before '%' and a five-character name after it, and
        /// returns that share of the named value with integer division.
        /// </summary>
        public int CalculatePercent(string S, int[] A7, int[] AIP)
        {
            string TempS = "";
            string TempS2 = "";
            int PercentPos = -1;
            int TempI = 0;

            int ValR = 0;

            PercentPos = S.IndexOf('%');
            // With '%' at index 2 or less the two digits are read from the start of the text.
            // Example: "50%RRRR7" has '%' at 2, so "50" is read from index 0.
            if (PercentPos > 2)
            {
                TempI = PercentPos - 2;
            }
            TempS = S.Substring(TempI, 2);
            try
            {
                // Fewer than five characters after '%' make Substring throw; the catch leaves ValR
                // at 0, so the whole result is 0.
                TempS2 = S.Substring(PercentPos + 1, 5);
                ValR = GetNow(TempS2, A7, AIP);
            }
            catch
            {
                TempS2 = "0";
            }

            try
            {
                TempI = int.Parse(TempS);
            }
            catch
            {
                TempI = 0;
            }

            // Example: 50 percent of RRRR7 = 80 gives 50 * 80 / 100 = 40, and 33 percent of 10
            // gives 3.
            return (TempI * ValR / 100);
        }

        /// <summary>
        /// Maps a text to a stored measurement by substring match, checking names in a fixed order
        /// and returning the first hit. Text that holds no known name is parsed as an integer,
        /// giving 0 when that fails.
        /// </summary>
        public int GetNow(string S, int[] A7, int[] AIP)
        {
            // RRSR7 runs RSRBepalen again but returns the value stored in MainForm, which
            // BuildProtocolListBox sets before any rule is evaluated.
            if (S.Contains("RRSR7"))
            {
                this.RSRBepalen(A7, AIP);
                return MainForm.RRSR7;
            }

            // PPPM7 is the only P-minimum name recognised; none of the TTTMn names are matched.
            if (S.Contains("PPPM7"))
            {
                return MainForm.PPPM7;
            }

            if (S.Contains("PPPP1"))
            {
                return MainForm.PPPP1;
            }
            if (S.Contains("PPPP2"))
            {
                return MainForm.PPPP2;
            }
            if (S.Contains("PPPP3"))
            {
                return MainForm.PPPP3;
            }
            if (S.Contains("PPPP4"))
            {
                return MainForm.PPPP4;
            }
            if (S.Contains("PPPP5"))
            {
                return MainForm.PPPP5;
            }
            if (S.Contains("PPPP6"))
            {
                return MainForm.PPPP6;
            }
            if (S.Contains("PPPP7"))
            {
                return MainForm.PPPP7;
            }
            if (S.Contains("PPPP8"))
            {
                return MainForm.PPPP8;
            }
            if (S.Contains("PPPP9"))
            {
                return MainForm.PPPP9;
            }
            if (S.Contains("PPP10"))
            {
                return MainForm.PPP10;
            }
            if (S.Contains("PPP11"))
            {
                return MainForm.PPP11;
            }
            if (S.Contains("PPP12"))
            {
                return MainForm.PPP12;
            }

            // Names are tested with Contains, so a text holding two names returns the one that
            // comes first in this list.
            if (S.Contains("QQQQ1"))
            {
                return MainForm.QQQQ1;
            }
            if (S.Contains("QQQQ2"))
            {
                return MainForm.QQQQ2;
            }
            if (S.Contains("QQQQ3"))
            {
                return MainForm.QQQQ3;
            }
            if (S.Contains("QQQQ4"))
            {
                return MainForm.QQQQ4;
            }
            if (S.Contains("QQQQ5"))
            {
                return MainForm.QQQQ5;
            }
            if (S.Contains("QQQQ6"))
            {
                return MainForm.QQQQ6;
            }
            if (S.Contains("QQQQ7"))
            {
                return MainForm.QQQQ7;
            }
            if (S.Contains("QQQQ8"))
            {
                return MainForm.QQQQ8;
            }
            if (S.Contains("QQQQ9"))
            {
                return MainForm.QQQQ9;
            }
            if (S.Contains("QQQ10"))
            {
                return MainForm.QQQ10;
            }
            if (S.Contains("QQQ11"))
            {
                return MainForm.QQQ11;
            }
            if (S.Contains("QQQ12"))
            {
                return MainForm.QQQ12;
            }

            if (S.Contains("QTQQ1"))
            {
                return MainForm.QTQQ1;
            }
            if (S.Contains("QTQQ2"))
            {
                return MainForm.QTQQ2;
            }
            if (S.Contains("QTQQ3"))
            {
                return MainForm.QTQQ3;
            }
            if (S.Contains("QTQQ4"))
            {
                return MainForm.QTQQ4;
            }
            if (S.Contains("QTQQ5"))
            {
                return MainForm.QTQQ5;
            }
            if (S.Contains("QTQQ6"))
            {
                return MainForm.QTQQ6;
            }
            if (S.Contains("QTQQ7"))
            {
                return MainForm.QTQQ7;
            }
            if (S.Contains("QTQQ8"))
            {
                return MainForm.QTQQ8;
            }
            if (S.Contains("QTQQ9"))
            {
                return MainForm.QTQQ9;
            }
            if (S.Contains("QTQ10"))
            {
                return MainForm.QTQ10;
            }
            if (S.Contains("QTQ11"))
            {
                return MainForm.QTQ11;
            }
            if (S.Contains("QTQ12"))
            {
                return MainForm.QTQ12;
            }

            if (S.Contains("RRRR1"))
            {
                return MainForm.RRRR1;
            }
            if (S.Contains("RRRR2"))
            {
                return MainForm.RRRR2;
            }
            if (S.Contains("RRRR3"))
            {
                return MainForm.RRRR3;
            }
            if (S.Contains("RRRR4"))
            {
                return MainForm.RRRR4;
            }
            if (S.Contains("RRRR5"))
            {
                return MainForm.RRRR5;
            }
            if (S.Contains("RRRR6"))
            {
                return MainForm.RRRR6;
            }
            if (S.Contains("RRRR7"))
            {
                return MainForm.RRRR7;
            }
            if (S.Contains("RRRR8"))
            {
                return MainForm.RRRR8;
            }
            if (S.Contains("RRRR9"))
            {
                return MainForm.RRRR9;
            }
            if (S.Contains("RRR10"))
            {
                return MainForm.RRR10;
            }
            if (S.Contains("RRR11"))
            {
                return MainForm.RRR11;
            }
            if (S.Contains("RRR12"))
            {
                return MainForm.RRR12;
            }

            if (S.Contains("SSSS1"))
            {
                return MainForm.SSSS1;
            }
            if (S.Contains("SSSS2"))
            {
                return MainForm.SSSS2;
            }
            if (S.Contains("SSSS3"))
            {
                return MainForm.SSSS3;
            }
            if (S.Contains("SSSS4"))
            {
                return MainForm.SSSS4;
            }
            if (S.Contains("SSSS5"))
            {
                return MainForm.SSSS5;
            }
            if (S.Contains("SSSS6"))
            {
                return MainForm.SSSS6;
            }
            if (S.Contains("SSSS7"))
            {
                return MainForm.SSSS7;
            }
            if (S.Contains("SSSS8"))
            {
                return MainForm.SSSS8;
            }
            if (S.Contains("SSSS9"))
            {
                return MainForm.SSSS9;
            }
            if (S.Contains("SSS10"))
            {
                return MainForm.SSS10;
            }
            if (S.Contains("SSS11"))
            {
                return MainForm.SSS11;
            }
            if (S.Contains("SSS12"))
            {
                return MainForm.SSS12;
            }
            // SSSTn holds the distance 3 ST value, the same computation that is also stored under
            // ST6nn.
            if (S.Contains("SSST1"))
            {
                return MainForm.SSST1;
            }
            if (S.Contains("SSST2"))
            {
                return MainForm.SSST2;
            }
            if (S.Contains("SSST3"))
            {
                return MainForm.SSST3;
            }
            if (S.Contains("SSST4"))
            {
                return MainForm.SSST4;
            }
            if (S.Contains("SSST5"))
            {
                return MainForm.SSST5;
            }
            if (S.Contains("SSST6"))
            {
                return MainForm.SSST6;
            }
            if (S.Contains("SSST7"))
            {
                return MainForm.SSST7;
            }
            if (S.Contains("SSST8"))
            {
                return MainForm.SSST8;
            }
            if (S.Contains("SSST9"))
            {
                return MainForm.SSST9;
            }
            if (S.Contains("SST10"))
            {
                return MainForm.SST10;
            }
            if (S.Contains("SST11"))
            {
                return MainForm.SST11;
            }
            if (S.Contains("SST12"))
            {
                return MainForm.SST12;
            }

            if (S.Contains("TTTT1"))
            {
                return MainForm.TTTT1;
            }
            if (S.Contains("TTTT2"))
            {
                return MainForm.TTTT2;
            }
            if (S.Contains("TTTT3"))
            {
                return MainForm.TTTT3;
            }
            if (S.Contains("TTTT4"))
            {
                return MainForm.TTTT4;
            }
            if (S.Contains("TTTT5"))
            {
                return MainForm.TTTT5;
            }
            if (S.Contains("TTTT6"))
            {
                return MainForm.TTTT6;
            }
            if (S.Contains("TTTT7"))
            {
                return MainForm.TTTT7;
            }
            if (S.Contains("TTTT8"))
            {
                return MainForm.TTTT8;
            }
            if (S.Contains("TTTT9"))
            {
                return MainForm.TTTT9;
            }
            if (S.Contains("TTT10"))
            {
                return MainForm.TTT10;
            }
            if (S.Contains("TTT11"))
            {
                return MainForm.TTT11;
            }
            if (S.Contains("TTT12"))
            {
                return MainForm.TTT12;
            }

            if (S.Contains("ST201"))
            {
                return MainForm.ST201;
            }
            if (S.Contains("ST202"))
            {
                return MainForm.ST202;
            }
            if (S.Contains("ST203"))
            {
                return MainForm.ST203;
            }
            if (S.Contains("ST204"))
            {
                return MainForm.ST204;
            }
            if (S.Contains("ST205"))
            {
                return MainForm.ST205;
            }
            if (S.Contains("ST206"))
            {
                return MainForm.ST206;
            }
            if (S.Contains("ST207"))
            {
                return MainForm.ST207;
            }
            if (S.Contains("ST208"))
            {
                return MainForm.ST208;
            }
            if (S.Contains("ST209"))
            {
                return MainForm.ST209;
            }
            if (S.Contains("ST210"))
            {
                return MainForm.ST210;
            }
            if (S.Contains("ST211"))
            {
                return MainForm.ST211;
            }
            if (S.Contains("ST212"))
            {
                return MainForm.ST212;
            }

            if (S.Contains("ST401"))
            {
                return MainForm.ST401;
            }
            if (S.Contains("ST402"))
            {
                return MainForm.ST402;
            }
            if (S.Contains("ST403"))
            {
                return MainForm.ST403;
            }
            if (S.Contains("ST404"))
            {
                return MainForm.ST404;
            }
            if (S.Contains("ST405"))
            {
                return MainForm.ST405;
            }
            if (S.Contains("ST406"))
            {
                return MainForm.ST406;
            }
            if (S.Contains("ST407"))
            {
                return MainForm.ST407;
            }
            if (S.Contains("ST408"))
            {
                return MainForm.ST408;
            }
            if (S.Contains("ST409"))
            {
                return MainForm.ST409;
            }
            if (S.Contains("ST410"))
            {
                return MainForm.ST410;
            }
            if (S.Contains("ST411"))
            {
                return MainForm.ST411;
            }
            if (S.Contains("ST412"))
            {
                return MainForm.ST412;
            }

            if (S.Contains("ST601"))
            {
                return MainForm.ST601;
            }
            if (S.Contains("ST602"))
            {
                return MainForm.ST602;
            }
            if (S.Contains("ST603"))
            {
                return MainForm.ST603;
            }
            if (S.Contains("ST604"))
            {
                return MainForm.ST604;
            }
            if (S.Contains("ST605"))
            {
                return MainForm.ST605;
            }
            if (S.Contains("ST606"))
            {
                return MainForm.ST606;
            }
            if (S.Contains("ST607"))
            {
                return MainForm.ST607;
            }
            if (S.Contains("ST608"))
            {
                return MainForm.ST608;
            }
            if (S.Contains("ST609"))
            {
                return MainForm.ST609;
            }
            if (S.Contains("ST610"))
            {
                return MainForm.ST610;
            }
            if (S.Contains("ST611"))
            {
                return MainForm.ST611;
            }
            if (S.Contains("ST612"))
            {
                return MainForm.ST612;
            }

            if (S.Contains("ST801"))
            {
                return MainForm.ST801;
            }
            if (S.Contains("ST802"))
            {
                return MainForm.ST802;
            }
            if (S.Contains("ST803"))
            {
                return MainForm.ST803;
            }
            if (S.Contains("ST804"))
            {
                return MainForm.ST804;
            }
            if (S.Contains("ST805"))
            {
                return MainForm.ST805;
            }
            if (S.Contains("ST806"))
            {
                return MainForm.ST806;
            }
            if (S.Contains("ST807"))
            {
                return MainForm.ST807;
            }
            if (S.Contains("ST808"))
            {
                return MainForm.ST808;
            }
            if (S.Contains("ST809"))
            {
                return MainForm.ST809;
            }
            if (S.Contains("ST810"))
            {
                return MainForm.ST810;
            }
            if (S.Contains("ST811"))
            {
                return MainForm.ST811;
            }
            if (S.Contains("ST812"))
            {
                return MainForm.ST812;
            }
            // For text that is neither a known name nor a number, TryParse leaves a at 0.
            int a = 0;
            Int32.TryParse(S, out a);
            return (a);
        }

        /// <summary>
        /// Removes blanks and collapses one kind of adjacent OR pair per call, replacing every
        /// occurrence of the first pattern found. Example: FALSEORTRUEORFALSE becomes TRUEORFALSE
        /// on one call and TRUE on the next.
        /// </summary>
        public string CleanupOR(string HoofdS)
        {
            string WorkingS;
            WorkingS = this.RemoveBlanc(HoofdS);
            if (WorkingS.Contains("FALSEORTRUE"))
            {
                return (WorkingS.Replace("FALSEORTRUE", "TRUE"));
            }
            if (WorkingS.Contains("TRUEORFALSE"))
            {
                return (WorkingS.Replace("TRUEORFALSE", "TRUE"));
            }
            if (WorkingS.Contains("FALSEORFALSE"))
            {
                return (WorkingS.Replace("FALSEORFALSE", "FALSE"));
            }
            if (WorkingS.Contains("TRUEORTRUE"))
            {
                return (WorkingS.Replace("TRUEORTRUE", "TRUE"));
            }
            return (WorkingS);
        }

        /// <summary>
        /// Same scheme as CleanupOR, for AND pairs; each call replaces every occurrence of the
        /// first matching pattern and returns at once.
        /// </summary>
        public string CleanupAND(string HoofdS)
        {
            string WorkingS;
            WorkingS = this.RemoveBlanc(HoofdS);
            if (WorkingS.Contains("FALSEANDFALSE"))
            {
                return WorkingS.Replace("FALSEANDFALSE", "FALSE");
            }
            if (WorkingS.Contains("TRUEANDTRUE"))
            {
                return WorkingS.Replace("TRUEANDTRUE", "TRUE");
            }
            if (WorkingS.Contains("FALSEANDTRUE"))
            {
                return WorkingS.Replace("FALSEANDTRUE", "FALSE");
            }
            if (WorkingS.Contains("TRUEANDFALSE"))
            {
                return WorkingS.Replace("TRUEANDFALSE", "FALSE");
            }
            return (WorkingS);
        }

        /// <summary>
        /// Upper-cases the text and deletes every space character; tabs and other whitespace stay.
        /// </summary>
        public string RemoveBlanc(string S)
        {
            string WorkingS;
            int Pos;

            //Cleanup
            WorkingS = S;
            // Upper-casing first means lower-case true, and or or in a rule are later handled like
            // the upper-case forms.
            WorkingS = WorkingS.ToUpper();
            while (WorkingS.Contains(" "))
            {
                Pos = WorkingS.IndexOf(' ');
                WorkingS = WorkingS.Remove(Pos, 1);
            }
            return (WorkingS);
        }

        /// <summary>
        /// Returns the start of the first three-character window at or after L that holds AND or
        /// OR, or 0 when none is found, which looks the same as a hit at index 0. Because OR is
        /// found anywhere inside a window, an OR at position p is reported as p - 1 when the window
        /// at p - 1 is scanned.
        /// </summary>
        public int PosNextOr(string S, int L)
        {
            int ind = L;
            string S1;
            int TheNext = 0;

            for (ind = L; ind < S.Length - 3; ind = ind + 1)
            {
                S1 = S.Substring(ind, 3);
                if (S1.Contains("AND"))
                {
                    TheNext = ind;
                    break;
                }
                if (S1.Contains("OR"))
                {
                    TheNext = ind;
                    break;
                }
            }
            return (TheNext);
        }

        /// <summary>
        /// Deletes up to twelve '(' and twelve ')' characters, the first of each kind per pass; any
        /// brackets beyond that stay in the text.
        /// </summary>
        public string GetZonderHaakjes(string S)
        {
            int a = -1;
            for (int i = 0; i < 12; i++)
            {
                a = S.IndexOf('(');
                if (a > -1)
                {
                    S = S.Remove(a, 1);
                }

                a = S.IndexOf(')');
                if (a > -1)
                {
                    S = S.Remove(a, 1);
                }

            }
            
            return (S);
        }

        /// <summary>
        /// Recomputes all measurements, then tests each of the 40 rules in MainForm.pth and lists
        /// the text of every rule whose numeric ranges and formula hold, in the language chosen by
        /// MainForm.TAAL. A trace of each rule goes to Reportprotocol.txt in the installation
        /// folder, and a few extra findings and fallback texts are added after the loop.
        /// </summary>
        public void BuildProtocolListBox(object sender, System.EventArgs e, System.Windows.Forms.ListBox listBox1, int[] A7, int[] AIP)
        {
            // ce holds the positions of the AND and OR separators and TheStates the clause texts
            // between them; with 101 slots a formula can hold at most 100 separators.
            int[] ce = new int[101];
            string[] TheStates = new string[101];

            listBox1.Items.Clear();
            // LocalProtocol must run first: the range checks read the MainForm values it sets, and
            // GetNow returns those same values for the formulas.
            LocalProtocol();

            // MainForm.Frequentie keeps the value LocalProtocol set, including its fallback of 72,
            // because the result of this call is not assigned.
            Functies.FrequentieBepalen(MyEcgFileIO.A1, MyEcgFileIO.A2, MyEcgFileIO.A7, MyEcgFileIO.A8, MyEcgFileIO.A9,
                    MyEcgFileIO.A10, MyEcgFileIO.A11, MyEcgFileIO.A12);

            int i;
            int j;
            int inc;
            int inc2;
            string TempS;
            int Pspacing = 0;
            int Pcnt = 0;
            int Pdev = 0;

            // Entries equal to 1 are skipped. Pspacing sums the spacing between consecutive used
            // points and divides by the count of used points, which is one more than the number of
            // spacings. For example points 0, 100, 210 give 210 / 3 = 70.
            for (i = 0; i < 29; i++)
            {
                if (MainForm.GRAPHPOINT[i] != 1)
                {
                    Pcnt++;
                    if (Pcnt > 1)
                    {
                        Pspacing = Pspacing + MainForm.GRAPHPOINT[i] - MainForm.GRAPHPOINT[i - 1];
                    }
                }
            }
            if (Pcnt == 0)
            {
                Pcnt = 1;
            }
            Pspacing = Pspacing / Pcnt;

            // The deviation pass reads indexes 1 to Pcnt, skips entries equal to 1, and averages
            // the absolute differences from the mean spacing. Example: points 0, 100 and 210 with
            // 1 at index 3 give (30 + 40) / 3 = 23, and ARSNS becomes 2300 / 70 = 32.
            for (j = 1; j < Pcnt + 1; j++)
            {
                if (MainForm.GRAPHPOINT[j] != 1)
                {
                    Pdev = Pdev + Math.Abs((Pspacing - (MainForm.GRAPHPOINT[j] - MainForm.GRAPHPOINT[j - 1])));
                }
            }

            Pdev = Pdev / Pcnt;
            // Pspacing is forced to at least 1 before it becomes a divisor.
            if (Pspacing == 0)
            {
                Pspacing = 1;
            }

            // The mean deviation is expressed as a percentage of the mean spacing. For example
            // Pdev 7 and Pspacing 70 give 10.
            MainForm.ARSNS = ((Pdev * 100) / Pspacing);
            // RRSR7 is stored before the rules run because GetNow returns this stored value for
            // that name. A7 and AIP here are the method's own parameters, not the arrays in
            // MyEcgFileIO.
            MainForm.RRSR7 = RSRBepalen(A7, AIP);
            
            
            // Any earlier report is deleted, and each call writes the file again in full.
            if (System.IO.File.Exists(MainForm.InstallationDir + "\\Reportprotocol.txt") == true)
            {
                System.IO.File.Delete(MainForm.InstallationDir + "\\Reportprotocol.txt");
            }

            StringBuilder TheList;
            TheList = new StringBuilder(6);
            // The writer is closed inside the try and disposed in finally, so an exception while a
            // rule is evaluated still releases the file; the list box then holds only the rules
            // added up to that point.
            System.IO.StreamWriter file = new System.IO.StreamWriter(MainForm.InstallationDir + "\\Reportprotocol.txt");
            try
            {
                file.WriteLine("Report Protocol");
                for (i = 0; i < 40; i++)
                {
                    // A rule's formula is its five text lines joined by single spaces, so five
                    // empty lines give four spaces, which trim to empty and count as TRUE.
                    TempS = MainForm.pth[i].Line0 + " " + MainForm.pth[i].Line1 +
                        " " + MainForm.pth[i].Line2 + " " + MainForm.pth[i].Line3 + " " +
                        MainForm.pth[i].Line4;
                    file.WriteLine(MainForm.pth[i].Dutch);
                    file.WriteLine("-----------------------------");
                    file.WriteLine("Number " + i.ToString());
                    file.WriteLine("Formula" + TempS);
                    if (TempS.Trim() == "")
                    {
                        TempS = "TRUE";
                        file.WriteLine("TRUE");
                    }
                    else
                    {
                        // ce and ARSB are reset for each rule so that positions and results from
                        // the previous rule cannot carry over.
                        for (int cl = 0; cl < 101; cl++)
                        {
                            ce[cl] = 0;
                        }
                        for (int wl = 0; wl < 50; wl++)
                        {
                            MainForm.ARSB[wl] = "";
                        }

                        inc = 0;
                        inc2 = 0;


                        // Bepalen posities en pakken substring
                        for (int h = 0; h < TempS.Length - 3; h++)
                        {
                            // Each three-character window is tested. AND is matched only when the
                            // window is exactly AND, its position is stored and h skips past it,
                            // and the clause before it is cut out starting 4 past the previous
                            // separator.
                            string Text1 = TempS.Substring(h, 3);
                            if (Text1.Contains("AND"))
                            {
                                inc2++;
                                ce[inc2] = h;
                                h = h + 2;

                                if (inc2 == 1)
                                {
                                    // For the first separator ce[0] is 0, so the first clause is
                                    // the text from the start up to that separator.
                                    TheStates[inc2 - 1] = TempS.Substring(0, ce[inc2] - ce[inc2 - 1]);
                                }
                                else
                                {
                                    TheStates[inc2 - 1] = TempS.Substring(ce[inc2 - 1] + 4, ce[inc2] - (ce[inc2 - 1] + 4));
                                }
                            }

                            // OR is matched anywhere in the window, so for an OR at position p the
                            // stored position is normally p - 1, the character before it, and
                            // adding 3 lands just after OR.
                            if (Text1.Contains("OR"))
                            {
                                inc2++;
                                ce[inc2] = h;
                                h = h + 1;

                                if (inc2 == 1)
                                {
                                    TheStates[inc2 - 1] = TempS.Substring(0, ce[inc2] - ce[inc2 - 1]);
                                }
                                else
                                {
                                    TheStates[inc2 - 1] = TempS.Substring(ce[inc2 - 1] + 3, ce[inc2] - (ce[inc2 - 1] + 3));
                                }
                            }
                        }

                        // The last clause runs from three past the final separator to the end of
                        // the formula.
                        if (inc2 > 0)
                        {
                            TheStates[inc2] = TempS.Substring(ce[inc2] + 3, TempS.Length - (ce[inc2] + 3));
                        }

                        // A formula with no AND or OR is treated as a single clause.
                        if (inc2 == 0)
                        {
                            TheStates[0] = TempS;
                            ce[0] = 0;
                            ce[1] = TempS.Length;
                        }


                        // Bepalen waarden states
                        inc = 0;
                        while (inc < (inc2 + 1))
                        {
                            // Each clause is reduced to "TRUE " or "FALSE" and kept in
                            // MainForm.ARSB under its clause index.
                            MainForm.ARSB[inc] = this.Uitvoeren(TheStates[inc], i, MyEcgFileIO.A7, MyEcgFileIO.AIP);
                            inc++;
                        }

                        // Invullen waarden TempS

                        inc = 0;
                        while (inc < (inc2 + 1))
                        {
                            if (inc == 0)
                            {
                                // The result replaces the clause text, and spaces are inserted for
                                // the difference when the clause was longer than five characters,
                                // so the formula keeps its length and the later positions in ce
                                // still point at the right places.
                                TempS = TempS.Remove(0, TheStates[inc].Length);
                                TempS = TempS.Insert(0, MainForm.ARSB[inc]);
                                for (int er = 0; er < TheStates[inc].Length - MainForm.ARSB[inc].Length; er++)
                                {
                                    TempS = TempS.Insert(0, " ");
                                }
                            }
                            else
                            {
                                // Later clauses are replaced starting three past their separator
                                // position, the same offset used when the final clause was cut
                                // out.
                                TempS = TempS.Remove(ce[inc] + 3, TheStates[inc].Length);
                                TempS = TempS.Insert(ce[inc] + 3, MainForm.ARSB[inc]);

                                for (int er = 0; er < TheStates[inc].Length - MainForm.ARSB[inc].Length; er++)
                                {
                                    TempS = TempS.Insert(ce[inc] + 3, " ");
                                }
                            }
                            inc++;
                        }


                        // Brackets become spaces, and RemoveBlanc then deletes them with every
                        // other space, leaving text such as TRUEANDFALSEORTRUE.
                        for (int TBracket = 0; TBracket < 2; TBracket++)
                        {
                            if (TempS.Contains("("))
                            {
                                TempS = TempS.Replace('(', ' ');
                            }
                            if (TempS.Contains(")"))
                            {
                                TempS = TempS.Replace(')', ' ');
                            }
                        }
                        TempS = this.RemoveBlanc(TempS);
                        file.WriteLine("Loop " + TempS);


                        // OR pairs are collapsed before AND pairs, eight passes each. Example:
                        // TRUEANDFALSEORTRUE becomes TRUEANDTRUE after the OR passes and TRUE
                        // after the AND passes.
                        for (int ig = 0; ig < 8; ig++)
                        {
                            TempS = this.CleanupOR(TempS);
                        }
                        file.WriteLine("Clean OR " + TempS);
                        for (int ig = 0; ig < 8; ig++)
                        {
                            TempS = this.CleanupAND(TempS);
                        }
                        file.WriteLine("Clean AND " + TempS);

                        for (int TBracket = 0; TBracket < 2; TBracket++)
                        {
                            if (TempS.Contains("("))
                            {
                                TempS = TempS.Replace('(', ' ');
                            }
                            if (TempS.Contains(")"))
                            {
                                TempS = TempS.Replace(')', ' ');

                            }
                        }

                    }
                    MainForm.TheFormuleVal = false;

                    // The formula counts as true when TRUE appears anywhere in the reduced text,
                    // so a remainder that was not fully reduced but holds TRUE also passes.
                    if (TempS.Contains("TRUE"))
                    {
                        MainForm.TheFormuleVal = true;
                    }

                    int PQ;
                    PQ = MainForm.PQtime;
                    // When the first two indexes differ by 1 or less, PQ is taken as 0 for the
                    // range check and the report.
                    if (Math.Abs((MyEcgFileIO.AIP[1] - MyEcgFileIO.AIP[0])) <= 1)
                    {
                        PQ = 0;
                    }
                    // A rule matches only when every value lies within its pair of bounds and the
                    // formula is true. Frequency, the first-to-second-index time, PQ, ARSNS and
                    // RRSR7 include their lower bound; only PQ and ARSNS include their upper
                    // bound; the axis, QRS, QT and QTc checks exclude both. RRSR7 has only the
                    // lower bound E20.
                    if (MainForm.Frequentie >= MainForm.pth[i].E1 &&
                        MainForm.Frequentie < MainForm.pth[i].E10 &&
                        MainForm.Paxis > MainForm.pth[i].E2 &&
                        MainForm.Paxis < MainForm.pth[i].E11 &&
                        MainForm.QRSaxis > MainForm.pth[i].E3 &&
                        MainForm.QRSaxis < MainForm.pth[i].E12 &&
                        MainForm.Taxis > MainForm.pth[i].E4 &&
                        MainForm.Taxis < MainForm.pth[i].E13 &&
                        (MyEcgFileIO.AIP[1] - MyEcgFileIO.AIP[0]) * 10 / 3 >= MainForm.pth[i].E5 &&
                        (MyEcgFileIO.AIP[1] - MyEcgFileIO.AIP[0]) * 10 / 3 < MainForm.pth[i].E14 &&
                        PQ >= MainForm.pth[i].E6 &&
                        PQ <= MainForm.pth[i].E15 &&
                        MainForm.QRStime > MainForm.pth[i].E7 &&
                        MainForm.QRStime < MainForm.pth[i].E16 &&
                        MainForm.QTtime > MainForm.pth[i].E8 &&
                        MainForm.QTtime < MainForm.pth[i].E17 &&
                        MainForm.QTcTime > MainForm.pth[i].E9 &&
                        ((int)MainForm.QTcTime) < MainForm.pth[i].E18 &&
                        MainForm.ARSNS >= MainForm.pth[i].E19 &&
                        MainForm.ARSNS <= MainForm.pth[i].E23 &&
                        MainForm.RRSR7 >= MainForm.pth[i].E20 &&
                        MainForm.TheFormuleVal == true)
                    {
                        // TAAL values 1 to 4 select the Dutch, German, English or French text; any
                        // other value adds nothing for a matched rule.
                        if (MainForm.TAAL == 1)
                        {
                            TheList.Append(MainForm.pth[i].Dutch);
                            TheList.AppendLine();
                            listBox1.Items.Add(MainForm.pth[i].Dutch);


                        }
                        if (MainForm.TAAL == 2)
                        {
                            TheList.Append(MainForm.pth[i].German);
                            TheList.AppendLine();
                            listBox1.Items.Add(MainForm.pth[i].German);
                        }
                        if (MainForm.TAAL == 3)
                        {
                            TheList.Append(MainForm.pth[i].English);
                            TheList.AppendLine();
                            listBox1.Items.Add(MainForm.pth[i].English);
                        }
                        if (MainForm.TAAL == 4)
                        {
                            TheList.Append(MainForm.pth[i].French);
                            TheList.AppendLine();
                            listBox1.Items.Add(MainForm.pth[i].French);
                        }
                        // Selecting the last item keeps the newest finding selected in the list
                        // box.
                        listBox1.SelectedIndex = listBox1.Items.Count - 1;
                    }
                    // These trace lines are written for every rule, matched or not, so each rule's
                    // values and bounds can be compared in the report.
                    file.WriteLine("Ref1-Ref0 " + (MyEcgFileIO.AIP[1] - MyEcgFileIO.AIP[0]).ToString());
                    file.WriteLine("Freq " + MainForm.Frequentie.ToString() + " > " +
                        MainForm.pth[i].E1.ToString() +
                        "  <  " + MainForm.pth[i].E10.ToString());

                    file.WriteLine("P  ° " + MainForm.Paxis.ToString() + " > " +
                        MainForm.pth[i].E2.ToString() +
                        "  <  " + MainForm.pth[i].E11.ToString());

                    file.WriteLine("QRS° " + MainForm.QRSaxis.ToString() + " > " +
                        MainForm.pth[i].E3.ToString() +
                        "  <  " + MainForm.pth[i].E12.ToString());

                    file.WriteLine("T  ° " + MainForm.Taxis.ToString() + " > " +
                        MainForm.pth[i].E4.ToString() +
                        "  <  " + MainForm.pth[i].E13.ToString());

                    file.WriteLine("PP   " + ((MyEcgFileIO.AIP[1] - MyEcgFileIO.AIP[0]) * 10 / 3).ToString() + ">=  " +
                        MainForm.pth[i].E5.ToString() +
                        "   " + MainForm.pth[i].E14.ToString());

                    file.WriteLine("PQ   " + PQ.ToString() + ">= " +
                        MainForm.pth[i].E6.ToString() +
                        "    " + MainForm.pth[i].E15.ToString());

                    file.WriteLine("QRS  " + MainForm.QRStime.ToString() + " > " +
                        MainForm.pth[i].E7.ToString() +
                        "  <  " + MainForm.pth[i].E16.ToString());

                    file.WriteLine("QT   " + MainForm.QTtime.ToString() + " > " +
                        MainForm.pth[i].E8.ToString() +
                        "  <  " + MainForm.pth[i].E17.ToString());

                    // The "###" format writes no digits at all for a value that rounds to 0.
                    file.WriteLine("QTc  " + MainForm.QTcTime.ToString("###") + " > " +
                        MainForm.pth[i].E9.ToString() +
                        "  <  " + MainForm.pth[i].E18.ToString());

                    file.WriteLine("ARSNS " + MainForm.ARSNS.ToString("###") + " > " +
                        MainForm.pth[i].E19.ToString() +
                        "  <  " + MainForm.pth[i].E23.ToString());

                    file.WriteLine("NEXT");
                    file.WriteLine(" ");

                } //for

                file.WriteLine("End------");
                file.Close();
            }
            finally
            {
                if (file != null)
                    file.Dispose();
            }

            // After the rule loop, findings that do not come from pth are added: R greater than S
            // in the seventh arrays, and texts keyed by words in MainForm.GlobalAttribuutString.
            if (MainForm.RRRR7 > MainForm.SSSS7)
            {
                listBox1.Items.Add("V1 : R>S");
                TheList.Append("V1 : R>S");
                TheList.AppendLine();
            }
            if (MainForm.GlobalAttribuutString.Contains("inferior"))
            {
                listBox1.Items.Add(this.MyLanguage.str1760);
                TheList.Append(MyLanguage.str1760);
                TheList.AppendLine();
            }
            if (MainForm.GlobalAttribuutString.Contains("anterior"))
            {
                listBox1.Items.Add(MyLanguage.str1765);
                TheList.Append(MyLanguage.str1765);
                TheList.AppendLine();
            }
            if (MainForm.GlobalAttribuutString.Contains("posterior"))
            {
                listBox1.Items.Add(MyLanguage.str1770);
                TheList.Append(MyLanguage.str1770);
                TheList.AppendLine();
            }
            if (MainForm.GlobalAttribuutString.Contains("LAHB"))
            {
                listBox1.Items.Add(MyLanguage.str1775);
                TheList.Append(MyLanguage.str1775);
                TheList.AppendLine();
            }
            if (MainForm.GlobalAttribuutString.Contains("LVH"))
            {
                listBox1.Items.Add(MyLanguage.str1780);
                TheList.Append(MyLanguage.str1780);
                TheList.AppendLine();
            }
            // Contains is a substring test, so an attribute string holding LAHB also passes this
            // LAH check and adds both texts.
            if (MainForm.GlobalAttribuutString.Contains("LAH"))
            {
                listBox1.Items.Add(MyLanguage.str1815);
                TheList.Append(MyLanguage.str1815);
                TheList.AppendLine();
            }
            if (MainForm.GlobalAttribuutString.Contains("RVH"))
            {
                listBox1.Items.Add(MyLanguage.str1785);
                TheList.Append(MyLanguage.str1785);
                TheList.AppendLine();
            }
            if (MainForm.GlobalAttribuutString.Contains("RAH"))
            {
                listBox1.Items.Add(MyLanguage.str1790);
                TheList.Append(MyLanguage.str1790);
                TheList.AppendLine();
            }

            if (MainForm.GlobalAttribuutString.Contains("RBBB"))
            {
                listBox1.Items.Add(MyLanguage.str1810);
                TheList.Append(MyLanguage.str1810);
                TheList.AppendLine();
            }
            // With fewer than two entries and a frequency above 120, exactly one of two texts is
            // added, chosen by whether the QRS time is at least 130.
            if (listBox1.Items.Count < 2)
            {
                if (MainForm.Frequentie > 120)
                {
                    if (MainForm.QRStime >= 130)
                    {
                        listBox1.Items.Add(MyLanguage.str1795);
                        TheList.Append(MyLanguage.str1795);
                        TheList.AppendLine();
                    }
                    if (MainForm.QRStime < 130)
                    {
                        listBox1.Items.Add(MyLanguage.str1800);
                        TheList.Append(MyLanguage.str1800);
                        TheList.AppendLine();
                    }
                }
            }
            // This check uses the AIP passed in by the caller, not MyEcgFileIO.AIP, and applies
            // only while the list is still empty.
            if (AIP[1] - AIP[0] < 10 && listBox1.Items.Count < 1)
            {
                listBox1.Items.Add(MyLanguage.str1860);
                TheList.Append(MyLanguage.str1860);
                TheList.AppendLine();
            }
            // When nothing has been listed at all, a default text is added, so the list never ends
            // up empty.
            if (listBox1.Items.Count < 1)
            {
                listBox1.Items.Add(MyLanguage.str1805);
                TheList.Append(MyLanguage.str1805);
                TheList.AppendLine();
            }
        }
   
    }
}
