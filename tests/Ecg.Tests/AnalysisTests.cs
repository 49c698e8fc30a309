/*
 * Checks the analysis from end to end: synthetic beats are written to files by the program's own
 * save, loaded back through EcgFileIO, and then the rate, beat points (MainForm.GRAPHPOINT),
 * reference points (AIP), filters and rule findings are checked against the model. Most state
 * lives in MainForm statics, so each test sets them before the call that reads them. xUnit builds
 * a new instance for every test, so the constructor gives each one a fresh Ui.Reset, a working
 * folder from Ui.Drive and fixed filter settings. Dispose calls Ui.Clean.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ecg;
using Xunit;

/// <summary>
/// Rate, beats, reference points, filters and findings by rule, on recordings written by the
/// program's own saveRecordedEcgData from synthetic beats.
/// </summary>
public class AnalysisTests : IDisposable
{
	/// <summary>
	/// The folder returned by Ui.Drive, in which every test writes its recordings.
	/// </summary>
	readonly string work;

	public AnalysisTests()
	{
		Ui.Reset();
		work = Ui.Drive();
		// Fixed settings, so a test does not depend on what an earlier test or a saved config left
		// behind; Filtered overwrites the three filter statics, and these lines set them again for
		// the next test.
		MainForm.ShowRefPoints = 0;
		MainForm.FREQSENS = 50;
		MainForm.GlobalFilter = 1;
		MainForm.GlobalDriftFilter = 0;
		MainForm.Filter5060Hertz = 1;
	}

	public void Dispose()
	{
		Ui.Clean();
	}

	/// <summary>
	/// Converts samples to milliseconds at 300 samples per second, with integer truncation: 48
	/// samples gives 160 ms and 49 gives 163.
	/// </summary>
	static int Ms(int samples)
	{
		return samples * 10 / 3;
	}

	[Fact]
	public void LoadingGivesRateBeatsAndReferencePointsAndTheListShowsThem()
	{
		string file = Synthetic.Write(Path.Combine(work, "a.F12"), new Synthetic.Beat());
		EcgFileIO io = new EcgFileIO();
		io.loadEcgData(file, 0);

		// The default beat runs at 72 per minute, the same rate the onset formula below assumes.
		Assert.Equal(72, Functies.FrequentieBepalen(io.A1, io.A2, io.A7, io.A8, io.A9, io.A10, io.A11, io.A12));
		// The model's P waves start at 0.25 s + n * 60/72 s, its QRS 160 ms later.
		int[] onsets = Enumerable.Range(0, 12).Select(n => (int)Math.Round((0.41 + n * 60.0 / 72) * 300)).ToArray();
		// Onsets at 300 Hz: 0.41 s is 123 samples and each beat adds 250, so the twelfth onset is
		// at 2873 and still lies inside the 3000 samples. GRAPHPOINT holds the beat points first
		// and 1 in each unused slot, so the points end at the first 1.
		int[] points = MainForm.GRAPHPOINT.TakeWhile(p => p != 1).ToArray();
		Assert.Equal(onsets.Length, points.Length);
		// Each detected point must lie within 3 samples (10 ms) of its model onset.
		Assert.All(onsets.Zip(points, (o, p) => p - o), d => Assert.InRange(d, -3, 3));
		Assert.All(MainForm.GRAPHPOINT.Skip(points.Length), p => Assert.Equal(1, p));

		int[] aip = io.AIP;
		// aip[2] must be one of the beat points, but not the first. The ranges that follow bracket
		// the model: aip[0] to aip[2] spans its 160 ms.
		Assert.Contains(aip[2], points.Skip(1));
		Assert.InRange(Ms(aip[2] - aip[0]), 150, 175);
		Assert.InRange(Ms(aip[1] - aip[0]), 90, 125);
		Assert.InRange(Ms(aip[3] - aip[2]), 80, 110);
		Assert.InRange(Ms(aip[5] - aip[2]), 350, 390);
		Assert.True(aip[3] < aip[4] && aip[4] < aip[5]);

		// The intervals go into the file the way the viewer's save writes them, and the main
		// window lists them from there.
		MainForm.EcgFileName = file;
		// LocalProtocol fills the measurement statics that saveViewEcgData writes, so it has to
		// run before the save.
		new EcgProtocol().LocalProtocol();
		io.saveViewEcgData(file, "", "Test", "Tina", "01/02/1960", "ID1", "F");
		MainForm main = Ui.Start();
		ListViewItem row = Ui.Get<ListView>(main, "listView1").Items[0];
		// The columns after the file name are rate (three digits, "072"), then PQ, QRS, QT and
		// QTc.
		Assert.Equal("072", row.SubItems[5].Text);
		Assert.InRange(int.Parse(row.SubItems[6].Text), 150, 175);
		Assert.InRange(int.Parse(row.SubItems[7].Text), 80, 110);
		Assert.InRange(int.Parse(row.SubItems[8].Text), 350, 390);
		Assert.InRange(int.Parse(row.SubItems[9].Text), 385, 425);
	}

	static int[] Wave(Func<int, double> f)
	{
		// 3000 samples (10 s at 300 Hz) around 2048, rounded to int.
		return Enumerable.Range(0, 3000).Select(i => (int)Math.Round(2048 + f(i))).ToArray();
	}

	static double Sine(double hz, int i)
	{
		return Math.Sin(2 * Math.PI * hz * i / 300);
	}

	/// <summary>
	/// The amplitude of the hz component of a[300..2700).
	/// </summary>
	static double Amplitude(int[] a, double hz)
	{
		// A single-frequency Fourier sum over the 2400 middle samples; 2/N times its magnitude
		// gives the peak amplitude. At 40·sin at 50 Hz the sine sum is 40·1200, so the result is
		// 40. Each tested frequency makes whole cycles in 2400 samples, so the 2048 offset cancels
		// out. Skipping the first and last second keeps filter start and end effects out.
		double re = 0, im = 0;
		for (int i = 300; i < 2700; i++)
			{
				re += a[i] * Math.Cos(2 * Math.PI * hz * i / 300);
				im += a[i] * Math.Sin(2 * Math.PI * hz * i / 300);
			}
		return 2 * Math.Sqrt(re * re + im * im) / 2400;
	}

	static int[] Filtered(int[] a, int filter, int drift, int mains)
	{
		MainForm.GlobalFilter = filter;
		MainForm.GlobalDriftFilter = drift;
		MainForm.Filter5060Hertz = mains;
		// CentralFilter works in place through ref, so a copy keeps the input intact for the next
		// call.
		int[] b = (int[])a.Clone();
		new EcgFilter().CentralFilter(ref b, 0, 3000, MainForm.Gelijkmaker, 1);
		return b;
	}

	[Fact]
	public void EachFilterDoesWhatItsNameSaysAndASpikeIsRemoved()
	{
		int[] mixed = Wave(i => 100 * Sine(5, i) + 40 * Sine(50, i) + 40 * Sine(100, i));
		// With GlobalFilter 0 the wave is left unchanged, even though Filter5060Hertz is 1.
		Assert.Equal(mixed, Filtered(mixed, 0, 0, 1));
		// Filter 2 removes 100 Hz but keeps more than a quarter of 50 Hz. Filter 1 with mains 1
		// notches 50 Hz and keeps 100 Hz; mains 2 notches 60 Hz.
		int[] narrow = Filtered(mixed, 2, 1, 0);
		Assert.True(Amplitude(narrow, 100) < 2 && Amplitude(narrow, 50) > 10 && Amplitude(narrow, 5) > 95);
		int[] notched = Filtered(mixed, 1, 0, 1);
		Assert.True(Amplitude(notched, 50) < 2 && Amplitude(notched, 100) > 20 && Amplitude(notched, 5) > 95);
		Assert.True(Amplitude(Filtered(Wave(i => 40 * Sine(60, i)), 1, 0, 2), 60) < 2);
		int[] ramp = Wave(i => i / 10.0);
		// For the bare ramp the rise is 284.95 − 14.95 = 270. The drift filter must cut it by more
		// than 10 beyond what filter 1 alone does.
		Func<int[], double> rise = a => a.Skip(2700).Average() - a.Take(300).Average();
		Assert.True(rise(Filtered(ramp, 1, 1, 1)) < rise(Filtered(ramp, 1, 0, 1)) - 10);
		Assert.True(rise(Filtered(ramp, 1, 0, 1)) < rise(ramp) - 1);

		// A one-sample spike in lead I, written and read back by the program; the load and
		// pressure values of the block reach the trend arrays.
		MainForm.EcgFileName = Path.Combine(work, "spike.F12");
		EcgFileIO io = new EcgFileIO();
		Synthetic.Fill(io, new Synthetic.Beat());
		// A one-sample spike of 1000 in lead I. After the save and load it must sit within 5 of
		// the mean of its neighbours, and lead A5 is checked as well.
		io.A1[1500] += 1000;
		int counter = 0;
		// Block 1 with 75, 130 and 85, which must land at index 0 of LOADWGRAPH, RRSGRAPH and
		// RRDGRAPH.
		io.saveRecordedEcgData(MainForm.EcgFileName, 1, ref counter, 75, 130, 85);
		io.loadEcgData(MainForm.EcgFileName, 0);
		Assert.InRange(io.A1[1500] - (io.A1[1499] + io.A1[1501]) / 2, -5, 5);
		Assert.InRange(io.A5[1500] - (io.A5[1499] + io.A5[1501]) / 2, -5, 5);
		Assert.Equal(new[] { 75, 130, 85 }, new[] { MainForm.LOADWGRAPH[0], MainForm.RRSGRAPH[0], MainForm.RRDGRAPH[0] });
		// An appended block keeps its own values, and the viewer's save keeps those of block 0.
		io.saveRecordedEcgData(MainForm.EcgFileName, 2, ref counter, 100, 150, 95);
		io.saveViewEcgData(MainForm.EcgFileName, "", "Test", "Tina", "01/02/1960", "ID1", "F");
		// Both blocks are read back after the viewer's save has rewritten the file, so both sets
		// of values must survive it.
		io.loadEcgData(MainForm.EcgFileName, 1);
		io.loadEcgData(MainForm.EcgFileName, 0);
		Assert.Equal(new[] { 75, 130, 85, 100, 150, 95 }, new[] { MainForm.LOADWGRAPH[0], MainForm.RRSGRAPH[0], MainForm.RRDGRAPH[0],
			MainForm.LOADWGRAPH[1], MainForm.RRSGRAPH[1], MainForm.RRDGRAPH[1] });
	}

	[Fact]
	public void TheShippedRulesListWhatMatchesAndThePopulationSearchFindsIt()
	{
		// Each entry holds a file name, a beat model and the expected rule names, joined by "|" in
		// list order.
		var recordings = new[] {
			Tuple.Create("Normal", new Synthetic.Beat(), "Normal sinus rhythm"),
			Tuple.Create("Fast", new Synthetic.Beat { Bpm = 120 }, "Sinus tachycardia"),
			Tuple.Create("Slow", new Synthetic.Beat { Bpm = 45 }, "Sinus bradycardia"),
			Tuple.Create("LongQT", new Synthetic.Beat { QtcMs = 500 }, "Normal sinus rhythm|Long QTc interval"),
			Tuple.Create("Wide", new Synthetic.Beat { QrsMs = 140 }, "Normal sinus rhythm|Wide QRS complex"),
			Tuple.Create("Block", new Synthetic.Beat { PqMs = 240 }, "First degree AV block"),
			Tuple.Create("NoP", new Synthetic.Beat { PWave = false }, "Rhythm without P waves"),
			Tuple.Create("Low", new Synthetic.Beat { RmV = 0.4 }, "Normal sinus rhythm|Low voltage in the limb leads") };
		// Ecgprotocol.xml ships beside the program, here the test's own folder.
		string shipped = AppDomain.CurrentDomain.BaseDirectory;
		new XMLClass().LoadEcgProtocol(null, EventArgs.Empty, shipped);
		// Rules run with the installation folder set to the working folder; it is set back to the
		// shipped folder before the main window reloads the rules.
		MainForm.InstallationDir = work;
		foreach (var r in recordings)
			{
				MainForm.EcgFileName = Synthetic.Write(Path.Combine(work, r.Item1 + ".F12"), r.Item2, 1, r.Item1);
				EcgFileIO io = new EcgFileIO();
				io.loadEcgData(MainForm.EcgFileName, 0);
				ListBox found = new ListBox();
				new EcgProtocol().BuildProtocolListBox(null, EventArgs.Empty, found, io.A7, io.AIP);
				Assert.Equal(r.Item3, string.Join("|", found.Items.Cast<string>()));
			}
		// A bracket against an operator stays after the terms are replaced; it must not block
		// the reduction: (TRUE AND TRUE) AND FALSE.
		MainForm.pth[0].Line0 = "(RRRR1<9999 AND RRRR1<9999)AND RRRR1>9999";
		MainForm.EcgFileName = Path.Combine(work, "Normal.F12");
		EcgFileIO normal = new EcgFileIO();
		normal.loadEcgData(MainForm.EcgFileName, 0);
		ListBox listed = new ListBox();
		new EcgProtocol().BuildProtocolListBox(null, EventArgs.Empty, listed, normal.A7, normal.AIP);
		Assert.DoesNotContain("Normal sinus rhythm", listed.Items.Cast<string>());

		// Extra menu, population search: the user picks "Long QTc interval".
		MainForm main = Ui.Start();
		// Set before the button so that the rules it loads are the shipped ones, replacing the
		// changed rule 0.
		MainForm.InstallationDir = shipped;
		main.LoadEcgProtocolButton_Click(main, EventArgs.Empty);
		// PopulationButton_Click only returns once Population closes, so a timer on the UI thread
		// finds the visible form, stops itself so it fires only once, picks the rule and quits the
		// form.
		Timer pick = new Timer { Interval = 50 };
		pick.Tick += (s, e) =>
			{
				Population population = Application.OpenForms.OfType<Population>().FirstOrDefault(f => f.Visible);
				if (population != null)
					{
						pick.Stop();
						Ui.Get<ListBox>(population, "listBox1").SelectedItem = "Long QTc interval";
						Ui.Call(population, "QuitButton_Click", population, EventArgs.Empty);
					}
			};
		pick.Start();
		Ui.Call(main, "PopulationButton_Click", main, EventArgs.Empty);
		Assert.Equal(new[] { "LongQT" }, Ui.Get<ListView>(main, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text));
	}

	[Fact]
	public void NoPWaveNoBeatAndSavedRules()
	{
		EcgFileIO io = new EcgFileIO();
		io.loadEcgData(Synthetic.Write(Path.Combine(work, "nop.F12"), new Synthetic.Beat { PWave = false }), 0);
		// Without a P wave, the P points aip[0] and aip[1] stay 0 while QRS is still found.
		Assert.Equal(0, io.AIP[0]);
		Assert.Equal(0, io.AIP[1]);
		Assert.InRange(Ms(io.AIP[3] - io.AIP[2]), 80, 110);

		// A flat line has no beats: rate 0, no beat points, the reference points stay, and the
		// measurements still run with the fallback rate.
		MainForm.EcgFileName = Path.Combine(work, "flat.F12");
		io = new EcgFileIO();
		for (int i = 0; i < 3000; i++)
			{
				io.A1[i] = io.A2[i] = io.A7[i] = io.A8[i] = io.A9[i] = io.A10[i] = io.A11[i] = io.A12[i] = 2048;
			}
		int counter = 0;
		io.saveRecordedEcgData(MainForm.EcgFileName, 1, ref counter, 0, 0, 0);
		io.loadEcgData(MainForm.EcgFileName, 0);
		Assert.Equal(0, Functies.FrequentieBepalen(io.A1, io.A2, io.A7, io.A8, io.A9, io.A10, io.A11, io.A12));
		Assert.All(MainForm.GRAPHPOINT, p => Assert.Equal(1, p));
		Assert.Equal(new int[6], io.AIP);
		// With a rate of 0, LocalProtocol falls back to 72.
		new EcgProtocol().LocalProtocol();
		Assert.Equal(72, MainForm.Frequentie);

		// Saved rules load back as they were, and unused slots stay without names.
		for (int i = 0; i < 100; i++)
			{
				// Clears the first 100 rules, so that only what the shipped file holds gets
				// filled.
				MainForm.pth[i] = new MainForm.Pathology();
			}
		XMLClass xml = new XMLClass();
		xml.LoadEcgProtocol(null, EventArgs.Empty, AppDomain.CurrentDomain.BaseDirectory);
		MainForm.Pathology low = MainForm.pth[7];
		// Rule 7 is set aside, saved and cleared, then read back and must match. Rule 8, which the
		// shipped file does not fill, keeps a null English name because the save leaves unset
		// texts out.
		xml.SaveEcgProtocol(null, EventArgs.Empty, work);
		MainForm.pth[7] = new MainForm.Pathology();
		xml.LoadEcgProtocol(null, EventArgs.Empty, work);
		Assert.Equal(low, MainForm.pth[7]);
		Assert.Null(MainForm.pth[8].English);
	}

	[Fact]
	public void ABracketedSumInARuleTermIsComputed()
	{
		EcgProtocol protocol = new EcgProtocol();
		MainForm.RRRR1 = 45;
		// 45 − 20 = 25, which is not above 30 but is above 20. The true result comes back as "TRUE
		// " with a trailing space, five characters like "FALSE". The wave and reference arrays are
		// all zeros because the term reads only RRRR1.
		Assert.Equal("FALSE", protocol.Uitvoeren("(RRRR1-20)>30", 0, new int[3000], new int[6]));
		Assert.Equal("TRUE ", protocol.Uitvoeren("(RRRR1-20)>20", 0, new int[3000], new int[6]));
		Assert.Equal("25", protocol.Calcul("(RRRR1-20)", new int[3000], new int[6]));
	}
}
