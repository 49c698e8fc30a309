using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ecg;
using Xunit;

/// <summary>
/// Rate, beats, reference points, filters and findings by rule, on recordings written by the
/// program's own saveRecordedEcgData from synthetic beats.
/// </summary>
public class AnalysisTests
{
	static string Fresh()
	{
		string dir = Path.Combine(Path.GetTempPath(), "analysis-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		Directory.SetCurrentDirectory(dir);
		MainForm.WorkDir = dir;
		MainForm.InstallationDir = AppDomain.CurrentDomain.BaseDirectory;
		MainForm.ShowRefPoints = 0;
		MainForm.FREQSENS = 50;
		MainForm.GlobalFilter = 1;
		MainForm.GlobalDriftFilter = 0;
		MainForm.Filter5060Hertz = 1;
		MainForm.TAAL = 3;
		return dir;
	}

	static T Field<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	static void Call(object o, string name)
	{
		o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });
	}

	/// <summary>
	/// The main window as the program starts it, listing MainForm.WorkDir.
	/// </summary>
	static MainForm Main(string dir)
	{
		MainForm main = new MainForm();
		Field<Timer>(main, "timer1").Enabled = false;
		MainForm.WorkDir = dir;
		MainForm.InstallationDir = AppDomain.CurrentDomain.BaseDirectory;
		MainForm.TAAL = 3;
		main.Show();
		Application.DoEvents();
		return main;
	}

	static int Ms(int samples)
	{
		return samples * 10 / 3;
	}

	[Fact]
	public void LoadingGivesRateBeatsAndReferencePointsAndTheListShowsThem()
	{
		string dir = Fresh();
		string file = Synthetic.Write(Path.Combine(dir, "a.F12"), new Synthetic.Beat());
		EcgFileIO io = new EcgFileIO();
		io.loadEcgData(file, 0);

		Assert.Equal(72, Functies.FrequentieBepalen(io.A1, io.A2, io.A7, io.A8, io.A9, io.A10, io.A11, io.A12));
		// The model's P waves start at 0.25 s + n * 60/72 s, its QRS 160 ms later.
		int[] onsets = Enumerable.Range(0, 12).Select(n => (int)Math.Round((0.41 + n * 60.0 / 72) * 300)).ToArray();
		int[] points = MainForm.GRAPHPOINT.TakeWhile(p => p != 1).ToArray();
		Assert.Equal(onsets.Length, points.Length);
		Assert.All(onsets.Zip(points, (o, p) => p - o), d => Assert.InRange(d, -3, 3));
		Assert.All(MainForm.GRAPHPOINT.Skip(points.Length), p => Assert.Equal(1, p));

		int[] aip = io.AIP;
		Assert.Contains(aip[2], points.Skip(1));
		Assert.InRange(Ms(aip[2] - aip[0]), 150, 175);
		Assert.InRange(Ms(aip[1] - aip[0]), 90, 125);
		Assert.InRange(Ms(aip[3] - aip[2]), 80, 110);
		Assert.InRange(Ms(aip[5] - aip[2]), 350, 390);
		Assert.True(aip[3] < aip[4] && aip[4] < aip[5]);

		// The intervals go into the file the way the viewer's save writes them, and the main
		// window lists them from there.
		MainForm.EcgFileName = file;
		new EcgProtocol().LocalProtocol();
		io.saveViewEcgData(file, "", "Test", "Tina", "01/02/1960", "ID1", "F");
		MainForm main = Main(dir);
		ListViewItem row = Field<ListView>(main, "listView1").Items[0];
		Assert.Equal("072", row.SubItems[5].Text);
		Assert.InRange(int.Parse(row.SubItems[6].Text), 150, 175);
		Assert.InRange(int.Parse(row.SubItems[7].Text), 80, 110);
		Assert.InRange(int.Parse(row.SubItems[8].Text), 350, 390);
		Assert.InRange(int.Parse(row.SubItems[9].Text), 385, 425);
		main.Close();
	}

	[Fact]
	public void NoPWaveAndNoBeat()
	{
		string dir = Fresh();
		EcgFileIO io = new EcgFileIO();
		io.loadEcgData(Synthetic.Write(Path.Combine(dir, "nop.F12"), new Synthetic.Beat { PWave = false }), 0);
		Assert.Equal(0, io.AIP[0]);
		Assert.Equal(0, io.AIP[1]);
		Assert.InRange(Ms(io.AIP[3] - io.AIP[2]), 80, 110);

		// A flat line has no beats: rate 0, no beat points, the reference points stay, and the
		// measurements still run with the fallback rate.
		MainForm.EcgFileName = Path.Combine(dir, "flat.F12");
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
		new EcgProtocol().LocalProtocol();
		Assert.Equal(72, MainForm.Frequentie);
	}
}

