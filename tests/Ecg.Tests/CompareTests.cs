using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ecg;
using Xunit;

public class CompareTests : IDisposable
{
	public CompareTests()
	{
		Ui.Reset();
		Ui.Drive();
		MainForm.compQRSmax = 120;
	}

	public void Dispose()
	{
		Ui.Clean();
	}

	/// <summary>
	/// A recording whose QRS and QT the viewer has stored, as its Save does.
	/// </summary>
	static string Viewed(string file, string name, int qrs, int qt)
	{
		string path = Synthetic.Write(Path.Combine(MainForm.WorkDir, file), new Synthetic.Beat(), 1, name);
		var io = new EcgFileIO();
		io.loadEcgData(path, 0);
		MainForm.QRStime = qrs;
		MainForm.QTtime = qt;
		MainForm.QTcTime = qt;
		io.saveViewEcgData(path, "", name, "Tina", "01/02/1960", "ID1", "F");
		return path;
	}

	/// <summary>
	/// The main window's Gaussian comparison of Peeters against the recordings close to it in rate,
	/// PQ and QRS (not Willems), the last row of the list too; the lines of the form it opens.
	/// </summary>
	static string[] GaussianLines()
	{
		Viewed("a.F12", "Aerts", 95, 380);
		Viewed("b.F12", "Bosmans", 105, 390);
		Viewed("c.F12", "Zegers", 115, 410);
		Viewed("p.F12", "Peeters", 110, 400);
		Viewed("w.F12", "Willems", 140, 300);
		MainForm main = Ui.Start();
		Ui.Get<ListView>(main, "listView1").Items.Cast<ListViewItem>().Single(i => i.Text == "Peeters").Selected = true;
		Ui.Call(main, "buttonComparator_Click", null, EventArgs.Empty);
		CompForm f = Application.OpenForms.OfType<CompForm>().Single();
		Application.DoEvents();
		string[] lines = Ui.Get<ListBox>(f, "listBox1").Items.Cast<string>().ToArray();
		main.Close();
		f.Close();
		return lines;
	}

	[Fact]
	public void GaussianComparisonAgainstSimilarRecordings()
	{
		string[] lines = GaussianLines();
		// QRS 95, 105, 115: mean 105, spread 8.2; the reference 110 lies above 73 % of the curve.
		// The reference itself is not counted.
		Assert.Equal("QRS: n = 3,  105 ± 8.2,  110 = 73 Percent,  60 - 120", lines[2]);
		Assert.StartsWith("QT: n = 3,  393 ± 12.5,  400 = 70 Percent", lines[3]);
		Assert.StartsWith("Frequency: n = 3,", lines[0]);
		// The statics loadEcgData sets hold the reference's values again.
		Assert.Equal("110", MainForm.StSSS3);
	}

	static void Pump(int ms)
	{
		for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; System.Threading.Thread.Sleep(10))
			{
				Application.DoEvents();
			}
	}

	[Fact]
	public void CompareWithTwoChosenRecordingsInTheViewer()
	{
		string[] files = new string[3];
		foreach (int i in new[] { 0, 1, 2 })
			{
				files[i] = Synthetic.Write(Path.Combine(MainForm.WorkDir, i + ".F12"), new Synthetic.Beat { Bpm = 60 + 10 * i }, 1, "P" + i);
				var io = new EcgFileIO();
				io.loadEcgData(files[i], 0);
				io.EG9 = "Conclusion " + i;
				io.saveViewEcgData(files[i], "", "", "", "01/02/1960", "", "M");
			}
		MainForm.EcgFileName = files[0];
		var main = new Form();
		main.Show();
		Pump(300);
		var v = new ViewForm(1000, true);
		v.Show();
		Pump(1000);
		// In the compare window the user ticks the second and third recordings and clicks OK.
		var t = new Timer { Interval = 100 };
		t.Tick += (o, e) =>
			{
				CompForm f = Application.OpenForms.OfType<CompForm>().FirstOrDefault();
				if (f == null) return;
				t.Stop();
				var list = Ui.Get<CheckedListBox>(f, "checkedListBox1");
				list.SetItemChecked(1, true);
				list.SetItemChecked(2, true);
				Ui.Call(f, "QuitButton_Click", null, EventArgs.Empty);
			};
		t.Start();
		Ui.Call(v, "CmpButton_Click", null, EventArgs.Empty);
		Assert.Equal(2, MainForm.CompFileCounter);
		var tabs = Ui.Get<TabControl>(v, "tabControl1");
		Assert.Equal(new[] { "Conc", "Hint", "Pers", "1", "2" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
		tabs.SelectedIndex = 4;
		Pump(300);
		Assert.Equal("Conclusion 2", Ui.Get<ListBox>(v, "listBox1").Items[0]);
		// The overlay: the chosen recording in the B arrays, drawn as the previous one.
		var chosen = new EcgFileIO();
		chosen.loadEcgData(files[2], 0);
		Assert.Equal(chosen.A2, MainForm.B2);
		Assert.Equal(1, Ui.Get<int>(v, "Previous"));
		v.Close();
		main.Close();
	}

	[Fact]
	public void AtMostTenRecordingsCanBeChosen()
	{
		for (int i = 0; i < 11; i++)
			{
				Synthetic.Write(Path.Combine(MainForm.WorkDir, i.ToString("00") + ".F12"), new Synthetic.Beat());
			}
		var f = new CompForm(1);
		f.Show();
		var list = Ui.Get<CheckedListBox>(f, "checkedListBox1");
		for (int i = 0; i < 11; i++)
			{
				list.SetItemChecked(i, true);
			}
		Ui.Call(f, "QuitButton_Click", null, EventArgs.Empty);
		Assert.Equal(10, MainForm.CompFileCounter);
	}

	[Fact]
	public void ChangedRangeIsUsedAndKeptAfterRestart()
	{
		var s = new SetupComp();
		s.Show();
		var grid = Ui.Get<DataGridView>(s, "dataGridView1");
		Assert.Equal("QRS", grid.Rows[3].Cells[0].Value);
		grid.Rows[3].Cells[2].Value = "130";
		Ui.Call(s, "buttonOk_Click", null, EventArgs.Empty);
		Assert.Equal(130, MainForm.compQRSmax);
		MainForm.InstallationDir = MainForm.WorkDir;
		new XMLClass().SaveEcgConfig(null, null, MainForm.InstallationDir);
		MainForm.compQRSmax = 120;
		Functies.XmlLaden();
		Assert.Equal(130, MainForm.compQRSmax);
		Assert.EndsWith("60 - 130", GaussianLines()[2]);
	}
}
