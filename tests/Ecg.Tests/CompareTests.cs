using System;
using System.IO;
using System.Windows.Forms;
using Ecg;
using Xunit;

public class CompareTests : IDisposable
{
	public CompareTests()
	{
		Ui.Clean();
		MainForm.WorkDir = Path.Combine(Path.GetTempPath(), "compare-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(MainForm.WorkDir);
		MainForm.InstallationDir = MainForm.WorkDir;
		MainForm.TAAL = 3;
		MainForm.compQRSmax = 120;
	}

	public void Dispose()
	{
		Ui.Clean();
	}

	/// <summary>
	/// A recording whose QRS and QT the viewer has stored, as its Save does.
	/// </summary>
	static string Viewed(string name, int qrs, int qt)
	{
		string path = Synthetic.Write(Path.Combine(MainForm.WorkDir, name), new Synthetic.Beat());
		var io = new EcgFileIO();
		io.loadEcgData(path, 0);
		MainForm.QRStime = qrs;
		MainForm.QTtime = qt;
		MainForm.QTcTime = qt;
		io.saveViewEcgData(path, "", "Test", "Tina", "01/02/1960", "ID1", "F");
		return path;
	}

	/// <summary>
	/// The main window's pre-selection: the reference, three similar recordings and one that was
	/// never viewed (no stored values), the rest "".
	/// </summary>
	static string[] GaussianLines()
	{
		string reference = Viewed("r.F12", 110, 400);
		string[] list = { reference, Viewed("a.F12", 90, 380), Viewed("b.F12", 100, 390), Viewed("c.F12", 110, 410),
			Synthetic.Write(Path.Combine(MainForm.WorkDir, "u.F12"), new Synthetic.Beat()) };
		for (int i = 0; i < MainForm.GlobalFileStrings.Length; i++)
			{
				MainForm.GlobalFileStrings[i] = i < list.Length ? list[i] : "";
			}
		MainForm.EcgFileName = reference;
		var f = new CompForm(0);
		f.Show();
		Application.DoEvents();
		var items = Ui.Get<ListBox>(f, "listBox1").Items;
		string[] lines = new string[items.Count];
		items.CopyTo(lines, 0);
		f.Close();
		return lines;
	}

	[Fact]
	public void GaussianComparisonAgainstSimilarRecordings()
	{
		string[] lines = GaussianLines();
		// QRS 90, 100, 110: mean 100, spread 8.2; the reference 110 lies above 89 % of the curve.
		// The reference itself and the never viewed recording are not counted.
		Assert.Equal("QRS: n = 3,  100 ± 8.2,  110 = 89 Percent,  60 - 120", lines[2]);
		Assert.StartsWith("QT: n = 3,  393 ± 12.5,  400 = 70 Percent", lines[3]);
		// The statics loadEcgData sets hold the reference's values again.
		Assert.Equal("110", MainForm.StSSS3);
	}

	[Fact]
	public void CompareWithTwoChosenRecordings()
	{
		for (int i = 0; i < 3; i++)
			{
				Synthetic.Write(Path.Combine(MainForm.WorkDir, i + ".F12"), new Synthetic.Beat());
			}
		var f = new CompForm(1);
		f.Show();
		var list = Ui.Get<CheckedListBox>(f, "checkedListBox1");
		list.SetItemChecked(0, true);
		list.SetItemChecked(2, true);
		Ui.Call(f, "QuitButton_Click", null, EventArgs.Empty);
		Assert.False(f.Visible);
		Assert.Equal(2, MainForm.CompFileCounter);
		Assert.Equal("0.F12", Path.GetFileName(MainForm.GlobalStrings[0]));
		Assert.Equal("2.F12", Path.GetFileName(MainForm.GlobalStrings[1]));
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
		new XMLClass().SaveEcgConfig(null, null, MainForm.InstallationDir);
		MainForm.compQRSmax = 120;
		Functies.XmlLaden();
		Assert.Equal(130, MainForm.compQRSmax);
		Assert.EndsWith("60 - 130", GaussianLines()[2]);
	}
}
