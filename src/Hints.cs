/*
 * Turns per-lead Q, ST and T measurements held in static MainForm fields into a list of findings
 * for display and a matching table of marked positions. FillListboxes clears both list boxes and
 * then runs threshold tests in a fixed order: Q against a percentage of R, ST against a negative
 * and a positive limit, and T against percentages of R. Each test that fires adds a localized
 * label to listBox1 and the rule with its threshold to listBox2. It also writes the lead number,
 * two AIP positions and a Q flag into the shared MainForm arrays at the next free slot. The rows
 * of both boxes and the array slots stay in step, so row k of each box matches array index k. If
 * nothing fires, listBox1 gets a single fixed message, listBox2 stays empty and no array slot is
 * written.
 */
using System;
using System.Windows.Forms;
namespace Ecg
{
    /// <summary>
    /// Holds only the Language instance, so each FillListboxes call rebuilds every result from the
    /// values MainForm holds at that moment.
    /// </summary>
    internal class Hints
    {
        /// <summary>
        /// Source of the four label prefixes used below: str1713 for Q findings, str1714 for ST
        /// findings, str1715 for low T and str1716 for high T.
        /// </summary>
        private Language MyLanguage = new Language();

        /// <summary>
        /// Clear the list of results and fill the list with Findings and advice found
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        /// <param name="listBox1">list of findings per lead</param>
        /// <param name="listBox2">list of analysis result</param>
        /// <param name="AIP">Index positions of the Q/R/ST etc...</param>
        public void FillListboxes(object sender, EventArgs e, ListBox listBox1, ListBox listBox2, int[] AIP)
        {
            // Translate is called before any prefix is read, so every label built in this call
            // uses the texts MyLanguage holds after it.
            MyLanguage.Translate();
            // temp is set back to the bare Q prefix before each lead, so a lead name appended for
            // one lead never carries over into the next label.
            string temp = MyLanguage.str1713;
            // count is the next free slot in AfleidingGetal, XA, YA and ZA, and it rises by one
            // per finding. With all tests firing (11 Q, 24 ST and 24 T) it reaches 59, so those
            // arrays need at least 59 slots.
            int count = 0;
            // Both boxes are emptied first so that row numbers line up with array slots from zero.
            // Array slots at or above the final count keep whatever earlier calls wrote there.
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            if (MainForm.QQQQ1 * 100 > MainForm.RRRR1 * MainForm.Q_sens1)
            {
                temp = temp + " I";

                listBox1.Items.Add(temp);
                // Lead numbers stored in AfleidingGetal are I=1, II=2, III=3, AVR=4, AVL=5, AVF=6,
                // and V1 to V6 = 7 to 12.
                MainForm.AfleidingGetal[count] = 1;
                // Q findings store AIP[2] and AIP[3]. ST findings use AIP[3] and AIP[4], and T
                // findings use AIP[4] and AIP[5], so AIP must hold at least six entries.
                MainForm.XA[count] = AIP[2];
                MainForm.YA[count] = AIP[3];
                // ZA is 1 only for Q findings. Every ST and T finding stores 0.
                MainForm.ZA[count] = 1;
                count++;
                // Shows the rule that fired with the configured percentage; with Q_sens1=25 the
                // row reads "Q I > 25 % R".
                listBox2.Items.Add("Q I > " + MainForm.Q_sens1.ToString() + " % R");
            }

            temp = MyLanguage.str1713;
            if (MainForm.QQQQ2 * 100 > MainForm.RRRR2 * MainForm.Q_sens2)
            {
                temp = temp + " II";

                listBox1.Items.Add(temp);
                MainForm.AfleidingGetal[count] = 2;
                MainForm.XA[count] = AIP[2];
                MainForm.YA[count] = AIP[3];
                MainForm.ZA[count] = 1;
                count++;
                listBox2.Items.Add("Q II > " + MainForm.Q_sens2.ToString() + " % R");
            }

            temp = MyLanguage.str1713;
            // Lead III uses lead number 3 and the same AIP[2]/AIP[3] pair as every other Q
            // finding.
            if (MainForm.QQQQ3 * 100 > MainForm.RRRR3 * MainForm.Q_sens3)
            {
                temp = temp + " III";

                listBox1.Items.Add(temp);
                MainForm.AfleidingGetal[count] = 3;
                MainForm.XA[count] = AIP[2];
                MainForm.YA[count] = AIP[3];
                MainForm.ZA[count] = 1;
                count++;
                listBox2.Items.Add("Q III > " + MainForm.Q_sens3.ToString() + " % R");
            }

            temp = MyLanguage.str1713;
            // There is no Q test for AVR (lead 4), so the Q section goes from III straight to AVL
            // and can add at most 11 findings.
            if (MainForm.QQQQ5 * 100 > MainForm.RRRR5 * MainForm.Q_sens5)
            {
                temp = temp + " AVL";

                listBox1.Items.Add(temp);
                MainForm.AfleidingGetal[count] = 5;
                MainForm.XA[count] = AIP[2];
                MainForm.YA[count] = AIP[3];
                MainForm.ZA[count] = 1;
                count++;
                listBox2.Items.Add("Q AVL > " + MainForm.Q_sens5.ToString() + " % R");
            }

            temp = MyLanguage.str1713;
            // AVF is lead 6. Its row is added only when QQQQ6*100 exceeds RRRR6*Q_sens6.
            if (MainForm.QQQQ6 * 100 > MainForm.RRRR6 * MainForm.Q_sens6)
            {
                temp = temp + " AVF";

                listBox1.Items.Add(temp);
                MainForm.AfleidingGetal[count] = 6;
                MainForm.XA[count] = AIP[2];
                MainForm.YA[count] = AIP[3];
                MainForm.ZA[count] = 1;
                count++;
                listBox2.Items.Add("Q AVF > " + MainForm.Q_sens6.ToString() + " % R");
            }

            temp = MyLanguage.str1713;
            // The precordial Q tests start here with V1 stored as lead 7.
            if (MainForm.QQQQ7 * 100 > MainForm.RRRR7 * MainForm.Q_sens7)
            {
                temp = temp + " V1";

                listBox1.Items.Add(temp);
                MainForm.AfleidingGetal[count] = 7;
                MainForm.XA[count] = AIP[2];
                MainForm.YA[count] = AIP[3];
                MainForm.ZA[count] = 1;
                count++;
                listBox2.Items.Add("Q V1 > " + MainForm.Q_sens7.ToString() + " % R");
            }

            temp = MyLanguage.str1713;
            if (MainForm.QQQQ8 * 100 > MainForm.RRRR8 * MainForm.Q_sens8)
            {
                temp = temp + " V2";

                listBox1.Items.Add(temp);
                MainForm.AfleidingGetal[count] = 8;
                MainForm.XA[count] = AIP[2];
                MainForm.YA[count] = AIP[3];
                MainForm.ZA[count] = 1;
                count++;
                listBox2.Items.Add("Q V2 > " + MainForm.Q_sens8.ToString() + " % R");
            }

            temp = MyLanguage.str1713;
            if (MainForm.QQQQ9 * 100 > MainForm.RRRR9 * MainForm.Q_sens9)
            {
                temp = temp + " V3";

                listBox1.Items.Add(temp);
                MainForm.AfleidingGetal[count] = 9;
                MainForm.XA[count] = AIP[2];
                MainForm.YA[count] = AIP[3];
                MainForm.ZA[count] = 1;
                count++;
                listBox2.Items.Add("Q V3 > " + MainForm.Q_sens9.ToString() + " % R");
            }

            temp = MyLanguage.str1713;
            // From V4 on, the field names shorten to QQQ10 and RRR10. Later sections use SST10 to
            // SST12, TTT10 to TTT12 and SSS10 to SSS11 in the same roles as the longer names for
            // leads 1 to 9.
            if (MainForm.QQQ10 * 100 > MainForm.RRR10 * MainForm.Q_sens10)
            {
                temp = temp + " V4";

                listBox1.Items.Add(temp);
                MainForm.AfleidingGetal[count] = 10;
                MainForm.XA[count] = AIP[2];
                MainForm.YA[count] = AIP[3];
                MainForm.ZA[count] = 1;
                count++;
                listBox2.Items.Add("Q V4 > " + MainForm.Q_sens10.ToString() + " % R");
            }

            temp = MyLanguage.str1713;
            if (MainForm.QQQ11 * 100 > MainForm.RRR11 * MainForm.Q_sens11)
            {
                temp = temp + " V5";

                listBox1.Items.Add(temp);
                MainForm.AfleidingGetal[count] = 11;
                MainForm.XA[count] = AIP[2];
                MainForm.YA[count] = AIP[3];
                MainForm.ZA[count] = 1;
                count++;
                listBox2.Items.Add("Q V5 > " + MainForm.Q_sens11.ToString() + " % R");
            }

            temp = MyLanguage.str1713;
            // V6 is the last Q test. After it, count holds the number of Q findings, between 0 and
            // 11.
            if (MainForm.QQQ12 * 100 > MainForm.RRR12 * MainForm.Q_sens12)
            {
                temp = temp + " V6";

                listBox1.Items.Add(temp);
                MainForm.AfleidingGetal[count] = 12;
                MainForm.XA[count] = AIP[2];
                MainForm.YA[count] = AIP[3];
                MainForm.ZA[count] = 1;
                count++;
                listBox2.Items.Add("Q V6 > " + MainForm.Q_sens12.ToString() + " % R");
            }
            // The ST section uses str1714 as the prefix. Each lead has two separate tests, a
            // negative one and a positive one, so each lead can add up to two findings.
            temp = MyLanguage.str1714;
            // The negative limit is negated before comparing, so it is compared as a magnitude
            // below zero. For example, ST_neg1=10 and SSST1=-15 give -15 < -10, which adds a
            // finding.
            if (MainForm.SSST1 < -MainForm.ST_neg1)
            {
                temp = temp + " I neg";

                MainForm.AfleidingGetal[count] = 1;
                // ST findings store the AIP[3]/AIP[4] pair, which starts where the Q pair ends.
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                // The limit is divided by 10 for the millimetre text, so ST_neg1=10 is printed as
                // 1 mm.
                listBox2.Items.Add(" I : ST < " + (MainForm.ST_neg1 / 10).ToString() + " mm");
            }
            // temp is not reset between the negative and positive tests of a lead. Both can fire
            // together only when ST_pos1 is below -ST_neg1, and the second label then holds both
            // suffixes.
            if (MainForm.SSST1 > MainForm.ST_pos1)
            {
                temp = temp + " I pos";

                MainForm.AfleidingGetal[count] = 1;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add(" I : ST > " + (MainForm.ST_pos1 / 10).ToString() + " mm");
            }

            temp = MyLanguage.str1714;
            // Lead II follows the same two-test pattern, writing lead number 2 for either finding.
            if (MainForm.SSST2 < -MainForm.ST_neg2)
            {
                temp = temp + " II neg";

                MainForm.AfleidingGetal[count] = 2;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add(" II: ST < " + (MainForm.ST_neg2 / 10).ToString() + " mm");
            }
            if (MainForm.SSST2 > MainForm.ST_pos2)
            {
                temp = temp + " II pos";

                MainForm.AfleidingGetal[count] = 2;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add(" II: ST > " + (MainForm.ST_pos2 / 10).ToString() + " mm");
            }

            // For III the lead name goes into the prefix once, with a trailing space, and each
            // test adds only " neg" or " pos". This gives a double space before the suffix.
            temp = MyLanguage.str1714 + " III ";
            if (MainForm.SSST3 < -MainForm.ST_neg3)
            {
                temp = temp + " neg";

                MainForm.AfleidingGetal[count] = 3;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("III: ST < " + (MainForm.ST_neg3 / 10).ToString() + " mm");
            }
            if (MainForm.SSST3 > MainForm.ST_pos3)
            {
                temp = temp + " pos";

                MainForm.AfleidingGetal[count] = 3;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("III: ST > " + (MainForm.ST_pos3 / 10).ToString() + " mm");
            }

            temp = MyLanguage.str1714;
            // AVR (lead 4) has ST tests even though the Q section has no AVR test. This makes 12
            // leads, or 24 possible findings, in this section.
            if (MainForm.SSST4 < -MainForm.ST_neg4)
            {
                temp = temp + " AVR neg";

                MainForm.AfleidingGetal[count] = 4;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add(" AVR: ST < " + (MainForm.ST_neg4 / 10).ToString() + " mm");
            }
            if (MainForm.SSST4 > MainForm.ST_pos4)
            {
                temp = temp + " AVR pos";

                MainForm.AfleidingGetal[count] = 4;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add(" AVR: ST > " + (MainForm.ST_pos4 / 10).ToString() + " mm");
            }

            temp = MyLanguage.str1714;
            // AVL ST findings are stored as lead 5, the same number AVL used in the Q section.
            if (MainForm.SSST5 < -MainForm.ST_neg5)
            {
                temp = temp + " AVL neg";

                MainForm.AfleidingGetal[count] = 5;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("AVL: ST < " + (MainForm.ST_neg5 / 10).ToString() + " mm");
            }
            if (MainForm.SSST5 > MainForm.ST_pos5)
            {
                temp = temp + " AVL pos";

                MainForm.AfleidingGetal[count] = 5;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("AVL: ST > " + (MainForm.ST_pos5 / 10).ToString() + " mm");
            }

            temp = MyLanguage.str1714;
            if (MainForm.SSST6 < -MainForm.ST_neg6)
            {
                temp = temp + " AVF neg";

                MainForm.AfleidingGetal[count] = 6;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("AVF: ST < " + (MainForm.ST_neg6 / 10).ToString() + " mm");
            }
            // This AVF row reads "AVF : ST >" with a space before the colon, while the negative
            // row above reads "AVF: ST <".
            if (MainForm.SSST6 > MainForm.ST_pos6)
            {
                temp = temp + " AVF pos";

                MainForm.AfleidingGetal[count] = 6;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("AVF : ST > " + (MainForm.ST_pos6 / 10).ToString() + " mm");
            }

            temp = MyLanguage.str1714;
            // V1 ST tests begin the precordial leads with lead number 7.
            if (MainForm.SSST7 < -MainForm.ST_neg7)
            {
                temp = temp + " V1 neg";

                MainForm.AfleidingGetal[count] = 7;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("V1: ST < " + (MainForm.ST_neg7 / 10).ToString() + " mm");
            }
            if (MainForm.SSST7 > MainForm.ST_pos7)
            {
                temp = temp + " V1 pos";

                MainForm.AfleidingGetal[count] = 7;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("V1: ST > " + (MainForm.ST_pos7 / 10).ToString() + " mm");
            }

            temp = MyLanguage.str1714;
            if (MainForm.SSST8 < -MainForm.ST_neg8)
            {
                temp = temp + " V2 neg";

                MainForm.AfleidingGetal[count] = 8;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("V2: ST < " + (MainForm.ST_neg8 / 10).ToString() + " mm");
            }
            if (MainForm.SSST8 > MainForm.ST_pos8)
            {
                temp = temp + " V2 pos";

                MainForm.AfleidingGetal[count] = 8;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("V2: ST > " + (MainForm.ST_pos8 / 10).ToString() + " mm");
            }

            temp = MyLanguage.str1714;
            if (MainForm.SSST9 < -MainForm.ST_neg9)
            {
                temp = temp + " V3 neg";

                MainForm.AfleidingGetal[count] = 9;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("V3: ST < " + (MainForm.ST_neg9 / 10).ToString() + " mm");
            }
            if (MainForm.SSST9 > MainForm.ST_pos9)
            {
                temp = temp + " V3 pos";

                MainForm.AfleidingGetal[count] = 9;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("V3: ST > " + (MainForm.ST_pos9 / 10).ToString() + " mm");
            }

            temp = MyLanguage.str1714;
            // SST10 holds the V4 ST value, with ST_neg10 and ST_pos10 as its limits.
            if (MainForm.SST10 < -MainForm.ST_neg10)
            {
                temp = temp + " V4 neg";

                MainForm.AfleidingGetal[count] = 10;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("V4: ST < " + (MainForm.ST_neg10 / 10).ToString() + " mm");
            }
            if (MainForm.SST10 > MainForm.ST_pos10)
            {
                temp = temp + " V4 pos";

                MainForm.AfleidingGetal[count] = 10;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("V4: ST > " + (MainForm.ST_pos10 / 10).ToString() + " mm");
            }

            temp = MyLanguage.str1714;
            if (MainForm.SST11 < -MainForm.ST_neg11)
            {
                temp = temp + " V5 neg";

                MainForm.AfleidingGetal[count] = 11;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("V5: ST < " + (MainForm.ST_neg11 / 10).ToString() + " mm");
            }
            if (MainForm.SST11 > MainForm.ST_pos11)
            {
                temp = temp + " V5 pos";

                MainForm.AfleidingGetal[count] = 11;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("V5: ST > " + (MainForm.ST_pos11 / 10).ToString() + " mm");
            }

            temp = MyLanguage.str1714;

            // V6 is the last ST test. Any label for it is built from a freshly reset prefix.
            if (MainForm.SST12 < -MainForm.ST_neg12)
            {
                temp = temp + " V6 neg";

                MainForm.AfleidingGetal[count] = 12;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("V6: ST < " + (MainForm.ST_neg12 / 10).ToString() + " mm");
            }
            if (MainForm.SST12 > MainForm.ST_pos12)
            {
                temp = temp + " V6 pos";

                MainForm.AfleidingGetal[count] = 12;
                MainForm.XA[count] = AIP[3];
                MainForm.YA[count] = AIP[4];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(temp);
                listBox2.Items.Add("V6: ST > " + (MainForm.ST_pos12 / 10).ToString() + " mm");
            }

            //////////// T

            string tLow = MyLanguage.str1715;
            // The T section keeps two prefixes, tLow from str1715 and tHigh from str1716. Both are
            // reset before each lead so suffixes do not pile up.
            string tHigh = MyLanguage.str1716;
            // The low-T test requires T below T_neg1 percent of R, and only when R exceeds S. The
            // percentage is applied by dividing the product by 100. For example, RRRR1=20, SSSS1=5
            // and T_neg1=-10 give a limit of -10*20/100 = -2, so TTTT1=-5 is reported.
            if ((MainForm.TTTT1 < (MainForm.T_neg1 * MainForm.RRRR1) / 100) && (MainForm.RRRR1 > MainForm.SSSS1))
            {
                tLow += " I ";

                MainForm.AfleidingGetal[count] = 1;
                // T findings store the last AIP pair, AIP[4] and AIP[5].
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tLow);
                // The percentage is printed as configured; with T_neg1=-10 the row reads "I: T <
                // -10 %R".
                listBox2.Items.Add("I: T < " + MainForm.T_neg1.ToString() + " %R");
            }
            // The high-T test keeps the same R > S condition. With RRRR1=20 and T_pos1=50 the
            // limit is 10, so TTTT1=12 is reported.
            if ((MainForm.TTTT1 > (MainForm.T_pos1 * MainForm.RRRR1) / 100) && (MainForm.RRRR1 > MainForm.SSSS1))
            {
                tHigh = tHigh + " I ";

                MainForm.AfleidingGetal[count] = 1;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tHigh);
                listBox2.Items.Add("I: T > " + MainForm.T_pos1.ToString() + " %R");
            }

