using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ecg;
using Xunit;

/// <summary>
/// Print and Image of the main window: the A4 page of the 12 leads on the CUPS PDF queue, and saved
/// as a picture in each offered format.
/// </summary>
public class PrintTests : IDisposable
{
	public PrintTests()
	{
		Ui.Reset();
		MainForm.Cabrera = 0;
	}

	public void Dispose()
	{
		Ui.Clean();
	}

	/// <summary>
	/// Starts the main window on one recording (patient id `id`), selects it and clicks `button`;
	/// `act` runs on the form F that the button opens, which is closed then.
	/// </summary>
	static void Open<F>(string id, string button, Action<F> act) where F : Form
	{
		Synthetic.Write(Path.Combine(Ui.Drive(), "rec.F12"), new Synthetic.Beat(), id: id);
		MainForm main = Ui.Start();
		Ui.Get<ListView>(main, "listView1").Items[0].Selected = true;
		var t = new System.Windows.Forms.Timer { Interval = 100 };
		t.Tick += (s, e) =>
			{
				F f = Application.OpenForms.OfType<F>().FirstOrDefault();
				if (f == null) return;
				t.Stop();
				try
					{
						act(f);
					}
				finally
					{
						f.Close();
					}
			};
		t.Start();
		Ui.Call(main, button, null, EventArgs.Empty);
	}

	static string Run(string tool, string arguments)
	{
		var p = Process.Start(new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
		string output = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		return output;
	}

	/// <summary>
	/// The share of the pixel columns across the traces (20..255 mm) that hold a pixel of the signal
	/// colour (blue) within the grid (8..154 mm).
	/// </summary>
	static double Traces(Bitmap b, float perMm)
	{
		int cols = 0, hit = 0;
		for (int x = (int)(20 * perMm); x < 255 * perMm; x++, cols++)
		{
			for (int y = (int)(8 * perMm); y < 154 * perMm; y++)
			{
				Color c = b.GetPixel(x, y);
				if (c.B > 150 && c.R < 100 && c.G < 100) { hit++; break; }
			}
		}
		return (double)hit / cols;
	}

	[Fact]
	public void PrintLandsOnThePdfQueue()
	{
		string id = Guid.NewGuid().ToString("N").Substring(0, 12);
		MainForm.PrintSignalColor = 0x0000FF;
		MainForm.PrinterKeuze = PrinterSettings.InstalledPrinters.Cast<string>().ToList().IndexOf("PDF");
		// cups-pdf writes into PDF/ in the home folder of the user who prints.
		string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
		string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
		Open<PrintForm>(id, "PrintButton_Click", f => Ui.Call(f, "PrintButton_Click", f, EventArgs.Empty));
		string png = Path.Combine(MainForm.WorkDir, "page");
		for (int i = 0; i < 300 && !File.Exists(png + ".png"); i++)
		{
			Thread.Sleep(100);
			// Ours is the new printout whose text (once complete) holds the recording's id.
			foreach (string pdf in Directory.Exists(folder) ? Directory.GetFiles(folder).Except(before) : new string[0])
			{
				if (Run("pdftotext", "\"" + pdf + "\" -").Replace(" ", "").Contains(id))
				{
					Run("pdftoppm", "-r 50 -png -singlefile \"" + pdf + "\" " + png);
					File.Delete(pdf);
				}
			}
		}
		using (var page = new Bitmap(png + ".png"))
		{
			Assert.True(page.Width > page.Height);
			Assert.True(Traces(page, 50 / 25.4f) > 0.95);
		}
	}

	[Fact]
	public void ImageSavesEachFormat()
	{
		MainForm.ImgSignalColor = 0x0000FF;
		string[] types = null;
		Open<ImageForm>("ID1", "ImageButton_Click", f =>
			{
				ComboBox type = Ui.Get<ComboBox>(f, "comboBox1");
				types = type.Items.Cast<string>().ToArray();
				for (int t = 0; t < types.Length; t++)
					{
						type.SelectedIndex = t;
						Ui.Call(f, "SaveButton_Click", f, EventArgs.Empty);
					}
			});
		ImageFormat[] formats = { ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png };
		Assert.Equal(new[] { "bmp", "gif", "jpg", "png" }, types);
		for (int t = 0; t < 4; t++)
		{
			using (var picture = new Bitmap(Path.Combine(MainForm.WorkDir, "rec." + types[t])))
			{
				Assert.Equal(formats[t].Guid, picture.RawFormat.Guid);
				Assert.True(Traces(picture, 5) > 0.95);
			}
		}
		Assert.Equal(3, MainForm.ImgType);
	}
}
