/*
 * Shows an ECG recording as three vector loops, one panel each for the frontal, horizontal and
 * sagittal planes, with one lead signal plotted against another. The constructor loads the
 * recording through EcgFileIO, translates the texts and splits the form into three equal panels.
 * DrawVectors is the single redraw path, run on Load, on Shown, on every panel Paint and after
 * each control change. It clears the panels, draws the axes, then hands each panel to
 * DrawVectorPart for one wave or to DrawAllVectors for all three. The wave gains, the projection
 * spacing and the source-trace switch are static, so they keep their values between openings of
 * the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Ecg
{
    public class VectoForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button QuitButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolTip toolTip1;

        private System.Windows.Forms.GroupBox groupBoxOrigin;
        private System.Windows.Forms.RadioButton radioButtonT;
        private System.Windows.Forms.RadioButton radioButtonQRS;
        private System.Windows.Forms.RadioButton radioButtonP;
        private System.Windows.Forms.Button buttonPlusP;
        private System.Windows.Forms.Button buttonMinP;

        private System.Windows.Forms.CheckBox checkBoxSource;

        private System.Windows.Forms.RadioButton radioButtonPQRST;

        public static int Versterking = 3;
        /// <summary>
        /// Sample step for the dashed projection lines: only samples whose index is a multiple of
        /// it get one, so it must be non-zero. With 3, samples 0, 3, 6 and so on are joined to the
        /// loop.
        /// </summary>
        public static int Distance = 3;

        /// <summary>
        /// Pixels per unit of sample difference for each wave. QRS is also divided by 4 when drawn,
        /// so its default of 3 scales by 0.75. The minus button keeps each gain at 1 or more.
        /// </summary>
        public static float GainP = 6;
        public static float GainQRS = 3;
        public static float GainT = 6;

        /// <summary>
        /// 1 draws the two source traces and projection lines around a single-wave loop; 0 draws
        /// only the loop. Selecting P+QRS+T forces it to 0.
        /// </summary>
        public static int ShowOrigin = 1;

        /// <summary>
        /// Holds the sample arrays A1, A6, A7 and A8, read here at indices 0 to 2999, and the AIP
        /// boundary pairs: 0/1 for P, 2/3 for QRS, 4/5 for T. They are filled once, in the
        /// constructor.
        /// </summary>
        private EcgFileIO MyEcgFileIO = new EcgFileIO();
        private Language MyLanguage = new Language();
        private EcgFilter MyEcgFilter = new EcgFilter();

        public VectoForm()
        {
            InitializeComponent();

            // Must come before any drawing, because the Load and Shown handlers that follow
            // construction read the arrays filled here.
            MyEcgFileIO.loadEcgData(MainForm.EcgFileName, 0);

            // Runs before str1070 is read below, so the Quit caption and tooltip get the
            // translated text.
            MyLanguage.Translate();

            // Moves the form up and left past the working area and widens it by 14 and 22 pixels,
            // so the client area covers the screen without its border.
            Top = 0 - 80;
            Left = 0 - 20;
            Width = Screen.PrimaryScreen.WorkingArea.Width + 14;
            Height = Screen.PrimaryScreen.WorkingArea.Height + 22;

            this.BackColor = Functies.kleur(MainForm.FondColor);
            Color IcColor = Functies.kleur(MainForm.IconColor);

            checkBoxSource.BackColor = IcColor;
            buttonPlusP.BackColor = IcColor;
            buttonMinP.BackColor = IcColor;

            QuitButton.BackColor = IcColor;

            // Each panel gets a third of the form width minus 10, placed at 5, Width/3+5 and
            // 2*Width/3+5. For Width 1294 that is 421 pixels wide at x 5, 436 and 867. All three
            // share one size, which the drawing code relies on.
            panel1.Top = 65;
            panel1.Left = 5;
            panel1.Width = Width / 3 - 10;
            panel1.Height = Height - 110;

            panel2.Top = 65;
            panel2.Left = Width / 3 + 5;
            panel2.Width = Width / 3 - 10;
            panel2.Height = Height - 110;

            panel3.Top = 65;
            panel3.Left = Width * 2 / 3 + 5;
            panel3.Width = Width / 3 - 10;
            panel3.Height = Height - 110;

            toolTip1.SetToolTip(this.QuitButton, MyLanguage.str1070);
            QuitButton.Text = MyLanguage.str1070;
            // Restores the checkbox from the static switch, so a value set during an earlier
            // opening of the form carries over.
            checkBoxSource.Checked = ShowOrigin == 1;

        }

        private void QuitButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void VectoForm_Shown(object sender, System.EventArgs e)
        {
            DrawVectors(sender, e);
        }

        /// <summary>
        /// The EventHandler signature also serves as the panels' PaintEventHandler through delegate
        /// variance. It draws on CreateGraphics surfaces, not on the Paint event's Graphics, so all
        /// three panels are redrawn whatever raised the call.
        /// </summary>
        private void DrawVectors(object sender, System.EventArgs e)
        {
            int j, i;

            Graphics g = panel1.CreateGraphics();
            g.Clear(Color.White);

            Pen drawPen0 = new Pen(Color.Black, 2);

            Pen drawPen1 = new Pen(Color.Blue, 1);
            drawPen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            //Front
            j = panel1.Width / 2;
            i = panel1.Height / 2;

            // The axes cross at the panel centre and run from a tenth to nine-fifths of the
            // half-size. For a 420-pixel-wide panel, j is 210, so the horizontal axis spans x 21
            // to 378.
            g.DrawLine(drawPen0, j / 10, i, j * 9 / 5, i);
            g.DrawLine(drawPen0, j, i / 10, j, i * 9 / 5);

            Font drawFont = new Font("ARIAL", 12);
            g.DrawString("FRONTAL", drawFont, System.Drawing.Brushes.Black, (float)(panel1.Width / 4), (float)(50));

            drawFont.Dispose();
            drawFont = new Font("ARIAL", 10);
            g.DrawString("I", drawFont, System.Drawing.Brushes.Black, (float)(j * 9 / 5), (float)(i + 10));
            g.DrawString("AVF", drawFont, System.Drawing.Brushes.Black, (float)(j + 10), (float)(i * 9 / 5));

            g.Dispose();
            drawPen0.Dispose(); drawPen1.Dispose(); drawFont.Dispose();

            //Horisontal
            g = panel2.CreateGraphics();
            g.Clear(Color.White);

            drawPen0 = new Pen(Color.Black, 2);

            j = panel2.Width / 2;
            i = panel2.Height / 2;

            g.DrawLine(drawPen0, j / 10, i, j * 9 / 5, i);
            g.DrawLine(drawPen0, j, i / 10, j, i * 9 / 5);

            drawFont = new Font("ARIAL", 12);
            g.DrawString("HORIZONTAL", drawFont, System.Drawing.Brushes.Black, (float)(panel2.Width / 4), (float)(50));

            drawFont.Dispose();
            drawFont = new Font("ARIAL", 10);
            g.DrawString("I", drawFont, System.Drawing.Brushes.Black, (float)(j * 9 / 5), (float)(i + 10));
            g.DrawString("Z", drawFont, System.Drawing.Brushes.Black, (float)(j + 10), (float)(i * 9 / 5));

            g.Dispose();
            drawPen0.Dispose(); drawFont.Dispose();

            //Sagittal
            g = panel3.CreateGraphics();
            g.Clear(Color.White);

            drawPen0 = new Pen(Color.Black, 2);

            j = panel3.Width / 2;
            i = panel3.Height / 2;

            g.DrawLine(drawPen0, j / 10, i, j * 9 / 5, i);
            g.DrawLine(drawPen0, j, i / 10, j, i * 9 / 5);


            drawFont = new Font("ARIAL", 12);
            g.DrawString("SAGITTAL", drawFont, System.Drawing.Brushes.Black, (float)(panel3.Width / 4), (float)(50));

            drawFont.Dispose();
            drawFont = new Font("ARIAL", 10);
            g.DrawString("Z", drawFont, System.Drawing.Brushes.Black, (float)(j * 9 / 5), (float)(i + 10));
            g.DrawString("AVF", drawFont, System.Drawing.Brushes.Black, (float)(j + 10), (float)(i * 9 / 5));

            g.Dispose();
            drawPen0.Dispose(); drawFont.Dispose();


            // Second pass over the panels, this time drawing data. Only one radio button can be
            // checked, so one branch runs per panel. The panel number picks the lead pair.
            // DrawVectorPart's last argument picks gain and colour: 1 for P, 2 for QRS, 3 for T.
            g = panel1.CreateGraphics();
            if (radioButtonP.Checked)
            {
                DrawVectorPart(sender, e, g, MyEcgFileIO.AIP[0], MyEcgFileIO.AIP[1], ShowOrigin, 1, 1);
            }
            if (radioButtonQRS.Checked)
            {
                DrawVectorPart(sender, e, g, MyEcgFileIO.AIP[2], MyEcgFileIO.AIP[3], ShowOrigin, 1, 2);
            }
            if (radioButtonT.Checked)
            {
                DrawVectorPart(sender, e, g, MyEcgFileIO.AIP[4], MyEcgFileIO.AIP[5], ShowOrigin, 1, 3);
            }
            if (radioButtonPQRST.Checked)
            {
                DrawAllVectors(sender, e, g, 1);
            }

            g.Dispose();

            g = panel2.CreateGraphics();
            if (radioButtonP.Checked)
            {
                DrawVectorPart(sender, e, g, MyEcgFileIO.AIP[0], MyEcgFileIO.AIP[1], ShowOrigin, 2, 1);
            }
            if (radioButtonQRS.Checked)
            {
                DrawVectorPart(sender, e, g, MyEcgFileIO.AIP[2], MyEcgFileIO.AIP[3], ShowOrigin, 2, 2);
            }
            if (radioButtonT.Checked)
            {
                DrawVectorPart(sender, e, g, MyEcgFileIO.AIP[4], MyEcgFileIO.AIP[5], ShowOrigin, 2, 3);
            }
            if (radioButtonPQRST.Checked)
            {
                DrawAllVectors(sender, e, g, 2);
            }

            g.Dispose();

            g = panel3.CreateGraphics();
            if (radioButtonP.Checked)
            {
                DrawVectorPart(sender, e, g, MyEcgFileIO.AIP[0], MyEcgFileIO.AIP[1], ShowOrigin, 3, 1);
            }
            if (radioButtonQRS.Checked)
            {
                DrawVectorPart(sender, e, g, MyEcgFileIO.AIP[2], MyEcgFileIO.AIP[3], ShowOrigin, 3, 2);
            }
            if (radioButtonT.Checked)
            {
                DrawVectorPart(sender, e, g, MyEcgFileIO.AIP[4], MyEcgFileIO.AIP[5], ShowOrigin, 3, 3);
            }
            if (radioButtonPQRST.Checked)
            {
                DrawAllVectors(sender, e, g, 3);
            }

            g.Dispose();
        }

        /// <summary>
        /// Draws one wave's loop from sample xStart through xEnd inclusive, each point offset from
        /// the panel centre by the change since xStart. When ShowOrigin is 1, it first draws the X
        /// and Y signals as traces over time, linked to the loop by dashed projection lines. xStart
        /// must not exceed xEnd, and xEnd must be below 3000.
        /// </summary>
        private void DrawVectorPart(object sender, System.EventArgs e, Graphics g, int xStart, int xEnd, int ShowOrigin, int Panneel, int kleur)
        {
            int b, c, j;
            // QRS is the default. With GainQRS 3 the factor is 0.75, while P and T use their gains
            // unscaled.
            float Gain = GainQRS / 4f;

            if (kleur == 1)
            {
                Gain = GainP;
            }
            if (kleur == 3)
            {
                Gain = GainT;
            }


            // Working copies built by the loops below, so the filter only ever gets these arrays
            // and never the EcgFileIO arrays.
            int[] XL = new int[3000];
            int[] YL = new int[3000];
            Point p0;
            Point p1;
            Point p2;

            p0 = new Point();
            p1 = new Point();
            p2 = new Point();

            p1.X = 0;
            p1.Y = 0;

            // Panel 1 plots A1 against A6, panel 2 plots A1 against the mean of A7 and A8, and
            // panel 3 plots that mean against A6. These match the axis labels I/AVF, I/Z and
            // Z/AVF.
            if (Panneel == 1)
            {
                for (j = 0; j < 3000; j++)
                    XL[j] = MyEcgFileIO.A1[j];

                for (j = 0; j < 3000; j++)
                    YL[j] = MyEcgFileIO.A6[j];
            }

            if (Panneel == 2)
            {
                for (j = 0; j < 3000; j++)
                    XL[j] = MyEcgFileIO.A1[j];

                // Integer division truncates toward zero, so samples 5 and 2 give 3.
                for (j = 0; j < 3000; j++)
                    YL[j] = (MyEcgFileIO.A7[j] + MyEcgFileIO.A8[j]) / 2;
            }

            if (Panneel == 3)
            {
                for (j = 0; j < 3000; j++)
                    XL[j] = (MyEcgFileIO.A7[j] + MyEcgFileIO.A8[j]) / 2;

                for (j = 0; j < 3000; j++)
                    YL[j] = MyEcgFileIO.A6[j];
            }

            // The two MainForm settings are forced only for the two CentralFilter calls, then put
            // back, so the main form's own choices are left as they were.
            int GlobalFilterSaved = MainForm.GlobalFilter;
            int GlobalDriftFilterSaved = MainForm.GlobalDriftFilter;

            MainForm.GlobalFilter = 2;
            MainForm.GlobalDriftFilter = 1;

            MyEcgFilter.CentralFilter(ref XL, 0, 3000, MainForm.Gelijkmaker, 0);
            MyEcgFilter.CentralFilter(ref YL, 0, 3000, MainForm.Gelijkmaker, 0);

            MainForm.GlobalFilter = GlobalFilterSaved;
            MainForm.GlobalDriftFilter = GlobalDriftFilterSaved;

            Pen drawPen1 = new Pen(Color.Black, 2);

            Pen drawPen0 = new Pen(Color.Blue, 1);
            drawPen0.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            // Takes the centre from panel1 for every panel. This works because the constructor
            // gives the three panels the same size.
            b = panel1.Width / 2;
            c = panel1.Height / 2;

            drawPen1.Dispose();
            drawPen1 = new Pen(Color.Green, 2);
            if (ShowOrigin == 1)
            {
                // The X signal runs downward from near the top, 2 pixels per sample. Its x offset
                // uses the same formula as the loop, so the dashed lines below are vertical.
                p1.X = b;
                p1.Y = c / 10;

                for (j = xStart; j < xEnd; j++)
                {
                    p0.X = p1.X;
                    p0.Y = p1.Y;

                    p1.X = b - (int)((XL[j] - XL[xStart]) * Gain);
                    p1.Y = c / 10 + (j - xStart) * 2;

                    g.DrawLine(drawPen1, p0.X, p0.Y, p1.X, p1.Y);

                    if ((j % Distance) == 0)
                    {
                        p2.X = b + (int)((XL[xStart] - XL[j]) * Gain);
                        p2.Y = c + (int)((YL[xStart] - YL[j]) * Gain);

                        g.DrawLine(drawPen0, p1.X, p1.Y, p2.X, p2.Y);
                    }
                }

                // The Y signal runs rightward from near the left edge, 2 pixels per sample. Its y
                // offset equals the loop's, so these dashed lines are horizontal.
                p1.X = b /10;
                p1.Y = c ;

                for (j = xStart; j < xEnd; j++)
                {
                    p0.X = p1.X;
                    p0.Y = p1.Y;

                    p1.X = b/ 10 + (j - xStart) * 2;
                    p1.Y = c - (int)((YL[j] - YL[xStart]) * Gain);

                    g.DrawLine(drawPen1, p0.X, p0.Y, p1.X, p1.Y);

                    if ((j % Distance) == 0)
                    {
                        p2.X =(int)( b + ((XL[xStart] - XL[j]) * Gain));
                        p2.Y = (int)(c + ((YL[xStart] - YL[j]) * Gain));

                        g.DrawLine(drawPen0, p1.X, p1.Y, p2.X, p2.Y);
                    }
                }
            }

            drawPen1.Dispose();
            // kleur must be 1, 2 or 3. Each value gives the pen colour of its radio button's
            // checked background.
            if (kleur == 1)
                drawPen1 = new Pen(Color.Green, 2);

            if (kleur == 2)
                drawPen1 = new Pen(Color.Red, 2);
            if (kleur == 3)
                drawPen1 = new Pen(Color.Blue, 2);

            b = panel1.Width / 2;
            c = panel1.Height / 2;

            // The loop starts at the centre. Sample xStart has zero offset, so its first segment
            // has zero length.
            p1.X = b;
            p1.Y = c;

            int DP = 0;
            for (j = xStart; j < xEnd + 1; j++)
            {
                p0.X = p1.X;
                p0.Y = p1.Y;

                p1.X = b + (int)((XL[xStart] - XL[j]) * Gain);
                p1.Y = c + (int)((YL[xStart] - YL[j]) * Gain);

                g.DrawLine(drawPen1, p0.X, p0.Y, p1.X, p1.Y);

                // An arrow mark on every fourth sample. When the step moves more than 2 pixels
                // across, two lines from 9 pixels above and below the previous point meet at the
                // new one. Otherwise the offsets are diagonal, with DP at most 2 in that branch.
                if ((j % 4) == 0)
                {
                    DP = Math.Abs(p0.X - p1.X);
                    if (DP > 10)
                        DP = 10;

                    if (Math.Abs(p0.X - p1.X) > 2)
                    {
                        g.DrawLine(drawPen1, p0.X, p0.Y + 9, p1.X, p1.Y);
                        g.DrawLine(drawPen1, p0.X, p0.Y - 9, p1.X, p1.Y);
                    }
                    else
                    {
                        g.DrawLine(drawPen1, p0.X + DP, p0.Y + DP, p1.X, p1.Y);
                        g.DrawLine(drawPen1, p0.X - DP, p0.Y - DP, p1.X, p1.Y);
                    }
                }
            }
            // Closes the loop back to the centre.
            g.DrawLine(drawPen1, p1.X, p1.Y, b, c);
            drawPen0.Dispose();
            drawPen1.Dispose();
        }


        /// <summary>
        /// Draws the P, QRS and T loops together in green, red and blue, each starting at the
        /// centre from its own first sample. The end index is exclusive, and there are no source
        /// traces. Data preparation and filtering are the same as in DrawVectorPart.
        /// </summary>
        private void DrawAllVectors(object sender, System.EventArgs e, Graphics g, int Panneel)
        {
            int b, c, j;
            int[] XL = new int[3000];
            int[] YL = new int[3000];
            Point p0;
            Point p1;

            p0 = new Point();
            p1 = new Point();

            p1.X = 0;
            p1.Y = 0;

            if (Panneel == 1)
            {
                for (j = 0; j < 3000; j++)
                    XL[j] = MyEcgFileIO.A1[j];

                for (j = 0; j < 3000; j++)
                    YL[j] = MyEcgFileIO.A6[j];
            }

            if (Panneel == 2)
            {
                for (j = 0; j < 3000; j++)
                    XL[j] = MyEcgFileIO.A1[j];

                for (j = 0; j < 3000; j++)
                    YL[j] = (MyEcgFileIO.A7[j] + MyEcgFileIO.A8[j]) / 2;
            }

            if (Panneel == 3)
            {
                for (j = 0; j < 3000; j++)
                    XL[j] = (MyEcgFileIO.A7[j] + MyEcgFileIO.A8[j]) / 2;

                for (j = 0; j < 3000; j++)
                    YL[j] = MyEcgFileIO.A6[j];
            }

            int GlobalFilterSaved = MainForm.GlobalFilter;
            int GlobalDriftFilterSaved = MainForm.GlobalDriftFilter;

            MainForm.GlobalFilter = 2;
            MainForm.GlobalDriftFilter = 1;

            MyEcgFilter.CentralFilter(ref XL, 0, 3000, MainForm.Gelijkmaker, 0);
            MyEcgFilter.CentralFilter(ref YL, 0, 3000, MainForm.Gelijkmaker, 0);

            MainForm.GlobalFilter = GlobalFilterSaved;
            MainForm.GlobalDriftFilter = GlobalDriftFilterSaved;

            Pen drawPen1 = new Pen(Color.Green, 2);

            b = panel1.Width / 2;
            c = panel1.Height / 2;


            p1.X = b;
            p1.Y = c;

            int DP = 0;
            // P loop over AIP[0] up to but not including AIP[1], with an arrow mark on every fifth
            // sample.
            for (j = MyEcgFileIO.AIP[0]; j < MyEcgFileIO.AIP[1]; j++)
            {
                p0.X = p1.X;
                p0.Y = p1.Y;

                p1.X = b + (int)((XL[MyEcgFileIO.AIP[0]] - XL[j]) * GainP);
                p1.Y = c + (int)((YL[MyEcgFileIO.AIP[0]] - YL[j]) * GainP);

                g.DrawLine(drawPen1, p0.X, p0.Y, p1.X, p1.Y);

                if ((j % 5) == 0)
                {
                    DP = Math.Abs(p0.X - p1.X);
                    if (DP > 10)
                        DP = 10;

                    if (Math.Abs(p0.X - p1.X) > 2)
                    {
                        g.DrawLine(drawPen1, p0.X, p0.Y + 9, p1.X, p1.Y);
                        g.DrawLine(drawPen1, p0.X, p0.Y - 9, p1.X, p1.Y);
                    }
                    else
                    {
                        g.DrawLine(drawPen1, p0.X + DP, p0.Y + DP, p1.X, p1.Y);
                        g.DrawLine(drawPen1, p0.X - DP, p0.Y - DP, p1.X, p1.Y);
                    }
                }
            }
            g.DrawLine(drawPen1, p1.X, p1.Y, b, c);

            drawPen1.Dispose();
            drawPen1 = new Pen(Color.Red, 2);

            p1.X = b;
            p1.Y = c;

            DP = 0;
            for (j = MyEcgFileIO.AIP[2]; j < MyEcgFileIO.AIP[3]; j++)
            {
                p0.X = p1.X;
                p0.Y = p1.Y;

                // Same divide-by-4 QRS scaling as DrawVectorPart. Arrow marks fall on every fourth
                // sample.
                p1.X = b + (int)((XL[MyEcgFileIO.AIP[2]] - XL[j]) * GainQRS / 4f);
                p1.Y = c + (int)((YL[MyEcgFileIO.AIP[2]] - YL[j]) * GainQRS / 4f);

                g.DrawLine(drawPen1, p0.X, p0.Y, p1.X, p1.Y);

                if ((j % 4) == 0)
                {
                    DP = Math.Abs(p0.X - p1.X);
                    if (DP > 10)
                        DP = 10;

                    if (Math.Abs(p0.X - p1.X) > 2)
                    {
                        g.DrawLine(drawPen1, p0.X, p0.Y + 9, p1.X, p1.Y);
                        g.DrawLine(drawPen1, p0.X, p0.Y - 9, p1.X, p1.Y);
                    }
                    else
                    {
                        g.DrawLine(drawPen1, p0.X + DP, p0.Y + DP, p1.X, p1.Y);
                        g.DrawLine(drawPen1, p0.X - DP, p0.Y - DP, p1.X, p1.Y);
                    }
                }
            }
            g.DrawLine(drawPen1, p1.X, p1.Y, b, c);


            drawPen1.Dispose();
            drawPen1 = new Pen(Color.Blue, 2);

            p1.X = b;
            p1.Y = c;

            DP = 0;
            for (j = MyEcgFileIO.AIP[4]; j < MyEcgFileIO.AIP[5]; j++)
            {
                p0.X = p1.X;
                p0.Y = p1.Y;

                // T loop at GainT, with an arrow mark on every fifth sample like P.
                p1.X = b + (int)((XL[MyEcgFileIO.AIP[4]] - XL[j]) * GainT);
                p1.Y = c + (int)((YL[MyEcgFileIO.AIP[4]] - YL[j]) * GainT);

                g.DrawLine(drawPen1, p0.X, p0.Y, p1.X, p1.Y);

                if ((j % 5) == 0)
                {
                    DP = Math.Abs(p0.X - p1.X);
                    if (DP > 10)
                        DP = 10;

                    if (Math.Abs(p0.X - p1.X) > 2)
                    {
                        g.DrawLine(drawPen1, p0.X, p0.Y + 9, p1.X, p1.Y);
                        g.DrawLine(drawPen1, p0.X, p0.Y - 9, p1.X, p1.Y);
                    }
                    else
                    {
                        g.DrawLine(drawPen1, p0.X + DP, p0.Y + DP, p1.X, p1.Y);
                        g.DrawLine(drawPen1, p0.X - DP, p0.Y - DP, p1.X, p1.Y);
                    }
                }
            }
            g.DrawLine(drawPen1, p1.X, p1.Y, b, c);
            drawPen1.Dispose();



        }


        private void QRScheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            DrawVectors(sender, e);
        }


        /// <summary>
        /// Shared by all four radio buttons. WinForms raises CheckedChanged on both the button
        /// being cleared and the one being checked, so one switch runs this twice and redraws
        /// twice. Resetting every background first leaves only the checked button coloured.
        /// </summary>
        private void radioButtonP_CheckedChanged(object sender, System.EventArgs e)
        {
            checkBoxSource.Visible = true;
            buttonPlusP.Visible = true;
            buttonMinP.Visible = true;
            radioButtonP.BackColor = Color.LightBlue;
            radioButtonQRS.BackColor = Color.LightBlue;
            radioButtonT.BackColor = Color.LightBlue;
            radioButtonPQRST.BackColor = Color.LightBlue;

            if (radioButtonP.Checked)
            {
                radioButtonP.BackColor = Color.Green;
            }
            if (radioButtonQRS.Checked)
            {
                radioButtonQRS.BackColor = Color.Red;
            }
            if (radioButtonT.Checked)
            {
                radioButtonT.BackColor = Color.Blue;
            }
            if (radioButtonPQRST.Checked)
            {
                // The combined view has no source traces or per-wave gain, so their controls are
                // hidden. Unchecking the box can trigger checkBoxSource_CheckedChanged and an
                // extra redraw. When another wave is chosen later, the box reappears but stays
                // unchecked, and ShowOrigin stays 0.
                radioButtonPQRST.BackColor = Color.Lime;

                checkBoxSource.Checked = false;
                ShowOrigin = 0;
                checkBoxSource.Visible = false;
                buttonPlusP.Visible = false;
                buttonMinP.Visible = false;
            }

            DrawVectors(sender, e);
        }

        /// <summary>
        /// Only the selected wave's gain changes. In the combined view no branch applies, and the
        /// button is hidden there anyway.
        /// </summary>
        private void buttonPlusP_Click(object sender, System.EventArgs e)
        {
            if (radioButtonP.Checked)
            {
                GainP++;
            }
            if (radioButtonQRS.Checked)
            {
                GainQRS++;
            }
            if (radioButtonT.Checked)
            {
                GainT++;
            }
            DrawVectors(sender, e);
        }

        private void buttonMinP_Click(object sender, System.EventArgs e)
        {
            if (radioButtonP.Checked)
            {
                GainP--;
            }
            if (radioButtonQRS.Checked)
            {
                GainQRS--;
            }
            if (radioButtonT.Checked)
            {
                GainT--;
            }

            // Gains start whole and move by 1, so this keeps each at 1 or more. GainP at 1 goes to
            // 0 and back to 1. Only the gain just decremented can reach 0.
            if (GainP == 0)
            {
                GainP = 1;
            }
            if (GainQRS == 0)
            {
                GainQRS = 1;
            }
            if (GainT == 0)
            {
                GainT = 1;
            }
            DrawVectors(sender, e);
        }

        /// <summary>
        /// Maps the checkbox to the 0/1 switch that DrawVectorPart reads, then redraws.
        /// </summary>
        private void checkBoxSource_CheckedChanged(object sender, System.EventArgs e)
        {
            ShowOrigin = 0;
            if (checkBoxSource.Checked)
            {
                ShowOrigin = 1;
            }
            DrawVectors(sender, e);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The sizes and positions set here are replaced for the panels by the constructor. The
        /// Paint events of all three panels, plus Load and Shown, are wired to DrawVectors, so
        /// repainting any single panel redraws all three.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VectoForm));
            this.QuitButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonPlusP = new System.Windows.Forms.Button();
            this.buttonMinP = new System.Windows.Forms.Button();
            this.groupBoxOrigin = new System.Windows.Forms.GroupBox();
            this.radioButtonPQRST = new System.Windows.Forms.RadioButton();
            this.radioButtonT = new System.Windows.Forms.RadioButton();
            this.radioButtonQRS = new System.Windows.Forms.RadioButton();
            this.radioButtonP = new System.Windows.Forms.RadioButton();
            this.checkBoxSource = new System.Windows.Forms.CheckBox();
            this.groupBoxOrigin.SuspendLayout();
            this.SuspendLayout();
            // 
            // QuitButton
            // 
            this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QuitButton.Image = ((System.Drawing.Image)(resources.GetObject("QuitButton.Image")));
            this.QuitButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.QuitButton.Location = new System.Drawing.Point(952, -1);
            this.QuitButton.Margin = new System.Windows.Forms.Padding(4);
            this.QuitButton.Name = "QuitButton";
            this.QuitButton.Size = new System.Drawing.Size(87, 52);
            this.QuitButton.TabIndex = 0;
            this.QuitButton.Text = "Quit";
            this.QuitButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.QuitButton, "Quit");
            this.QuitButton.UseVisualStyleBackColor = true;
            this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(56, 175);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(268, 264);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawVectors);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(332, 166);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(312, 273);
            this.panel2.TabIndex = 2;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawVectors);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(704, 169);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(250, 270);
            this.panel3.TabIndex = 3;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawVectors);

            // 
            // buttonPlusP
            // 
            this.buttonPlusP.BackColor = System.Drawing.SystemColors.Control;
            this.buttonPlusP.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPlusP.Location = new System.Drawing.Point(493, 7);
            this.buttonPlusP.Margin = new System.Windows.Forms.Padding(4);
            this.buttonPlusP.Name = "buttonPlusP";
            this.buttonPlusP.Size = new System.Drawing.Size(56, 39);
            this.buttonPlusP.TabIndex = 13;
            this.buttonPlusP.Text = "+";
            this.toolTip1.SetToolTip(this.buttonPlusP, "P+");
            this.buttonPlusP.UseVisualStyleBackColor = false;
            this.buttonPlusP.Click += new System.EventHandler(this.buttonPlusP_Click);
            // 
            // buttonMinP
            // 
            this.buttonMinP.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMinP.Location = new System.Drawing.Point(557, 8);
            this.buttonMinP.Margin = new System.Windows.Forms.Padding(4);
            this.buttonMinP.Name = "buttonMinP";
            this.buttonMinP.Size = new System.Drawing.Size(56, 38);
            this.buttonMinP.TabIndex = 14;
            this.buttonMinP.Text = "-";
            this.toolTip1.SetToolTip(this.buttonMinP, "P-");
            this.buttonMinP.UseVisualStyleBackColor = true;
            this.buttonMinP.Click += new System.EventHandler(this.buttonMinP_Click);
            // 
            // groupBoxOrigin
            // 
            this.groupBoxOrigin.Controls.Add(this.radioButtonPQRST);
            this.groupBoxOrigin.Controls.Add(this.radioButtonT);
            this.groupBoxOrigin.Controls.Add(this.radioButtonQRS);
            this.groupBoxOrigin.Controls.Add(this.radioButtonP);
            this.groupBoxOrigin.Location = new System.Drawing.Point(32, -1);
            this.groupBoxOrigin.Name = "groupBoxOrigin";
            this.groupBoxOrigin.Size = new System.Drawing.Size(439, 52);
            this.groupBoxOrigin.TabIndex = 12;
            this.groupBoxOrigin.TabStop = false;
            // 
            // radioButtonPQRST
            // 
            this.radioButtonPQRST.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonPQRST.BackColor = System.Drawing.Color.LightBlue;
            this.radioButtonPQRST.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonPQRST.Location = new System.Drawing.Point(296, 13);
            this.radioButtonPQRST.Name = "radioButtonPQRST";
            this.radioButtonPQRST.Size = new System.Drawing.Size(137, 37);
            this.radioButtonPQRST.TabIndex = 3;
            this.radioButtonPQRST.Text = " P+QRS+T";
            this.radioButtonPQRST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonPQRST.UseVisualStyleBackColor = false;
            this.radioButtonPQRST.CheckedChanged += new System.EventHandler(this.radioButtonP_CheckedChanged);
            // 
            // radioButtonT
            // 
            this.radioButtonT.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonT.BackColor = System.Drawing.Color.LightBlue;
            this.radioButtonT.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonT.Location = new System.Drawing.Point(199, 15);
            this.radioButtonT.Name = "radioButtonT";
            this.radioButtonT.Size = new System.Drawing.Size(91, 37);
            this.radioButtonT.TabIndex = 2;
            this.radioButtonT.Text = "T";
            this.radioButtonT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonT.UseVisualStyleBackColor = false;
            this.radioButtonT.CheckedChanged += new System.EventHandler(this.radioButtonP_CheckedChanged);
            // 
            // radioButtonQRS
            // 
            this.radioButtonQRS.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonQRS.BackColor = System.Drawing.Color.Red;
            this.radioButtonQRS.Checked = true;
            this.radioButtonQRS.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonQRS.Location = new System.Drawing.Point(99, 15);
            this.radioButtonQRS.Name = "radioButtonQRS";
            this.radioButtonQRS.Size = new System.Drawing.Size(94, 37);
            this.radioButtonQRS.TabIndex = 1;
            this.radioButtonQRS.TabStop = true;
            this.radioButtonQRS.Text = "QRS";
            this.radioButtonQRS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonQRS.UseVisualStyleBackColor = false;
            this.radioButtonQRS.CheckedChanged += new System.EventHandler(this.radioButtonP_CheckedChanged);
            // 
            // radioButtonP
            // 
            this.radioButtonP.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonP.BackColor = System.Drawing.Color.LightBlue;
            this.radioButtonP.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonP.Location = new System.Drawing.Point(6, 15);
            this.radioButtonP.Name = "radioButtonP";
            this.radioButtonP.Size = new System.Drawing.Size(87, 37);
            this.radioButtonP.TabIndex = 0;
            this.radioButtonP.Text = "P ";
            this.radioButtonP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonP.UseVisualStyleBackColor = false;
            this.radioButtonP.CheckedChanged += new System.EventHandler(this.radioButtonP_CheckedChanged);
            // 
            // checkBoxSource
            // 
            this.checkBoxSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxSource.AutoSize = true;
            this.checkBoxSource.Checked = true;
            this.checkBoxSource.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSource.Location = new System.Drawing.Point(672, 14);
            this.checkBoxSource.Name = "checkBoxSource";
            this.checkBoxSource.Size = new System.Drawing.Size(165, 33);
            this.checkBoxSource.TabIndex = 15;
            this.checkBoxSource.Text = " I   AVF     Z";
            this.checkBoxSource.UseVisualStyleBackColor = true;
            this.checkBoxSource.CheckedChanged += new System.EventHandler(this.checkBoxSource_CheckedChanged);
            // 
            // VectoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1274, 611);
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxSource);
            this.Controls.Add(this.buttonMinP);
            this.Controls.Add(this.buttonPlusP);
            this.Controls.Add(this.groupBoxOrigin);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.QuitButton);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "VectoForm";
            this.Text = "      Vectors";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DrawVectors);
            this.Shown += new System.EventHandler(this.VectoForm_Shown);

            this.groupBoxOrigin.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
