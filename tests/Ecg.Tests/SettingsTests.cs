using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ecg;
using Xunit;

/// <summary>
/// The settings windows (Users, DialogForm, HintsForm, ProtocolForm, ScreenForm, ExtrasForm,
/// HelpForm), driven through their handlers as clicks would, and what the rest of the program
/// makes of the statics they leave, also after a restart (SaveEcgConfig, then XmlLaden).
/// </summary>
public class SettingsTests : IDisposable
{
	readonly string work;

	public SettingsTests()
	{
		// Every test starts from the same statics; work is the folder the recordings are written
		// into.
		Ui.Reset();
		work = Ui.Drive();
	}

	/// <summary>
	/// Puts back the initial values of the statics these tests change and XmlLaden leaves alone.
	/// </summary>
	public void Dispose()
	{
		Ui.Clean();
		MainForm.ShowRefPoints = 0;
		MainForm.ViewStatusLabel = 1;
		MainForm.Filter5060Hertz = 1;
		MainForm.BatLowMessage = MainForm.BatTensionMessage = MainForm.APPONMessage = 1;
		MainForm.Population = MainForm.Bluetooth = 0;
		MainForm.GlobalDivider = 663;
		MainForm.GridTien = 4;
		MainForm.UserIndex = 1;
		MainForm.WorkDirIndex = 0;
		MainForm.EcgFileName = "";
		// ProtocolForm and LoadEcgProtocol fill pth and XmlLaden does not touch it, so the rules
		// are emptied here or they would reach the next test.
		for (int i = 0; i < 100; i++)
			{
				MainForm.pth[i] = new MainForm.Pathology();
			}
	}

	static void Click(object o, string handler)
	{
		Ui.Call(o, handler, null, EventArgs.Empty);
	}

	/// <summary>
	/// Runs act on the window of type T as soon as it is shown, while the program waits on it.
	/// </summary>
	static void WhenShown<T>(Action<T> act) where T : Form
	{
		// The window is shown modally, so the calling line does not return until it closes; this
		// timer ticks inside that wait, every 100 ms, until the window is visible.
		Timer t = new Timer { Interval = 100 };
		t.Tick += (s, e) =>
			{
				T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
				if (f != null)
					{
						// Stopped before act, so a tick while act runs cannot run act a second
						// time on the same window.
						t.Stop();
						act(f);
					}
			};
		t.Start();
	}

	/// <summary>
	/// Saves the settings as Setup OK and Quit do, and reads them back as a new start does.
	/// </summary>
	static void Restart()
	{
		new XMLClass().SaveEcgConfig(null, EventArgs.Empty, MainForm.InstallationDir);
		// XmlLaden returns 1 when it has read the settings back.
		Assert.Equal(1, Functies.XmlLaden());
	}

	[Fact]
	public void UserPickedAtStartAndRenamedIsWrittenIntoRecordings()
	{
		MainForm.User2 = "Maria Peeters";
		WhenShown<Users>(u =>
			{
				// Index 1 is the second entry, which UserIndex stores as 2.
				Ui.Get<ListBox>(u, "listBox1").SelectedIndex = 1;
				Click(u, "OkButton_Click");
			});
		Ui.Start();
		Assert.Equal("Maria Peeters", MainForm.User);
		Assert.Equal(2, MainForm.UserIndex);

		var users = new Users();
		users.Show();
		Assert.Equal("Maria Peeters", Ui.Get<TextBox>(users, "textBox1").Text);
		Ui.Get<TextBox>(users, "textBox1").Text = "Maria Janssens";
		Click(users, "OkButton_Click");
		Assert.False(users.Visible);
		Restart();
		Assert.Equal("Maria Janssens", MainForm.User2);
		Assert.Equal("Maria Janssens", MainForm.User);

		var io = new EcgFileIO();
		io.loadEcgData(Synthetic.Write(work + "/u.F12", new Synthetic.Beat()), 0);
		Assert.Equal("Maria Janssens", io.SG15.Trim());
	}

