using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ecg;
using Xunit;

/// <summary>
/// Recording from the recorder stand-in (stubs/recorder, built and preloaded by the test build:
/// see recorder.targets), cancelling, reference points and Quit, each driven through MainForm as
/// a user would: timers act on the forms that the main window's wait loops open.
/// </summary>
public class RecorderTests : IDisposable
{
	const int Rate = 100;
	readonly string Dir;
	readonly string Port;
	Process StandIn;
	System.Windows.Forms.Timer Driver;

	public RecorderTests()
	{
		Ui.Reset();
		Dir = Ui.Drive();
		Port = Path.GetFullPath(Path.Combine(Dir, "..", "..", "ttyUSB0"));
		MainForm.APPONMessage = 1;
		MainForm.ShowRefPoints = 0;
		MainForm.CMPRT = Port;
		MainForm.PatientName = "Peeters";
		MainForm.PatientFirstName = "Jan";
		MainForm.PatientBirthDate = "03/08/1960";
		MainForm.PatientDossier = "R1";
	}

	public void Dispose()
	{
		Driver?.Dispose();
		Ui.Clean();
		if (StandIn != null)
			{
				Process.Start("kill", "-TERM " + StandIn.Id).WaitForExit();
				StandIn.WaitForExit(5000);
			}
	}

	/// <summary>
	/// Runs stubs/recorder/run.sh on Port until the test ends.
	/// </summary>
	void StartRecorder()
	{
		// The preloaded library lies in a subdirectory of the directory that holds run.sh.
		string stubs = Path.GetDirectoryName(Path.GetDirectoryName(Environment.GetEnvironmentVariable("LD_PRELOAD")));
		StandIn = Process.Start("sh", stubs + "/run.sh " + Rate + " " + Port);
		for (int i = 0; i < 50 && !File.Exists(Port); i++)
			{
				Thread.Sleep(100);
			}
	}

	/// <summary>
	/// Each tick starts the next action once its condition holds. The action runs from a timer of
	/// its own, so it may block in a modal loop while the following ones run.
	/// </summary>
	void Drive(params (Func<bool> ready, Action act)[] steps)
	{
		int next = 0;
		Driver = new System.Windows.Forms.Timer { Interval = 100 };
		Driver.Tick += (s, e) =>
		{
			// Steps run strictly in order: a step whose condition never holds stops all the steps
			// after it.
			if (next < steps.Length && steps[next].ready())
				{
					Action act = steps[next++].act;
					System.Windows.Forms.Timer once = new System.Windows.Forms.Timer { Interval = 1 };
					// The one-shot timer is disposed before the action runs, so it fires only once
					// even when the action blocks.
					once.Tick += (s1, e1) => { once.Dispose(); act(); };
					once.Start();
				}
		};
		Driver.Start();
	}

	static T Open<T>() where T : Form
	{
		return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
	}

	/// <summary>
	/// The viewer once its timer has drawn the recording (and so measured it).
	/// </summary>
	static ViewForm Drawn()
	{
		ViewForm v = Open<ViewForm>();
		// The viewer's timer stops once the recording has been drawn.
		return v != null && !Ui.Get<System.Windows.Forms.Timer>(v, "timer1").Enabled ? v : null;
	}

	static Form Box()
	{
		return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
	}

	static void Click(Form f, string handler)
	{
		Ui.Call(f, handler, null, EventArgs.Empty);
	}

	static ListView List(MainForm main)
	{
		return Ui.Get<ListView>(main, "listView1");
	}

	/// <summary>
	/// Clicks the beat panel of a reference-point screen at the given samples after its window's
	/// start.
	/// </summary>
	static void ClickPoints(RefForm r, params int[] samples)
	{
		Panel p = Ui.Get<Panel>(r, "BeatPanel");
		foreach (int d in samples)
			{
				// The panel spans 450 samples, and rounding up maps x back to the same sample:
				// with width 900, sample 30 gives (27000 + 449) / 450 = 60.
				Ui.Call(r, "BeatPanel_MouseDown", p, new MouseEventArgs(MouseButtons.Left, 1, (d * p.Width + 449) / 450, 100, 0));
			}
	}

	[Fact]
	public void Record10SecondsListsTheFileAtTheRateAndOpensTheViewer()
	{
		StartRecorder();
		MainForm main = Ui.Start();
		MainForm.RecordMode = 1;
		bool viewed = false;
		Drive((() => Open<NameForm>() != null, () => Click(Open<NameForm>(), "StartButton_Click")),
			(() => Drawn() != null, () => { viewed = true; Drawn().Close(); }));
		Click(main, "RecordButton_Click");

		Assert.True(viewed);
		Assert.Matches(@"[0-9]{4}(_[0-9]{2}){5}\.F12$", MainForm.EcgFileName);
		Assert.Equal(60000, new FileInfo(MainForm.EcgFileName).Length);
		ListViewItem row = List(main).Items.Cast<ListViewItem>().Single(i => i.SubItems[4].Text == MainForm.EcgFileName);
		Assert.Equal("Peeters", row.Text);
		Assert.InRange(int.Parse(row.SubItems[5].Text), Rate - 3, Rate + 3);
	}