            tLow = MyLanguage.str1715;
            tHigh = MyLanguage.str1716;
            // For lead II, the tLow suffix has no trailing space, unlike the " I " suffix used for
            // lead I.
            if ((MainForm.TTTT2 < (MainForm.T_neg2 * MainForm.RRRR2) / 100) && (MainForm.RRRR2 > MainForm.SSSS2))
            {
                tLow += " II";

                MainForm.AfleidingGetal[count] = 2;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tLow);
                listBox2.Items.Add("II: T < " + MainForm.T_neg2.ToString() + " %R");
            }
            if ((MainForm.TTTT2 > (MainForm.T_pos2 * MainForm.RRRR2) / 100) && (MainForm.RRRR2 > MainForm.SSSS2))
            {
                tHigh = tHigh + " II";

                MainForm.AfleidingGetal[count] = 2;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tHigh);
                listBox2.Items.Add("II: T > " + MainForm.T_pos2.ToString() + " %R");
            }
            tLow = MyLanguage.str1715;
            tHigh = MyLanguage.str1716;
            // Lead III applies both T tests only while RRRR3 exceeds SSSS3. If S is larger, no T
            // finding is added for III whatever its T value.
            if ((MainForm.TTTT3 < (MainForm.T_neg3 * MainForm.RRRR3) / 100) && (MainForm.RRRR3 > MainForm.SSSS3))
            {
                tLow += " III";

                MainForm.AfleidingGetal[count] = 3;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tLow);
                listBox2.Items.Add("III: T < " + MainForm.T_neg3.ToString() + " %R");
            }
            if ((MainForm.TTTT3 > (MainForm.T_pos3 * MainForm.RRRR3) / 100) && (MainForm.RRRR3 > MainForm.SSSS3))
            {
                tHigh = tHigh + " III";

                MainForm.AfleidingGetal[count] = 3;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tHigh);
                listBox2.Items.Add("III: T > " + MainForm.T_pos3.ToString() + " %R");
            }

            tLow = MyLanguage.str1715;
            tHigh = MyLanguage.str1716;
            // AVR gets T tests like the other limb leads and stores lead number 4.
            if ((MainForm.TTTT4 < (MainForm.T_neg4 * MainForm.RRRR4) / 100) && (MainForm.RRRR4 > MainForm.SSSS4))
            {
                tLow += " AVR";

                MainForm.AfleidingGetal[count] = 4;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tLow);
                listBox2.Items.Add("AVR: T < " + MainForm.T_neg4.ToString() + " %R");
            }
            if ((MainForm.TTTT4 > (MainForm.T_pos4 * MainForm.RRRR4) / 100) && (MainForm.RRRR4 > MainForm.SSSS4))
            {
                tHigh = tHigh + " AVR";

                MainForm.AfleidingGetal[count] = 4;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tHigh);
                listBox2.Items.Add("AVR: T > " + MainForm.T_pos4.ToString() + " %R");
            }

            tLow = MyLanguage.str1715;
            tHigh = MyLanguage.str1716;
            if ((MainForm.TTTT5 < (MainForm.T_neg5 * MainForm.RRRR5) / 100) && (MainForm.RRRR5 > MainForm.SSSS5))
            {
                tLow += " AVL";

                MainForm.AfleidingGetal[count] = 5;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tLow);
                listBox2.Items.Add("AVL: T < " + MainForm.T_neg5.ToString() + " %R");
            }
            if ((MainForm.TTTT5 > (MainForm.T_pos5 * MainForm.RRRR5) / 100) && (MainForm.RRRR5 > MainForm.SSSS5))
            {
                tHigh = tHigh + " AVL";

                MainForm.AfleidingGetal[count] = 5;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tHigh);
                listBox2.Items.Add("AVL: T > " + MainForm.T_pos5.ToString() + " %R");
            }

            tLow = MyLanguage.str1715;
            tHigh = MyLanguage.str1716;
            // AVF stores lead 6 and uses T_neg6 and T_pos6 as its percentages of RRRR6.
            if ((MainForm.TTTT6 < (MainForm.T_neg6 * MainForm.RRRR6) / 100) && (MainForm.RRRR6 > MainForm.SSSS6))
            {
                tLow += " AVF";

                MainForm.AfleidingGetal[count] = 6;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tLow);
                listBox2.Items.Add("AVF: T < " + MainForm.T_neg6.ToString() + " %R");
            }
            if ((MainForm.TTTT6 > (MainForm.T_pos6 * MainForm.RRRR6) / 100) && (MainForm.RRRR6 > MainForm.SSSS6))
            {
                tHigh = tHigh + " AVF";

                MainForm.AfleidingGetal[count] = 6;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tHigh);
                listBox2.Items.Add("AVF: T > " + MainForm.T_pos6.ToString() + " %R");
            }

            tLow = MyLanguage.str1715;
            tHigh = MyLanguage.str1716;
            // V1 is the first precordial T test and still requires RRRR7 to exceed SSSS7.
            if ((MainForm.TTTT7 < (MainForm.T_neg7 * MainForm.RRRR7) / 100) && (MainForm.RRRR7 > MainForm.SSSS7))
            {
                tLow += " V1";

                MainForm.AfleidingGetal[count] = 7;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tLow);
                listBox2.Items.Add("V1: T < " + MainForm.T_neg7.ToString() + " %R");
            }
            if ((MainForm.TTTT7 > (MainForm.T_pos7 * MainForm.RRRR7) / 100) && (MainForm.RRRR7 > MainForm.SSSS7))
            {
                tHigh = tHigh + " V1";

                MainForm.AfleidingGetal[count] = 7;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tHigh);
                listBox2.Items.Add("V1: T > " + MainForm.T_pos7.ToString() + " %R");
            }

            tLow = MyLanguage.str1715;
            tHigh = MyLanguage.str1716;
            if ((MainForm.TTTT8 < (MainForm.T_neg8 * MainForm.RRRR8) / 100) && (MainForm.RRRR8 > MainForm.SSSS8))
            {
                tLow += " V2";

                MainForm.AfleidingGetal[count] = 8;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tLow);
                listBox2.Items.Add("V2: T < " + MainForm.T_neg8.ToString() + " %R");
            }
            if ((MainForm.TTTT8 > (MainForm.T_pos8 * MainForm.RRRR8) / 100) && (MainForm.RRRR8 > MainForm.SSSS8))
            {
                tHigh = tHigh + " V2";

                MainForm.AfleidingGetal[count] = 8;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tHigh);
                listBox2.Items.Add("V2: T > " + MainForm.T_pos8.ToString() + " %R");
            }

            tLow = MyLanguage.str1715;
            tHigh = MyLanguage.str1716;
            // V3 is the last lead where both T tests carry the R > S condition.
            if ((MainForm.TTTT9 < (MainForm.T_neg9 * MainForm.RRRR9) / 100) && (MainForm.RRRR9 > MainForm.SSSS9))
            {
                tLow += " V3";

                MainForm.AfleidingGetal[count] = 9;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tLow);
                listBox2.Items.Add("V3: T < " + MainForm.T_neg9.ToString() + " %R");
            }
            if ((MainForm.TTTT9 > (MainForm.T_pos9 * MainForm.RRRR9) / 100) && (MainForm.RRRR9 > MainForm.SSSS9))
            {
                tHigh = tHigh + " V3";

                MainForm.AfleidingGetal[count] = 9;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tHigh);
                listBox2.Items.Add("V3: T > " + MainForm.T_pos9.ToString() + " %R");
            }

            tLow = MyLanguage.str1715;
            tHigh = MyLanguage.str1716;
            // For V4 the low-T test has no R > S condition, so it depends only on TTT10, T_neg10
            // and RRR10. The high-T test below still checks RRR10 against SSS10.
            if (MainForm.TTT10 < (MainForm.T_neg10 * MainForm.RRR10) / 100)
            {
                tLow += " V4";

                MainForm.AfleidingGetal[count] = 10;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tLow);
                listBox2.Items.Add("V4: T < " + MainForm.T_neg10.ToString() + " %R");
            }
            // This V4 high-T row still needs RRR10 above SSS10, so a V4 with a large S can report
            // low T but not high T.
            if ((MainForm.TTT10 > (MainForm.T_pos10 * MainForm.RRR10) / 100) && (MainForm.RRR10 > MainForm.SSS10))
            {
                tHigh = tHigh + " V4";

                MainForm.AfleidingGetal[count] = 10;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tHigh);
                listBox2.Items.Add("V4: T > " + MainForm.T_pos10.ToString() + " %R");
            }

            tLow = MyLanguage.str1715;
            tHigh = MyLanguage.str1716;
            // V5 follows the V4 pattern: the low-T test ignores S, while the high-T test requires
            // RRR11 to exceed SSS11.
            if (MainForm.TTT11 < (MainForm.T_neg11 * MainForm.RRR11) / 100)
            {
                tLow += " V5";

                MainForm.AfleidingGetal[count] = 11;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tLow);
                listBox2.Items.Add("V5: T < " + MainForm.T_neg11.ToString() + " %R");
            }
            if ((MainForm.TTT11 > (MainForm.T_pos11 * MainForm.RRR11) / 100) && (MainForm.RRR11 > MainForm.SSS11))
            {
                tHigh = tHigh + " V5";

                MainForm.AfleidingGetal[count] = 11;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tHigh);
                listBox2.Items.Add("V5: T > " + MainForm.T_pos11.ToString() + " %R");
            }

            tLow = MyLanguage.str1715;
            tHigh = MyLanguage.str1716;
            // For V6 neither T test compares R with S. With RRR12 equal to 0 both limits become 0,
            // so any negative TTT12 gives low T and any positive one gives high T.
            if (MainForm.TTT12 < (MainForm.T_neg12 * MainForm.RRR12) / 100)
            {
                tLow += " V6";

                MainForm.AfleidingGetal[count] = 12;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tLow);
                listBox2.Items.Add("V6: T < " + MainForm.T_neg12.ToString() + " %R");
            }
            // This is the last test in the method. After it, count holds the total number of
            // findings written to the shared arrays.
            if (MainForm.TTT12 > (MainForm.T_pos12 * MainForm.RRR12) / 100)
            {
                tHigh = tHigh + " V6";

                MainForm.AfleidingGetal[count] = 12;
                MainForm.XA[count] = AIP[4];
                MainForm.YA[count] = AIP[5];
                MainForm.ZA[count] = 0;
                count++;
                listBox1.Items.Add(tHigh);
                listBox2.Items.Add("V6: T > " + MainForm.T_pos12.ToString() + " %R");
            }

            // The test uses the row count of listBox1, which is 0 exactly when no test fired. In
            // that case count is also 0.
            if (listBox1.Items.Count < 1)
            {
                // This text is a fixed English literal, not a MyLanguage text like the finding
                // labels. It adds no entry to the MainForm arrays and nothing to listBox2.
                listBox1.Items.Add("No abnormal Q,ST or T detected");
            }
        }
    }
}