	[Fact]
	public void FolderAddedInSetupIsChosenAndListed()
	{
		// A sibling of work, so it differs from every folder already in the list.
		string other = Path.Combine(Path.GetDirectoryName(work), "Ecg2");
		Directory.CreateDirectory(other);
		Synthetic.Write(other + "/d.F12", new Synthetic.Beat(), 1, "Dupont");
		var setup = new SetupForm();
		setup.Show();
		WhenShown<DialogForm>(d =>
			{
				Ui.Get<TextBox>(d, "DirTextBox").Text = other;
				Click(d, "OkButton_Click");
			});
		// PlusButton shows DialogForm, which the WhenShown handler fills in and confirms.
		Click(setup, "PlusButton_Click");
		Assert.Equal(other, MainForm.WorkDir2);
		Assert.Equal(other, Ui.Get<ComboBox>(setup, "DirComboBox").Text);
		Click(setup, "button1_Click");
		MainForm main = Ui.Start();
		Assert.Equal(other, MainForm.WorkDir);
		Assert.Equal("Dupont", Ui.Get<ListView>(main, "listView1").Items[0].Text);

		// A folder already in the list is chosen, not added a second time.
		var dialog = new DialogForm();
		// The lower-case spelling still matches WorkDir1: it is chosen (index 0) and WorkDir3
		// stays empty.
		Ui.Get<TextBox>(dialog, "DirTextBox").Text = MainForm.WorkDir1.ToLower();
		Click(dialog, "OkButton_Click");
		Assert.Equal(0, MainForm.WorkDirIndex);
		Assert.Equal("", MainForm.WorkDir3);
	}

	static ListBox HintTab()
	{
		object hints = Activator.CreateInstance(typeof(MainForm).Assembly.GetType("Ecg.Hints"));
		ListBox findings = new ListBox(), limits = new ListBox();
		hints.GetType().GetMethod("FillListboxes").Invoke(hints, new object[] { null, EventArgs.Empty, findings, limits, new int[6] });
		return limits;
	}

	[Fact]
	public void HintThresholdChangesTheHintTab()
	{
		// Q is 10 % of R: under the default threshold of 30 %, over the 5 % set below.
		MainForm.QQQQ1 = 10;
		MainForm.RRRR1 = 100;
		Assert.DoesNotContain("Q I > 30 % R", HintTab().Items.Cast<string>());
		var form = new HintsForm();
		form.Show();
		// The first cell of the first row is Q_sens1.
		Ui.Get<DataGridView>(form, "dataGridView1").Rows[0].Cells[0].Value = "5";
		Click(form, "OkButton_Click");
		Restart();
		Assert.Equal(5, MainForm.Q_sens1);
		Assert.Contains("Q I > 5 % R", HintTab().Items.Cast<string>());

		form = new HintsForm();
		Click(form, "DefaultButton_Click");
		Click(form, "OkButton_Click");
		Assert.Equal(30, MainForm.Q_sens1);
		Assert.Equal(25, MainForm.Q_sens7);
		Assert.Equal(20, MainForm.ST_neg12);
	}

	[Fact]
	public void SavedRuleIsFoundByTheConclusionTabAfterARestart()
	{
		// SaveButton_Click writes the rules here and LoadEcgProtocol reads them back from the same
		// folder.
		MainForm.InstallationDir = Path.GetDirectoryName(work);
		for (int i = 0; i < 100; i++)
			{
				MainForm.pth[i] = new MainForm.Pathology();
			}
		var form = new ProtocolForm();
		form.Show();
		Ui.Get<ListBox>(form, "listBox1").SelectedIndex = 3;
		Ui.Get<TextBox>(form, "EnglishTextBox").Text = "Test finding";
		foreach (DataGridViewRow row in Ui.Get<DataGridView>(form, "dataGridView1").Rows)
			{
				// Bounds this wide admit any measured value, so only the formula line decides
				// whether the rule holds.
				row.Cells[0].Value = "-100000";
				row.Cells[1].Value = "100000";
			}
		Ui.Get<TextBox>(form, "Line0TextBox").Text = "RRRR7<100000";
		Click(form, "SaveButton_Click");
		form.Close();

		// Emptied again, so what the asserts see can only come from the saved file.
		for (int i = 0; i < 100; i++)
			{
				MainForm.pth[i] = new MainForm.Pathology();
			}
		new XMLClass().LoadEcgProtocol(null, EventArgs.Empty, MainForm.InstallationDir);
		Assert.Equal(100000, MainForm.pth[3].E10);
		Assert.Equal(0, MainForm.pth[3].E21);
		MainForm.EcgFileName = Synthetic.Write(work + "/p.F12", new Synthetic.Beat());
		var io = new EcgFileIO();
		io.loadEcgData(MainForm.EcgFileName, 0);
		var conc = new ListBox();
		new EcgProtocol().BuildProtocolListBox(null, EventArgs.Empty, conc, io.A7, io.AIP);
		Assert.Contains("Test finding", conc.Items.Cast<string>());
	}

