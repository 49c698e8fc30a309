/*
 * Drives the main window through its handlers, using recordings whose measurements and conclusion
 * lines Recording stores the way the viewer's save does, and reads the list, text boxes and files
 * back. Each test starts from Ui.Reset, the folder Ui.Drive returns and Ascend set to 1. Ui.Start
 * opens the window, Ui.Call invokes its private handlers, and Ui.Answer answers a message box and
 * returns its text. A modal Setup form is handled by a WinForms timer that finds it and clicks
 * through. The last test runs the built program as separate processes under X and steers it with
 * xdotool.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ecg;
using Xunit;

/// <summary>
/// The main window: start, settings, the list of recordings, search, sort, delete, quick view,
/// the example library, the patient interfaces and Setup.
/// </summary>
public class MainWindowTests : IDisposable
{
	readonly string work;

	public MainWindowTests()
	{
		Ui.Reset();
		work = Ui.Drive();
		// Fixes the starting sort direction, so the order checks do not depend on an earlier
		// setting.
		MainForm.Ascend = 1;
	}

	public void Dispose()
	{
		Ui.Clean();
	}

	/// <summary>
	/// Writes a recording with stored measurements and conclusion lines, as the viewer's save does.
	/// </summary>
	static string Recording(string file, string name, string firstName, string birth, string id, int blocks = 1, string header = "")
	{
		Synthetic.Write(file, new Synthetic.Beat(), blocks, name, firstName, birth, id);
		EcgFileIO io = new EcgFileIO();
		io.loadEcgData(file, 0);
		// Fixed PQ, QRS, QT and QTc: every row then shows 160, 096, 380 and 410. EG9 is a
		// conclusion line; EG10 is a note that the quick view must not show.
		io.AIP[0] = 50;
		MainForm.PQtime = 160;
		MainForm.QRStime = 96;
		MainForm.QTtime = 380;
		MainForm.QTcTime = 410;
		io.EG9 = "Sinus rhythm " + name;
		io.EG10 = "temp note";
		io.saveViewEcgData(file, header, name, firstName, birth, id, "M");
		return file;
	}

	static ListView List(MainForm main)
	{
		return Ui.Get<ListView>(main, "listView1");
	}

	[Fact]
	public void FirstStartTakesTheDefaultsAndOpensSetup()
	{
		Assert.Equal(0, Functies.XmlLaden());
		Assert.Equal(@"C:\EcgF12", MainForm.WorkDir);
		Assert.Equal("", MainForm.WorkDir30);
		Assert.Equal("User2", MainForm.User2);
		using (MainForm main = new MainForm())
			{
				// timer1 running right after construction is the check the test uses for Setup
				// opening on first start.
				Assert.True(Ui.Get<System.Windows.Forms.Timer>(main, "timer1").Enabled);
				Assert.Equal(System.Drawing.Color.FromArgb(255, 0xFF, 0xFF, 0xE1), main.BackColor);
				Assert.Equal(System.Drawing.Color.FromArgb(255, 0, 0, 0xFF), Ui.Get<Button>(main, "QuitButton").BackColor);
			}
	}

	[Fact]
	public void ListShowsTheRecordingsWithTheirStoredValues()
	{
		Recording(work + "/a.F12", "Peeters", "Piet", "12/11/1971", "D200");
		string b = Recording(work + "/b.F12", "Maes", "Marie", "1980/07/21", "D300", 3);
		// The rate is padded to three digits, as the list shows it: 72 becomes "072".
		string rate = (MainForm.Frequentie < 100 ? "0" : "") + MainForm.Frequentie;
		MainForm main = Ui.Start();
		ListView list = List(main);
		Assert.Equal("2", Ui.Get<TextBox>(main, "CounterTextBox").Text);
		// Rows are sorted by name, so Maes comes first. The last column grows by ten per block,
		// five digits wide: three blocks give "00030" and one gives "00010". A birth date of
		// "12/11/1971" is shown as "1971/11/12".
		Assert.Equal(new[] { "Maes", "Marie", "1980/07/21", "D300", b, rate, "160", "096", "380", "410", "00030" },
			list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
		Assert.Equal("1971/11/12", list.Items[1].SubItems[2].Text);
		Assert.Equal("00010", list.Items[1].SubItems[10].Text);
	}

	[Fact]
	public void SearchSortAndDelete()
	{
		Recording(work + "/a.F12", "Peeters", "Piet", "12/11/1971", "D200");
		Recording(work + "/b.F12", "Maes", "Marie", "1980/07/21", "D300");
		string c = Recording(work + "/c.F12", "Martens", "Mia", "01/01/1990", "D400");
		// TAAL 2 switches the texts: the print button and the delete question change language.
		MainForm.TAAL = 2;
		MainForm main = Ui.Start();
		Assert.Equal("&Drucken", Ui.Get<Button>(main, "PrintButton").Text);
		ListView list = List(main);
		TextBox search = Ui.Get<TextBox>(main, "textBox1");
		// Typing selects the first name that starts with "ma"; Down moves to the next match,
		// Martens, and skips Peeters.
		search.Text = "ma";
		Assert.Equal("Maes", list.SelectedItems[0].Text);
		Ui.Call(main, "textBox1_KeyDown", search, new KeyEventArgs(Keys.Down));
		Assert.Equal("Martens", list.SelectedItems[0].Text);

		// Column 3 is the ID. The first click puts D200 (Peeters) on top and the second reverses
		// it, putting D400 (Martens) on top.
		Ui.Call(main, "ColumnClick", list, new ColumnClickEventArgs(3));
		Assert.Equal("Peeters", list.Items[0].Text);
		Ui.Call(main, "ColumnClick", list, new ColumnClickEventArgs(3));
		Assert.Equal("Martens", list.Items[0].Text);

		// No keeps the file, and the question must name it. Yes deletes the selected Martens file,
		// and both the list and the counter drop to 2.
		string question = Ui.Answer(DialogResult.No, () => Ui.Call(main, "listView1_KeyDown", list, new KeyEventArgs(Keys.Delete)));
		Assert.StartsWith("Eliminieren ", question);
		Assert.Contains(c, question);
		Assert.True(File.Exists(c));
		Ui.Answer(DialogResult.Yes, () => Ui.Call(main, "listView1_KeyDown", list, new KeyEventArgs(Keys.Delete)));
		Assert.False(File.Exists(c));
		Assert.Equal(2, list.Items.Count);
		Assert.Equal("2", Ui.Get<TextBox>(main, "CounterTextBox").Text);
	}

	[Fact]
	public void QuickViewShowsTheStoredConclusionLines()
	{
		Recording(work + "/a.F12", "Peeters", "Piet", "12/11/1971", "D200");
		MainForm main = Ui.Start();
		List(main).Items[0].Selected = true;
		Ui.Call(main, "QuickViewButton_Click", null, EventArgs.Empty);
		TextBox box = Ui.Get<TextBox>(main, "textBoxProtocol");
		Assert.True(box.Visible);
		Assert.Contains("Sinus rhythm Peeters", box.Text);
		Assert.DoesNotContain("temp", box.Text);
	}

	[Fact]
	public void LibraryListsItsRecordingsByTab()
	{
		// The library is the Ecgbibnew folder beside the working folder. Headers put recordings on
		// tabs, and the name "NORMAAL" is listed as "Normal"; ticking BibCheckBox writes
		// BibData.txt there.
		string lib = Path.Combine(Path.GetDirectoryName(work), "Ecgbibnew");
		Recording(lib + "/1.F12", "Alpha", "A", "01/01/1950", "L1", 1, "infarct anterior");
		Recording(lib + "/2.F12", "Beta", "B", "01/01/1960", "L2", 1, "wpw");
		Recording(lib + "/3.F12", "NORMAAL", "", "01/01/1970", "L3");
		MainForm main = Ui.Start();
		Ui.Get<CheckBox>(main, "BibCheckBox").Checked = true;
		Assert.True(File.Exists(lib + "/BibData.txt"));
		ListView list = List(main);
		Assert.Equal(new[] { "Alpha", "Beta", "Normal" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray());
		Assert.Equal("096", list.Items[0].SubItems[7].Text);
		Ui.Get<TabControl>(main, "tabControl1").SelectedIndex = 1;
		Assert.Equal("Alpha", list.Items.Cast<ListViewItem>().Single().Text);
	}

	[Fact]
	public void PatientInterfacesSelectThePatientsRow()
	{
		Recording(work + "/a.F12", "Peeters", "Piet", "12/11/1971", "D200");
		Recording(work + "/b.F12", "Maes", "Marie", "1980/07/21", "D300");
		Recording(work + "/c.F12", "Martens", "Mia", "01/01/1990", "D400");
		Recording(work + "/d.F12", "Peeters", "Karel", "02/02/1992", "D500");
		// Both patient files live in the shared installation folder, so finally removes them even
		// when an assertion fails.
		string data = Path.Combine(Ui.InstallationDir, "Data.txt");
		string xml = Path.Combine(Ui.InstallationDir, "careconnect_test.xml");
		try
			{
				// Interfacing 4 reads name, first name, birth date and ID from Data.txt at start,
				// which picks Karel out of the two Peeters rows; Interfacing 3 with the XML file
				// picks Piet.
				File.WriteAllText(data, "Peeters\nKarel\n02/02/1992\nD500\n");
				MainForm.Interfacing = 4;
				MainForm main = Ui.Start();
				Assert.Equal("Karel", List(main).SelectedItems[0].SubItems[1].Text);

				File.WriteAllText(xml, "<Patient>\n<LastName>Peeters</LastName>\n<FirstName>Piet</FirstName>\n<Sex>M</Sex>\n</Patient>\n");
				MainForm.Interfacing = 3;
				Ui.Call(main, "BibCheckBox_CheckedChanged", null, EventArgs.Empty);
				Assert.Equal("Piet", List(main).SelectedItems[0].SubItems[1].Text);
			}
		finally
			{
				File.Delete(data);
				File.Delete(xml);
			}
	}

	[Fact]
	public void SetupChangesAreKeptAndReadBackAtTheNextStart()
	{
		string other = Path.Combine(Path.GetDirectoryName(work), "Other");
		Directory.CreateDirectory(other);
		Recording(other + "/x.F12", "Peeters", "Piet", "12/11/1971", "D200");
		MainForm main = Ui.Start();
		// The working folder is empty; the recording sits only in Other until Setup switches to
		// it.
		Assert.Empty(List(main).Items);
		System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
		int ports = -1;
		t.Tick += (s, e) =>
			{
				SetupForm setup = Application.OpenForms.OfType<SetupForm>().FirstOrDefault();
				if (setup == null) return;
				t.Stop();
				// Activated is called by hand to fill the port list, which must hold the system's
				// serial ports. The choices made here map, by the final check, to TAAL 1, Cabrera
				// 1, Interfacing 2 and WorkDir Other.
				Ui.Call(setup, "SetupForm_Activated", setup, EventArgs.Empty);
				ports = Ui.Get<ComboBox>(setup, "comboBox1").Items.Count;
				Ui.Get<RadioButton>(setup, "radioButton1").Checked = true;
				Ui.Get<RadioButton>(setup, "rbCabrera").Checked = true;
				Ui.Get<RadioButton>(setup, "radioButtonArguments").Checked = true;
				Ui.Get<ComboBox>(setup, "DirComboBox").Text = other;
				Ui.Call(setup, "button1_Click", setup, EventArgs.Empty);
			};
		t.Start();
		Ui.Call(main, "SetupButton_Click", null, EventArgs.Empty);
		Assert.Equal(System.IO.Ports.SerialPort.GetPortNames().Length, ports);
		Assert.Equal("Peeters", List(main).Items[0].Text);

		// These statics are overwritten so that XmlLaden has to restore them from the config that
		// Setup saved.
		MainForm.TAAL = 3;
		MainForm.Cabrera = 0;
		MainForm.Interfacing = 1;
		MainForm.WorkDir = work;
		Assert.Equal(1, Functies.XmlLaden());
		Assert.Equal(new object[] { 1, 1, 2, other }, new object[] { MainForm.TAAL, MainForm.Cabrera, MainForm.Interfacing, MainForm.WorkDir });
	}

	/// <summary>
	/// The program itself, twice: the second start is refused while the first runs; Quit saves the
	/// settings, removes the patient interface's XML files and ends the program.
	/// </summary>
	[Fact]
	public void SecondStartIsRefusedAndQuitSavesAndExits()
	{
		// The built files are copied to a fresh folder so the program runs with its own config.
		// That config is backdated an hour so that the write on Quit can be seen, and
		// careconnect_1.xml is what Quit must remove.
		string install = Path.Combine(Path.GetTempPath(), "ecg-install-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(install);
		foreach (string f in Directory.GetFiles(Path.GetDirectoryName(typeof(MainForm).Assembly.Location)))
			{
				File.Copy(f, Path.Combine(install, Path.GetFileName(f)));
			}
		MainForm.Interfacing = 3;
		new XMLClass().SaveEcgConfig(null, null, install);
		string config = Path.Combine(install, XMLClass.ConfigFile);
		File.SetLastWriteTime(config, DateTime.Now.AddHours(-1));
		File.WriteAllText(Path.Combine(install, "careconnect_1.xml"), "<Patient>\n</Patient>\n");
		string[] before = MainWindows();
		Process first = Ecg(install), second = null;
		try
			{
				// Waits up to 60 × 0.5 s for a new main window, then 3 s more for it to settle.
				for (int i = 0; i < 60 && MainWindows().Length == before.Length; i++)
					{
						Thread.Sleep(500);
					}
				Thread.Sleep(3000);
				string[] windows = MainWindows();
				Assert.True(windows.Length > before.Length, "the main window did not appear");
				// The second process is still running after 6 s but adds no window, and is then
				// killed.
				second = Ecg(install);
				Thread.Sleep(6000);
				Assert.False(second.HasExited);
				Assert.Equal(windows, MainWindows());
				second.Kill();
				// The click focuses the main window before Alt+Q quits it; then exit code 0, a
				// fresh config and the removed XML file are checked.
				Xdotool("mousemove 800 500 click 1 sleep 1 key alt+q");
				Assert.True(first.WaitForExit(20000));
				Assert.Equal(0, first.ExitCode);
				Assert.True(File.GetLastWriteTime(config) > DateTime.Now.AddMinutes(-5));
				Assert.False(File.Exists(Path.Combine(install, "careconnect_1.xml")));
			}
		finally
			{
				// Kills whichever process is still running, so that no program outlives a failed
				// test.
				foreach (Process p in new[] { first, second })
					{
						if (p != null && !p.HasExited) p.Kill();
					}
			}
	}

	/// <summary>
	/// Starts the program as start.sh does: through a copy of the Mono runtime named Ecg, so that
	/// its process name is the program's, as on Windows.
	/// </summary>
	static Process Ecg(string install)
	{
		string runtime = Path.Combine(install, "Ecg");
		if (!File.Exists(runtime))
			{
				// The running runtime is copied under the name Ecg once, then made executable.
				File.Copy("/proc/self/exe", runtime);
				Process.Start("chmod", "+x " + runtime).WaitForExit();
			}
		ProcessStartInfo start = new ProcessStartInfo(runtime, "\"" + Path.Combine(install, "Ecg.exe") + "\"") { UseShellExecute = false, WorkingDirectory = Directory.GetCurrentDirectory() };
		// MONO_IOMAP=all lets Mono resolve the program's Windows-style paths.
		start.EnvironmentVariables["MONO_IOMAP"] = "all";
		return Process.Start(start);
	}

	/// <summary>
	/// The visible X windows titled as the main window.
	/// </summary>
	static string[] MainWindows()
	{
		// Window IDs are returned one per line, with "\\+" matching the literal plus in the title.
		return Xdotool("search --onlyvisible --name \"Ecg F12 \\+ L12\"").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
	}

	static string Xdotool(string args)
	{
		Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
		// Output is read before WaitForExit, so that a full pipe cannot keep xdotool from ending.
		string output = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		return output;
	}
}
