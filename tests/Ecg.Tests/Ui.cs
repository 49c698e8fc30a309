using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ecg;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helpers: reach a form's private members as its own events do, answer message boxes,
/// and lay out drive C: as start.sh does.
/// </summary>
public static class Ui
{
	const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

	public static T Get<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, All).GetValue(o);
	}

	public static object Call(object o, string name, params object[] args)
	{
		try
			{
				return o.GetType().GetMethod(name, All).Invoke(o, args);
			}
		catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
	}

	/// <summary>
	/// Runs action and answers the first message box it shows; returns that box's text.
	/// </summary>
	public static string Answer(DialogResult answer, Action action)
	{
		string text = null;
		Timer t = new Timer { Interval = 100 };
		t.Tick += (s, e) =>
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
				if (box != null)
					{
						t.Stop();
						text = (string)box.GetType().GetField("msgbox_text", All)?.GetValue(box) ?? box.Text;
						box.DialogResult = answer;
					}
			};
		t.Start();
		try
			{
				action();
			}
		finally
			{
				t.Stop();
			}
		return text;
	}

	/// <summary>
	/// The installation folder the program reads its settings from in this process.
	/// </summary>
	public static string InstallationDir { get { return Application.StartupPath; } }

	/// <summary>
	/// A fresh start folder laid out as start.sh lays out drive C: (real folders C:/EcgF12 and
	/// C:/Ecgbibnew, the names C:\EcgF12 and C:\Ecgbibnew beside them and inside the working
	/// folder); makes it the current folder and MainForm.WorkDir its working folder.
	/// </summary>
	public static string Drive()
	{
		string root = Path.Combine(Path.GetTempPath(), "ecg-" + Guid.NewGuid().ToString("N"));
		string work = Path.Combine(root, "C:", "EcgF12");
		Directory.CreateDirectory(work);
		Directory.CreateDirectory(Path.Combine(root, "C:", "Ecgbibnew"));
		foreach (string d in new[] { "EcgF12", "Ecgbibnew" })
			{
				Link("C:/" + d, Path.Combine(root, "C:\\" + d));
				Link("../" + d, Path.Combine(work, "C:\\" + d));
			}
		Link("..", Path.Combine(work, "C:"));
		Directory.SetCurrentDirectory(root);
		MainForm.WorkDir = work;
		return work;
	}

	static void Link(string target, string name)
	{
		Process.Start(new ProcessStartInfo("ln", "-s \"" + target + "\" \"" + name + "\"") { UseShellExecute = false }).WaitForExit();
	}

	/// <summary>
	/// Saves the current MainForm statics as the settings, then starts the main window from them,
	/// as the program does, and lets it build its list.
	/// </summary>
	public static MainForm Start()
	{
		new XMLClass().SaveEcgConfig(null, null, InstallationDir);
		MainForm main = new MainForm();
		main.Show();
		Application.DoEvents();
		return main;
	}

	/// <summary>
	/// Starts a test from what a first start gives: no settings file, the defaults, English, no
	/// patient interface, and Setup not opening by itself.
	/// </summary>
	public static void Reset()
	{
		Clean();
		Functies.XmlLaden();
		MainForm.FirstTimeSetup = 0;
		MainForm.Interfacing = 1;
		MainForm.TAAL = 3;
	}

	/// <summary>
	/// Closes the open windows and removes the settings file that tests write into the
	/// installation folder.
	/// </summary>
	public static void Clean()
	{
		MainForm.InstallationDir = InstallationDir;
		foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
			{
				f.Close();
			}
		Application.DoEvents();
		File.Delete(Path.Combine(InstallationDir, XMLClass.ConfigFile));
	}
}