	[Fact]
	public void ContinuousRecordingOfThreeBlocksScrollsInTheViewer()
	{
		StartRecorder();
		MainForm main = Ui.Start();
		MainForm.RecordMode = 2;
		var shown = new System.Collections.Generic.List<int[]>();
		Drive((() => Open<NameForm>() != null, () => Click(Open<NameForm>(), "StartButton_Click")),
			(() => MainForm.RecordLoopings == 3, () => Click(Open<NameForm>(), "StartButton_Click")),
			(() => Drawn() != null, () =>
				{
					ViewForm v = Drawn();
					foreach (int value in new[] { 0, 4, 8 })
						{
							Ui.Get<HScrollBar>(v, "hScrollBar1").Value = value;
							shown.Add((int[])Ui.Get<EcgFileIO>(v, "MyEcgFileIO").A2.Clone());
						}
					v.Close();
				}));
		Click(main, "RecordButton_Click");

		// Scroll values 0, 4 and 8 show blocks 0, 1 and 2 of the file: three different 10-s
		// stretches, each with its beats.
		Assert.Equal(3, shown.Count);
		Assert.All(shown, a => Assert.True(a.Max() - a.Min() > 150));
		Assert.NotEqual(shown[0], shown[1]);
		Assert.NotEqual(shown[1], shown[2]);
	}

	[Fact]
	public void MissingPortIsReportedAndCancelLeavesNoFileAndOpensNothing()
	{
		StartRecorder();
		MainForm main = Ui.Start();
		MainForm.CMPRT = Path.Combine(Dir, "ttyUSB9");
		MainForm.RecordMode = 2;
		string message = null;
		bool viewed = false;
		Drive((() => Open<NameForm>() != null, () => Click(Open<NameForm>(), "StartButton_Click")),
			(() => Box() != null, () => { message = Ui.Get<string>(Box(), "msgbox_text"); MainForm.CMPRT = Port; Box().DialogResult = DialogResult.OK; }),
			(() => true, () => Click(Open<NameForm>(), "StartButton_Click")),
			(() => MainForm.RecordLoopings == 1, () => Click(Open<NameForm>(), "CancelButton_Click")),
			(() => Open<ViewForm>() != null, () => { viewed = true; Open<ViewForm>().Close(); }));
		Click(main, "RecordButton_Click");

		Assert.StartsWith(Path.Combine(Dir, "ttyUSB9"), message);
		Assert.Equal("", MainForm.EcgFileName);
		Assert.Empty(Directory.GetFiles(Dir, "*.F12"));
		Assert.False(viewed);
	}

	[Fact]
	public void ClickedReferencePointsChangePqQrsAndQtInTheList()
	{
		MainForm.ShowRefPoints = 1;
		Synthetic.Write(Path.Combine(Dir, "beat.F12"), new Synthetic.Beat());
		MainForm main = Ui.Start();
		List(main).Items[0].Selected = true;
		Drive((() => Open<RefForm>() != null, () =>
			{
				// Each sample counts 10/3 ms: PQ is 78 − 30 = 48 samples, or 160 ms; QRS is 105 −
				// 78 = 27 samples, or 90 ms; QT is 198 − 78 = 120 samples, or 400 ms.
				ClickPoints(Open<RefForm>(), 30, 60, 78, 105, 150, 198);
				Click(Open<RefForm>(), "SaveButton_Click");
			}));
		Click(main, "RefButton_Click");

		ListViewItem row = List(main).Items[0];
		Assert.Equal(new[] { "160", "090", "400" }, new[] { row.SubItems[6].Text, row.SubItems[7].Text, row.SubItems[8].Text });
	}

	[Fact]
	public void WithoutPWaveFourPointsAreSavedAndFewerAreRefused()
	{
		MainForm.ShowRefPoints = 1;
		MainForm.AutoRefDone = false;
		string file = Synthetic.Write(Path.Combine(Dir, "beat.F12"), new Synthetic.Beat { PWave = false });
		RefForm r = new RefForm();
		r.Show();
		int start = Ui.Get<int>(r, "WindowStart");
		// With no P wave, only four points are needed; three are refused with a message, and the
		// form stays open.
		Click(r, "PButton_Click");
		ClickPoints(r, 78, 105, 150);
		string message = Ui.Answer(DialogResult.OK, () => Click(r, "SaveButton_Click"));
		Assert.Equal(Ui.Get<string>(Ui.Get<object>(r, "MyLanguage"), "str1719"), message);
		Assert.True(r.Visible);
		ClickPoints(r, 198);
		Click(r, "SaveButton_Click");

		EcgFileIO io = new EcgFileIO();
		io.loadEcgData(file, 0);
		// The two P points are stored as 0, and the clicked points are stored as offsets from the
		// window start.
		Assert.Equal(new[] { 0, 0, start + 78, start + 105, start + 150, start + 198 }, io.AIP);
	}

	[Fact]
	public void QuitWithTheRecorderRunningAsksWhetherToQuit()
	{
		StartRecorder();
		MainForm main = Ui.Start();
		// Marks the recorder as in use, so Quit asks first; No keeps the program running.
		MainForm.Recorded = 1;
		string message = Ui.Answer(DialogResult.No, () => Click(main, "QuitButton_Click"));

		Assert.Equal(Ui.Get<string>(Ui.Get<object>(main, "MyLanguage"), "str1884"), message);
	}
}
