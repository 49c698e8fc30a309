using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Ecg
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main( )
		{
			if ( !VerificationIsRunning() )
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault( false );
				Application.Run( new MainForm() );
			}
			else
			{
				MessageBox.Show("Ecg or part of it is running");
			}
		}

		private static bool VerificationIsRunning()
		{
			Process current = Process.GetCurrentProcess();
			foreach (Process process in Process.GetProcesses())
			{
				// GetProcesses includes this process too, so skip it by Id.
				if (current.Id != process.Id)
				{
					// Matching by name alone counts any same-named process, even from another
					// folder or session. Mono reads a name only when asked, and a process that
					// ended since the list was taken has none left: it is skipped.
					try
					{
						if (current.ProcessName == process.ProcessName)
						{
							return true;
						}
					}
					catch (InvalidOperationException)
					{
					}
				}
			}
			return false;
		}
	}
}