	[Fact]
	public void FormulaCheck()
	{
		var form = new ProtocolForm();
		Label check = Ui.Get<Label>(form, "labelCheck");
		TextBox line0 = Ui.Get<TextBox>(form, "Line0TextBox"), line1 = Ui.Get<TextBox>(form, "Line1TextBox");
		// The check follows each text change with no click: empty lines, one comparison, and an
		// expression carried over to the second line by a trailing AND all pass.
		foreach (string[] ok in new[] { new[] { "", "" }, new[] { "RRRR7<SSSS7", "" }, new[] { "(RRRR7<5 OR SSSS7>3) AND", "TTTT1>2" } })
			{
				line0.Text = ok[0];
				line1.Text = ok[1];
				Assert.Equal("OK", check.Text);
			}
		line1.Text = "";
		// A bare name and an expression ending in OR with nothing after it fail.
		line0.Text = "RRRR7<SSSS7 AND QRS";
		Assert.Equal("NOT OK", check.Text);
		line0.Text = "RRRR7<SSSS7 OR";
		Assert.Equal("NOT OK", check.Text);
		form.Dispose();
	}

	[Fact]
	public void ScreenGridAndExtrasSurviveARestart()
	{
		MainForm.GlobalDivider = 663;
		var screen = new ScreenForm(800);
		// 663 to 597 is one coarse step of 66; the fine step below adds 2.
		Click(screen, "UpButton_Click");
		Assert.Equal(597, MainForm.GlobalDivider);
		Click(screen, "DownFineButton_Click");
		Assert.Equal(599, MainForm.GlobalDivider);
		Ui.Get<ComboBox>(screen, "comboGrid10").SelectedIndex = 3;
		Assert.Equal(3, MainForm.GridVijf);
		screen.Dispose();

		// The flags with no box on the form keep their values.
		MainForm.Population = MainForm.Bluetooth = 1;
		var extras = new ExtrasForm();
		Ui.Get<CheckBox>(extras, "APPONCheckBox").Checked = false;
		Ui.Get<CheckBox>(extras, "BatTensionCheckBox").Checked = false;
		Ui.Get<CheckBox>(extras, "RefCheckBox").Checked = true;
		Ui.Get<CheckBox>(extras, "ViewCheckBox").Checked = false;
		// The 60 Hertz button is stored as Filter5060Hertz 2.
		Ui.Get<RadioButton>(extras, "radioButton60").Checked = true;
		Click(extras, "QuitButton_Click");
		Assert.Equal(new[] { 1, 1 }, new[] { MainForm.Population, MainForm.Bluetooth });
		Restart();
		Assert.Equal(599, MainForm.GlobalDivider);
		Assert.Equal(4, MainForm.GridTien);
		Assert.Equal(0, MainForm.APPONMessage);
		Assert.Equal(0, MainForm.BatTensionMessage);
		Assert.Equal(1, MainForm.BatLowMessage);
		Assert.Equal(1, MainForm.ShowRefPoints);
		Assert.Equal(0, MainForm.ViewStatusLabel);
		Assert.Equal(2, MainForm.Filter5060Hertz);
	}

	[Fact]
	public void HelpShowsItsText()
	{
		var help = new HelpForm();
		help.Show();
		Assert.Contains("Version", Ui.Get<Label>(help, "labelAbout").Text);
		Assert.Contains(": ", Ui.Get<TextBox>(help, "InfoTextBox").Text);
		Click(help, "QuitButton_Click");
		Assert.False(help.Visible);
	}
}
