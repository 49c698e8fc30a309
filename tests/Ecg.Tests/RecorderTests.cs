using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ecg;
using Xunit;

/// <summary>
/// Recording from the recorder stand-in (stubs/recorder, built and preloaded by the test build:
/// see recorder.targets), cancelling, reference points and Quit, each driven through MainForm as
/// a user would: a timer acts on the forms that the main window's wait loops open.
/// </summary>
public class RecorderTests : IDisposable
{
	const int Rate = 90;
	readonly string Dir = Path.Combine(Path.GetTempPath(), "ecg-recorder-" + Guid.NewGuid().ToString("N"));
	readonly string Port;
	Process StandIn;
	System.Windows.Forms.Timer Driver;

	public RecorderTests()
	{
		Directory.CreateDirectory(Dir);
		Port = Path.Combine(Dir, "ttyUSB0");
	}

	public void Dispose()
	{
		Driver?.Dispose();
		foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
			{
				f.Close();
			}
		if (StandIn != null)
			{
				Process.Start("kill", "-TERM " + StandIn.Id).WaitForExit();
				StandIn.WaitForExit(5000);
			}
		Directory.Delete(Dir, true);
	}

	/// <summary>
	/// Runs stubs/recorder/run.sh on Port until the test ends.
	/// </summary>
	void StartRecorder()
	{
		string stubs = Path.GetDirectoryName(Path.GetDirectoryName(Environment.GetEnvironmentVariable("LD_PRELOAD")));
		StandIn = Process.Start("sh", stubs + "/run.sh " + Rate + " " + Port);
		for (int i = 0; i < 50 && !File.Exists(Port); i++)
			{
				Thread.Sleep(100);
			}
	}

	/// <summary>
	/// The main window, started from settings that put the working folder in Dir and the port on
	/// the stand-in.
	/// </summary>
	MainForm OpenMain()
	{
		MainForm.WorkDir = Dir;
		MainForm.CMPRT = Port;
		MainForm.Interfacing = 1;
		MainForm.APPONMessage = 1;
		new XMLClass().SaveEcgConfig(null, null, Application.StartupPath);
		MainForm.PatientName = "Peeters";
		MainForm.PatientFirstName = "Jan";
		MainForm.PatientBirthDate = "03/08/1960";
		MainForm.PatientDossier = "R1";
		MainForm main = new MainForm();
		main.Show();
		Application.DoEvents();
		return main;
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
			if (next < steps.Length && steps[next].ready())
				{
					Action act = steps[next++].act;
					System.Windows.Forms.Timer once = new System.Windows.Forms.Timer { Interval = 1 };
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

	static Form Box()
	{
		return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
	}

	static string BoxText(Form box)
	{
		return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
	}

	static object Get(object o, string field)
	{
		return o.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	static void Call(object o, string method, params object[] args)
	{
		o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
	}

	static ListView List(MainForm main)
	{
		return (ListView)Get(main, "listView1");
	}

	/// <summary>
	/// Clicks the beat panel of a reference-point screen at the given samples after its window's
	/// start.
	/// </summary>
	static void ClickPoints(RefForm r, params int[] samples)
	{
		Panel p = (Panel)Get(r, "BeatPanel");
		foreach (int d in samples)
			{
				Call(r, "BeatPanel_MouseDown", p, new MouseEventArgs(MouseButtons.Left, 1, (d * p.Width + 449) / 450, 100, 0));
			}
	}

	[Fact]
	public void MissingPortIsReportedAndCancelLeavesNoFileAndOpensNothing()
	{
		StartRecorder();
		MainForm main = OpenMain();
		MainForm.CMPRT = Path.Combine(Dir, "ttyUSB9");
		MainForm.RecordMode = 2;
		string message = null;
		bool viewed = false;
		Drive((() => Open<NameForm>() != null, () => Call(Open<NameForm>(), "StartButton_Click")),
			(() => Box() != null, () => { message = BoxText(Box()); MainForm.CMPRT = Port; Box().DialogResult = DialogResult.OK; }),
			(() => true, () => Call(Open<NameForm>(), "StartButton_Click")),
			(() => MainForm.RecordLoopings == 1, () => Call(Open<NameForm>(), "CancelButton_Click")),
			(() => Open<ViewForm>() != null, () => { viewed = true; Open<ViewForm>().Close(); }));
		Call(main, "RecordButton_Click");

		Assert.StartsWith(Path.Combine(Dir, "ttyUSB9"), message);
		Assert.Equal("", MainForm.EcgFileName);
		Assert.Empty(Directory.GetFiles(Dir, "*.F12"));
		Assert.False(viewed);
	}

	[Fact]
	public void ClickedReferencePointsChangePqQrsAndQtInTheList()
	{
		MainForm.ShowRefPoints = 1;
		MainForm.WorkDir = Dir;
		Synthetic.Write(Path.Combine(Dir, "beat.F12"), new Synthetic.Beat());
		MainForm main = OpenMain();
		List(main).Items[0].Selected = true;
		Drive((() => Open<RefForm>() != null, () =>
			{
				ClickPoints(Open<RefForm>(), 30, 60, 78, 105, 150, 198);
				Call(Open<RefForm>(), "SaveButton_Click");
			}));
		Call(main, "RefButton_Click");

		ListViewItem row = List(main).Items[0];
		Assert.Equal(new[] { "160", "090", "400" }, new[] { row.SubItems[6].Text, row.SubItems[7].Text, row.SubItems[8].Text });
	}

	[Fact]
	public void WithoutPWaveFourPointsAreSavedAndFewerAreRefused()
	{
		MainForm.ShowRefPoints = 1;
		MainForm.WorkDir = Dir;
		MainForm.AutoRefDone = false;
		string file = Synthetic.Write(Path.Combine(Dir, "beat.F12"), new Synthetic.Beat { PWave = false });
		RefForm r = new RefForm();
		r.Show();
		int start = (int)Get(r, "WindowStart");
		Call(r, "PButton_Click");
		ClickPoints(r, 78, 105, 150);
		string message = null;
		Drive((() => Box() != null, () => { message = BoxText(Box()); Box().DialogResult = DialogResult.OK; }));
		Call(r, "SaveButton_Click");
		Assert.Equal(Get(Get(r, "MyLanguage"), "str1719"), message);
		Assert.True(r.Visible);
		ClickPoints(r, 198);
		Call(r, "SaveButton_Click");

		EcgFileIO io = new EcgFileIO();
		io.loadEcgData(file, 0);
		Assert.Equal(new[] { 0, 0, start + 78, start + 105, start + 150, start + 198 }, io.AIP);
	}

	[Fact]
	public void QuitWithTheRecorderRunningAsksWhetherToQuit()
	{
		StartRecorder();
		MainForm main = OpenMain();
		MainForm.Recorded = 1;
		string message = null;
		Drive((() => Box() != null, () => { message = BoxText(Box()); Box().DialogResult = DialogResult.No; }));
		Call(main, "QuitButton_Click");

		Assert.Equal(Get(Get(main, "MyLanguage"), "str1884"), message);
	}
}
