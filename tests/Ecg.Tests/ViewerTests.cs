/*
 * Tests that open ViewForm on recordings written by Synthetic and check what the viewer draws and
 * stores. Record writes a recording, patches six reference sample numbers into it and sets the
 * MainForm statics the viewer reads, so it must run before Open, which reads MainForm.EcgFileName.
 * The viewer's private fields and handlers are reached through Ui.Get and Ui.Call. Drawing is
 * checked by copying the panel from the screen and counting pixels that Dark, Blue or Red accept,
 * polled by Until while Pump handles events. Because MainForm statics are shared by every test, a
 * test that changes one it depends on sets it back in its finally block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ecg;
using Xunit;
using Timer = System.Windows.Forms.Timer;

/// <summary>
/// The viewer (ViewForm) as the main window opens it, drawn through the gdi32 stand-in and checked
/// on the screen.
/// </summary>
public class ViewerTests
{
	/// <summary>
	/// A fresh working folder, the settings the viewer draws with, and a recording of the given
	/// rate with its reference points on the fifth beat: P onset, P end, QRS onset, QRS end, T
	/// onset, T end as Synthetic draws them.
	/// </summary>
	static string Record(int bpm = 75, int blocks = 1)
	{
		// Each call makes a new folder and points WorkDir there, so two Record calls in one test
		// leave their files in different folders, and WorkDir names the later one.
		string dir = Path.Combine(Path.GetTempPath(), "viewer-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		MainForm.WorkDir = dir;
		MainForm.InstallationDir = dir;
		MainForm.FondColor = 0xFFFFE1;
		MainForm.GridColor = 0xFFB4B4;
		MainForm.SignalColor = 0x000000;
		MainForm.SignalColor1 = 0x0000FF;
		MainForm.SignalColor2 = 0xFF0000;
		MainForm.SignalThickness = 1;
		MainForm.GlobalFilter = 1;
		MainForm.GlobalDriftFilter = 0;
		MainForm.Cabrera = 0;
		MainForm.TAAL = 3;
		MainForm.ViewPainted = 0;
		MainForm.GlobalLocation = 0;
		// The same Beat values are rebuilt below, so the reference points match what Synthetic
		// drew.
		string file = Synthetic.Write(Path.Combine(dir, "a.F12"), new Synthetic.Beat { Bpm = bpm }, blocks);
		var b = new Synthetic.Beat { Bpm = bpm };
		double rr = 60.0 / bpm;
		// Synthetic's beat phase is zero at t = 0.25 + k * rr, so the fifth beat (k = 4) starts at
		// 75 bpm at (0.25 + 3.2) * 300 = 1035 samples; qt at rr = 0.8 is (int)(400 * 0.894 * 0.3)
		// = 107 samples.
		int p0 = (int)Math.Round((0.25 + 4 * rr) * 300), qt = (int)(b.QtcMs * Math.Sqrt(rr) * 0.3);
		using (var w = new BinaryWriter(new FileStream(file, FileMode.Open)))
			{
				// BinaryWriter writes six little-endian 4-byte ints from this offset, overwriting
				// what saveRecordedEcgData stored there.
				w.BaseStream.Position = 54000;
				// At 300 samples a second: P end 30 samples (100 ms) after onset, QRS onset 48 (PQ
				// 160 ms), QRS end 75 (27 samples, QRS 90 ms), T end qt samples after QRS onset
				// and T onset 50 before that.
				foreach (int v in new[] { p0, p0 + 30, p0 + 48, p0 + 75, p0 + 48 + qt - 50, p0 + 48 + qt })
					{
						w.Write(v);
					}
			}
		return file;
	}

	/// <summary>
	/// Opens the viewer on file as ViewButton_Click does, with the main window active behind it.
	/// </summary>
	static ViewForm Open(string file)
	{
		MainForm.EcgFileName = file;
		if (Form.ActiveForm == null)
			{
				var main = new Form();
				main.Show();
				for (int i = 0; i < 100 && Form.ActiveForm == null; i++)
					{
						Pump(20);
					}
			}
		var v = new ViewForm(1000, true);
		v.Show();
		// A second and a half of event handling lets the viewer load and draw before the caller
		// looks at it.
		Pump(1500);
		return v;
	}

	static void Pump(int ms = 400)
	{
		var end = DateTime.Now.AddMilliseconds(ms);
		// DoEvents alone returns at once, so this loop keeps handling events for the whole
		// wall-clock span, sleeping 10 ms between passes.
		while (DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
	}

	/// <summary>
	/// Waits up to 10 s, handling events, for what the screen shows to meet done.
	/// </summary>
	static bool Until(Func<bool> done)
	{
		// 20 tries with 500 ms of events between them give the 10 s limit.
		for (int i = 0; i < 20; i++)
			{
				if (done()) return true;
				Pump(500);
			}
		return false;
	}

	/// <summary>
	/// What the screen shows of a control.
	/// </summary>
	static Bitmap Shot(Control c)
	{
		Pump(100);
		// CopyFromScreen copies what is on the screen there, so any window covering the control is
		// captured too.
		var r = c.RectangleToScreen(c.ClientRectangle);
		var bmp = new Bitmap(r.Width, r.Height);
		using (var g = Graphics.FromImage(bmp))
			{
				g.CopyFromScreen(r.Location, Point.Empty, r.Size);
			}
		return bmp;
	}

	static int Count(Bitmap b, Func<Color, bool> is_)
	{
		// Locking as 32bpp ARGB makes each int in the copy one pixel that Color.FromArgb can
		// decode, independent of the bitmap's own format.
		var d = b.LockBits(new Rectangle(Point.Empty, b.Size), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
		var px = new int[b.Width * b.Height];
		System.Runtime.InteropServices.Marshal.Copy(d.Scan0, px, 0, px.Length);
		b.UnlockBits(d);
		return px.Count(p => is_(Color.FromArgb(p)));
	}

	static bool Dark(Color c) => c.R < 80 && c.G < 80 && c.B < 80;

	[Fact]
	public void FirstViewDrawsLeadsPersonaliaAndMeasurements()
	{
		string file = Record();
		// Whichever window is active, or none, the viewer places its traces by its own height.
		var quiet = new ViewForm(1000, true);
		// GlobalCor is read on a viewer that was only constructed, never shown, so no active
		// window takes part in it.
		Assert.Equal(quiet.Height / 8, Ui.Get<int>(quiet, "GlobalCor"));
		quiet.Dispose();
		var v = Open(file);
		try
			{
				var panel1 = Ui.Get<SplitContainer>(v, "splitContainer1").Panel1;
				// More than 5000 dark pixels in the upper pane shows the black traces were drawn,
				// not only the light grid.
				Assert.True(Until(() => Count(Shot(panel1), Dark) > 5000));
				Assert.Equal("Test", Ui.Get<TextBox>(v, "NameBox").Text);
				Assert.Equal("ID1", Ui.Get<TextBox>(v, "IdBox").Text);
				// The labels come from the patched reference points: 48 samples is 160 ms, 27
				// samples is 90 ms, and 107 samples of QT is 356 ms, hence the QT3 prefix.
				Assert.Equal("PQ160", Ui.Get<Label>(v, "PQLabel").Text);
				Assert.Equal("QRS90", Ui.Get<Label>(v, "QRSLabel").Text);
				Assert.StartsWith("QT3", Ui.Get<Label>(v, "QTLabel").Text);
				Assert.StartsWith("QTc", Ui.Get<Label>(v, "QTcLabel").Text);
				// The text after its first three characters is the rate; the recording beats at 75
				// a minute.
				Assert.InRange(int.Parse(Ui.Get<Label>(v, "FreqLabel").Text.Substring(3)), 72, 78);
				int qrsAxis = int.Parse(Ui.Get<Label>(v, "AxeQRSLabel").Text.Trim('Q', 'R', 'S', '°'));
				Assert.InRange(qrsAxis, 40, 80);
				Assert.True(Ui.Get<ListBox>(v, "listBox1").Items.Count > 0);
				// The grid gives the device context back with the pen it had: a line drawn after it is red.
				using (var bmp = new Bitmap(100, 100))
				using (var g = Graphics.FromImage(bmp))
					{
						// A COLORREF is 0x00BBGGRR, so 0x0000FF gives a pure red pen.
						IntPtr hdc = g.GetHdc(), red = (IntPtr)Ui.Call(v, "CreatePen", PenStyles.PS_SOLID, 1, 0x0000FF);
						object old = Ui.Call(v, "SelectObject", hdc, red);
						Ui.Call(v, "DrawCanvasGrid", hdc);
						Ui.Call(v, "MoveToEx", hdc, 0, 50, IntPtr.Zero);
						Ui.Call(v, "LineTo", hdc, 100, 50);
						Ui.Call(v, "SelectObject", hdc, old);
						Ui.Call(v, "DeleteObject", red);
						g.ReleaseHdc(hdc);
						// If DrawCanvasGrid left a pen of its own selected, the line at y 50 would
						// not be red.
						Assert.True(Red(bmp.GetPixel(50, 50)));
					}
			}
		finally
			{
				v.Close();
			}
	}

	[Fact]
	public void ScrollingShowsTheLaterBlocks()
	{
		// At 70 a minute no block starts at the phase of another.
		string file = Record(70, 3);
		var v = Open(file);
		try
			{
				var bar = Ui.Get<HScrollBar>(v, "hScrollBar1");
				var io = Ui.Get<EcgFileIO>(v, "MyEcgFileIO");
				int[] first = (int[])io.A1.Clone();
				bar.Value = 1;
				Pump();
				// Value 1 is still within block 0; the check is that the bar keeps it.
				Assert.Equal(1, bar.Value);
				bar.Value = 4;
				Pump();
				var later = new EcgFileIO();
				later.loadEcgData(file, 1);
				// After scrolling to 4, the viewer's A1 equals block 1 as loadEcgData reads it.
				Assert.Equal(later.A1, io.A1);
				Assert.NotEqual(first, io.A1);
				Assert.Contains("10/", v.Text);
				// A lead's detail shows the block on the screen.
				var panel1 = Ui.Get<SplitContainer>(v, "splitContainer1").Panel1;
				// A left click a quarter across and a twelfth down selects a lead; A1 must stay
				// the block already on the screen.
				Ui.Call(v, "splitContainer1_Panel1_MouseDown", panel1, new MouseEventArgs(MouseButtons.Left, 1, panel1.Width / 4, panel1.Height / 12, 0));
				Assert.Equal(later.A1, io.A1);
				Ui.Call(v, "splitContainer1_Panel1_MouseDown", panel1, new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
				// The last, appended block follows directly and is read.
				bar.Value = 8;
				Pump();
				later.loadEcgData(file, 2);
				Assert.Equal(later.A1, io.A1);
				Assert.NotEqual(first, io.A1);
				// Three blocks give a maximum of 12; setting the maximum reads back one less.
				Assert.Equal(12, bar.Maximum);
				bar.Value = bar.Maximum;
				Assert.Equal(bar.Maximum - 1, bar.Value);
			}
		finally
			{
				v.Close();
			}
	}

	static bool Blue(Color c) => c.B > 200 && c.R < 80 && c.G < 80;

	static bool Red(Color c) => c.R > 200 && c.G < 80 && c.B < 80;

	[Fact]
	public void LeadLayoutsAndBeatTicks()
	{
		var v = Open(Record());
		try
			{
				var panel1 = Ui.Get<SplitContainer>(v, "splitContainer1").Panel1;
				// Sample 402 lies on the ST segment; pixel 402 * 500 / 1500 = 134 is where an R top
				// lies, the sample the tick was once taken from.
				for (int i = 0; i < 60; i++)
					{
						// Only the first entry marks a beat; 1 fills the other 59.
						MainForm.GRAPHPOINT[i] = i == 0 ? 402 : 1;
					}
				Ui.Call(v, "InvisibleButton2_Click", null, EventArgs.Empty);
				Assert.Equal(2, Ui.Get<int>(v, "RB"));
				Assert.True(Until(() => Count(Shot(panel1), Blue) > 30));
				var b = Shot(panel1);
				// The column is sample 402 drawn at 1500 samples across half the panel's width.
				int x = 402 * panel1.Width / 2 / 1500, runs = 0;
				for (int y = 1; y < b.Height; y++)
					{
						// A blue pixel below a non-blue one starts a run, so each tick counts
						// once.
						if (Blue(b.GetPixel(x, y)) && !Blue(b.GetPixel(x, y - 1)))
							{
								runs++;
								// The trace must pass within 8 to 16 rows above each tick's top,
								// one pixel either side of the column.
								Assert.Contains(Enumerable.Range(y - 16, 9), t => Dark(b.GetPixel(x - 1, t)) || Dark(b.GetPixel(x, t)) || Dark(b.GetPixel(x + 1, t)));
							}
					}
				// Six ticks appear in this layout, one for each row of traces.
				Assert.Equal(6, runs);
				Ui.Call(v, "InvisibleButton3_Click", null, EventArgs.Empty);
				Assert.Equal(3, Ui.Get<int>(v, "RB"));
				Ui.Call(v, "InvisibleButton4_Click", null, EventArgs.Empty);
				Assert.Equal(14, Ui.Get<int>(v, "LeadSelection"));
				Ui.Call(v, "InvisibleButton5_Click", null, EventArgs.Empty);
				Ui.Call(v, "InvisibleButton6_Click", null, EventArgs.Empty);
				Assert.Equal(6, Ui.Get<int>(v, "RB"));
				Ui.Call(v, "Cabrera_Click", null, EventArgs.Empty);
				Assert.Equal(1, MainForm.Cabrera);
				Assert.True(Until(() => Count(Shot(panel1), Dark) > 5000));
			}
		finally
			{
				// Cabrera is a MainForm static, so it is set back for the tests that follow.
				MainForm.Cabrera = 0;
				v.Close();
			}
	}

	[Fact]
	public void TrendMarksTheSTOfASingleBlock()
	{
		// I and II alike (all axes at 30 degrees), the ST raised, and mains hum that the filter,
		// switched off, leaves in the block.
		Record();
		var v = Open(Synthetic.Write(Path.Combine(MainForm.WorkDir, "st.F12"), new Synthetic.Beat { Bpm = 75, PAxis = 30, QrsAxis = 30, TAxis = 30, StmV = 0.2, HummV = 0.2 }));
		try
			{
				var panel1 = Ui.Get<SplitContainer>(v, "splitContainer1").Panel1;
				// F1 switches the filter off, as the filter test checks, so the hum stays in the
				// drawn block.
				Ui.Call(v, "F1Button_Click", null, EventArgs.Empty);
				Ui.Call(v, "InvisibleButton6_Click", null, EventArgs.Empty);
				Assert.True(Until(() => Count(Shot(panel1), Red) > 30));
				var b = Shot(panel1);
				// The marks of I and II stand as far above their rows as the ST is raised.
				int u = panel1.Height - panel1.Top, x = panel1.Width / 36 + 2;
				int i = Enumerable.Range(0, u / 4).First(y => Red(b.GetPixel(x, y))) - u / 8;
				int ii = Enumerable.Range(u / 4, u / 4).First(y => Red(b.GetPixel(x, y))) - u * 3 / 8;
				Assert.InRange(i, -45, -15);
				Assert.InRange(ii - i, -2, 2);
			}
		finally
			{
				v.Close();
			}
	}

	[Fact]
	public void ClickingALeadShowsItAloneAndRightClickGoesBack()
	{
		var v = Open(Record());
		try
			{
				var panel1 = Ui.Get<SplitContainer>(v, "splitContainer1").Panel1;
				// Three quarters across and three twelfths down hits the lead this test expects as
				// 8.
				Ui.Call(v, "splitContainer1_Panel1_MouseDown", panel1, new MouseEventArgs(MouseButtons.Left, 1, panel1.Width * 3 / 4, panel1.Height * 3 / 12, 0));
				Assert.Equal(8, Ui.Get<int>(v, "LeadSelection"));
				Assert.Equal(1, Ui.Get<int>(v, "SingleLeadView"));
				Assert.True(Until(() => Count(Shot(panel1), Dark) > 3000));
				Ui.Call(v, "splitContainer1_Panel1_MouseDown", panel1, new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
				Assert.Equal(0, Ui.Get<int>(v, "SingleLeadView"));
				Assert.Equal(1, Ui.Get<int>(v, "RB"));
			}
		finally
			{
				v.Close();
			}
	}

	[Fact]
	public void FiltersMenuSetsTheFilterAndTheStatusLabel()
	{
		var v = Open(Record());
		try
			{
				var status = Ui.Get<Label>(v, "StatusLabel");
				Ui.Call(v, "F4Button_Click", null, EventArgs.Empty);
				// F4 selects filter 2 with the drift filter on, labelled 0.016..40 Hertz.
				Assert.Equal(new[] { 2, 1 }, new[] { MainForm.GlobalFilter, MainForm.GlobalDriftFilter });
				Assert.StartsWith("Filter 0.016..40 Hertz", status.Text);
				Ui.Call(v, "F3Button_Click", null, EventArgs.Empty);
				Assert.StartsWith("Filter 0.016..105 Hertz", status.Text);
				Ui.Call(v, "F2Button_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { 1, 0 }, new[] { MainForm.GlobalFilter, MainForm.GlobalDriftFilter });
				Ui.Call(v, "F1Button_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { 0, 0 }, new[] { MainForm.GlobalFilter, MainForm.GlobalDriftFilter });
				Assert.StartsWith("Filter off", status.Text);
			}
		finally
			{
				v.Close();
			}
	}

	[Fact]
	public void PreviousRecordingOverlayHalfHeightAndShift()
	{
		var prev = new EcgFileIO();
		prev.loadEcgData(Record(60), 0);
		int[][] a = { prev.A1, prev.A2, prev.A3, prev.A4, prev.A5, prev.A6, prev.A7, prev.A8, prev.A9, prev.A10, prev.A11, prev.A12 };
		for (int l = 0; l < 12; l++)
			{
				// The B1..B12 statics are reached by name and their first 3000 samples
				// overwritten, so the array objects the viewer reads stay the same.
				Array.Copy(a[l], (int[])typeof(MainForm).GetField("B" + (l + 1)).GetValue(null), 3000);
			}
		var v = Open(Record());
		try
			{
				var panel1 = Ui.Get<SplitContainer>(v, "splitContainer1").Panel1;
				Ui.Call(v, "ButtonPrevious_Click", null, EventArgs.Empty);
				Assert.Equal(1, Ui.Get<int>(v, "Previous"));
				// The earlier recording is drawn over the current one, in blue.
				Assert.True(Until(() => Count(Shot(panel1), Blue) > 3000));
				var half = Ui.Get<CheckBox>(v, "HeightCheckBox");
				half.Checked = true;
				Assert.Equal(Color.Red, half.ForeColor);
				Ui.Get<VScrollBar>(v, "vScrollBar3").Value = 6;
				Assert.Equal(160, Ui.Get<int>(v, "GlobalCor"));
			}
		finally
			{
				v.Close();
			}
	}

	[Fact]
	public void TabsFindingsHintsPersonalTextAndComparison()
	{
		// At 50 a minute the rate finding is sinus bradycardia.
		string other = Record(60), file = Record(50);
		// The findings' protocol is loaded from the folder the program assembly lies in.
		new XMLClass().LoadEcgProtocol(null, null, Path.GetDirectoryName(typeof(MainForm).Assembly.Location));
		File.WriteAllText(Path.Combine(MainForm.WorkDir, "Personal.txt"), "Line one\nLine two\n");
		var v = Open(file);
		try
			{
				var panel1 = Ui.Get<SplitContainer>(v, "splitContainer1").Panel1;
				var list = Ui.Get<ListBox>(v, "listBox1");
				var tabs = Ui.Get<TabControl>(v, "tabControl1");
				Assert.Contains("Sinus bradycardia", list.Items.Cast<object>().Select(o => o.ToString()));
				tabs.SelectedIndex = 1;
				Pump();
				Assert.NotEmpty(list.Items);
				// A Q finding in II on the fourth beat (QRS 1203..1230), drawn in red in the window
				// from sample 752: the arrow stands 75 px below the trace at 5/16 of the QRS, sample
				// 1211 on the R upstroke (not sample 459, on a P wave).
				MainForm.AfleidingGetal[0] = 2;
				// At 50 bpm the fourth beat starts at (0.25 + 3 * 1.2) * 300 = 1155, so its QRS
				// runs from 1155 + 48 = 1203 to 1155 + 75 = 1230.
				MainForm.XA[0] = 1203;
				MainForm.YA[0] = 1230;
				MainForm.ZA[0] = 1;
				list.SelectedIndex = 0;
				Ui.Call(v, "listBox1_Click", null, EventArgs.Empty);
				Assert.Equal(2, Ui.Get<int>(v, "LeadSelection"));
				// 1203 + 5/16 * 27 is about 1211, drawn at 750 samples across the panel's width
				// from sample 752.
				int x = (1211 - 752) * panel1.Width / 750;
				Assert.True(Until(() => Count(Shot(panel1), Blue) > 100));
				var b = Shot(panel1);
				int top = Enumerable.Range(0, b.Height).First(y => Blue(b.GetPixel(x, y)));
				// Some red must lie 66 to 85 rows above the trace's top in that column or its
				// neighbours.
				Assert.Contains(Enumerable.Range(top - 85, 20), y => Red(b.GetPixel(x - 1, y)) || Red(b.GetPixel(x, y)) || Red(b.GetPixel(x + 1, y)));
				tabs.SelectedIndex = 2;
				Pump();
				Assert.Equal(new object[] { "Line one", "Line two" }, list.Items.Cast<object>());
				// A tab added beyond the existing three compares with the recording
				// GlobalStrings[0] names.
				MainForm.GlobalStrings[0] = other;
				tabs.TabPages.Add("1");
				tabs.SelectedIndex = 3;
				Pump();
				Assert.Equal(1, Ui.Get<int>(v, "Previous"));
				var io = new EcgFileIO();
				io.loadEcgData(other, 0);
				// The comparison recording is loaded into the B arrays, here checked on lead II.
				Assert.Equal(io.A2, MainForm.B2);
			}
		finally
			{
				v.Close();
			}
	}

	[Fact]
	public void ConclusionLinesAreCopiedStampedSavedOrCancelled()
	{
		MainForm.PatientSex = "F";
		// The ampersand and angle brackets make the XML check below depend on escaping.
		string file = Record(), seen = "Seen by Dr. Test & <Co>";
		var v = Open(file);
		try
			{
				var line1 = Ui.Get<TextBox>(v, "TtextBox1");
				var list = Ui.Get<ListBox>(v, "listBox1");
				string finding = list.Items[0].ToString();
				Ui.Call(v, "ArrowLabel_Click", null, EventArgs.Empty);
				Assert.Equal(finding, line1.Text);
				Ui.Call(v, "TtextBox1_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
				// The first eight characters of the current date and time are expected in the
				// stamped line.
				Assert.Contains(DateTime.Now.ToString().Substring(0, 8), line1.Text);
				Ui.Get<TextBox>(v, "TtextBox2").Text = seen;
				Ui.Call(v, "ConclusionLabel_Click", null, EventArgs.Empty);
				Assert.Contains(seen, Clipboard.GetText());
				v.Activate();
				Pump();
				Ui.Call(v, "QuitButton_Click", null, EventArgs.Empty);
				Pump();
				Assert.False(v.Visible);
				var io = new EcgFileIO();
				io.loadEcgData(file, 0);
				// Quitting saves the two conclusion lines and the sex into the recording, and the
				// second line into protocol.txt and Protocol.xml.
				Assert.Equal(line1.Text, io.EG9);
				Assert.Equal(seen, io.EG10);
				Assert.Equal("F", io.PatientSex);
				Assert.Contains(seen, File.ReadAllText(Path.Combine(MainForm.WorkDir, "protocol.txt")));
				var xml = new System.Xml.XmlDocument();
				xml.Load(Path.Combine(MainForm.WorkDir, "Protocol.xml"));
				Assert.Equal(seen, xml.SelectSingleNode("//LINE2").InnerText);
			}
		finally
			{
				v.Close();
			}
		v = Open(file);
		Ui.Get<TextBox>(v, "TtextBox2").Text = "Not kept";
		v.Activate();
		Pump();
		// Cancel closes without saving, so the file keeps the line saved before.
		Ui.Call(v, "CancelButton_Click", null, EventArgs.Empty);
		Pump();
		Assert.False(v.Visible);
		var again = new EcgFileIO();
		again.loadEcgData(file, 0);
		Assert.Equal(seen, again.EG10);
	}

	/// <summary>
	/// Runs action, which waits for a window of type T, and lets look see the window and close it.
	/// </summary>
	static void With<T>(Action action, Action<T> look) where T : Form
	{
		var t = new Timer { Interval = 200 };
		t.Tick += (s, e) =>
			{
				T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
				if (f == null) return;
				// A visible form that is not active is activated and looked at only on a later
				// tick.
				if (Form.ActiveForm != f)
					{
						f.Activate();
						return;
					}
				// The timer stops before look runs, so look is called once.
				t.Stop();
				look(f);
			};
		t.Start();
		action();
		t.Stop();
	}

	[Fact]
	public void MoreMenuLineWidthExtractAndAnalysisWindows()
	{
		new XMLClass().LoadEcgProtocol(null, null, Path.GetDirectoryName(typeof(MainForm).Assembly.Location));
		var v = Open(Record(50, 3));
		try
			{
				Ui.Call(v, "ButtonLWplus_Click", null, EventArgs.Empty);
				Assert.Equal(2, MainForm.SignalThickness);
				Ui.Call(v, "ButtonLWmin_Click", null, EventArgs.Empty);
				Assert.Equal(1, MainForm.SignalThickness);
				Ui.Get<HScrollBar>(v, "hScrollBar1").Value = 5;
				Ui.Call(v, "ExtractButton_Click", null, EventArgs.Empty);
				Assert.Equal(1, MainForm.ExtractionDone);
				// Extracting adds one recording beside the original in WorkDir.
				Assert.Equal(2, Directory.GetFiles(MainForm.WorkDir, "*.F12").Length);
				Ui.Call(v, "Values_Click_1", null, EventArgs.Empty);
				var val = Application.OpenForms.OfType<ValForm>().Single();
				var rows = Ui.Get<ListView>(val, "listView1").Items;
				// Row 1 is lead II and its sixth column shows RRRR2; row 9 is V4 with PPM10 and
				// TTM10.
				Assert.Equal(new[] { "II", MainForm.RRRR2.ToString() }, new[] { rows[1].Text, rows[1].SubItems[5].Text });
				Assert.Equal(new[] { "V4", MainForm.PPM10.ToString(), MainForm.TTM10.ToString() }, new[] { rows[9].Text, rows[9].SubItems[2].Text, rows[9].SubItems[12].Text });
				val.Close();
				var list = Ui.Get<ListBox>(v, "listBox1");
				list.SelectedItem = "Sinus bradycardia";
				string why = null;
				With<MotivationForm>(() => Ui.Call(v, "MotivationButton_Click", null, EventArgs.Empty), f => { why = Ui.Get<TextBox>(f, "textBox1").Text; f.Close(); });
				Assert.StartsWith("Sinus bradycardia", why);
				// The motivation names the rate and the bounds 20 and 60 it was tested against.
				Assert.Contains("Freq " + MainForm.Frequentie + " > 20  <  60", why);
				int waiting = 0;
				int listed = -1;
				Exception arrow = null;
				With<RitmeForm>(() => Ui.Call(v, "RitmeButton_Click", null, EventArgs.Empty), f =>
					{
						// Slow with two P waves before each QRS lists nothing: the arrow then adds nothing.
						Ui.Get<RadioButton>(f, "BradRadioButton").Checked = true;
						Ui.Get<ComboBox>(f, "comboBox1").SelectedIndex = 3;
						listed = Ui.Get<ListBox>(f, "listBox1").Items.Count;
						arrow = Xunit.Record.Exception(() => Ui.Call(f, "ArrowButton_Click", null, EventArgs.Empty));
						Ui.Call(f, "CancelButton_Click", null, EventArgs.Empty);
						// waiting is 0 only if the window left RitmeAnalyse at 1; it is set to 1
						// afterwards either way.
						waiting = 1 - MainForm.RitmeAnalyse;
						MainForm.RitmeAnalyse = 1;
					});
				Assert.Equal(0, listed);
				Assert.Null(arrow);
				Assert.Equal(0, waiting);
				Assert.DoesNotContain(Application.OpenForms.OfType<RitmeForm>(), f => f.Visible);
				Ui.Call(v, "VectorButton_Click", null, EventArgs.Empty);
				var vecto = Application.OpenForms.OfType<VectoForm>().Single();
				Assert.True(vecto.Visible);
				vecto.Close();
			}
		finally
			{
				v.Close();
			}
	}

	[Fact]
	public void FourierShowsTheDerivedLeadsAndTheLowFrequencies()
	{
		Record();
		// All waves at 30 degrees make I and II equal, so III = II - I is flat.
		MainForm.EcgFileName = Synthetic.Write(Path.Combine(MainForm.WorkDir, "b.F12"), new Synthetic.Beat { PAxis = 30, QrsAxis = 30, TAxis = 30 });
		var f = new FourierForm();
		f.Show();
		try
			{
				Assert.True(Until(() => Count(Shot(Ui.Get<Panel>(f, "panel1")), Red) > 300));
				var b = Shot(Ui.Get<Panel>(f, "panel3"));
				// The bottom 30 rows are cut off before counting.
				b = b.Clone(new Rectangle(0, 0, b.Width, b.Height - 30), b.PixelFormat);
				// Fewer than 20 red pixels show lead III drawn as a flat line.
				Assert.True(Count(b, Red) < 20);
				// A 10 Hertz sine in II peaks at bin 34, and four times as far out in the 0..25 Hertz bins.
				int[] ii = Ui.Get<EcgFileIO>(f, "MyEcgFileIO").A2;
				// The test overwrites the loaded lead II with a 10 Hz sine of amplitude 100 at 300
				// samples a second.
				for (int i = 0; i < ii.Length; i++) ii[i] = (int)(100 * Math.Sin(2 * Math.PI * 10 * i / 300));
				Ui.Call(f, "Fourier", 2, 512);
				// The bin with the largest squared magnitude, skipping bin 0, is taken as the
				// peak.
				int peak = Enumerable.Range(1, 511).OrderBy(i => -(f.dx[i] * f.dx[i] + f.dy[i] * f.dy[i])).First();
				Ui.Get<RadioButton>(f, "radioButton2").Checked = true;
				Ui.Call(f, "Fourier", 2, 512);
				int low = Enumerable.Range(1, 511).OrderBy(i => -(f.dx[i] * f.dx[i] + f.dy[i] * f.dy[i])).First();
				// Eight bins either way allow for rounding of the peak.
				Assert.InRange(low, peak * 4 - 8, peak * 4 + 8);
			}
		finally
			{
				f.Close();
			}
	}
}
