using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ecg;
using Xunit;

public class PrintTests
{
	static string Recording(string id = "ID1")
	{
		MainForm.WorkDir = Path.Combine(Path.GetTempPath(), "print-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(MainForm.WorkDir);
		MainForm.Cabrera = 0;
		return Synthetic.Write(Path.Combine(MainForm.WorkDir, "rec.F12"), new Synthetic.Beat(), id: id);
	}

	static string Run(string tool, string arguments)
	{
		var p = Process.Start(new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
		string output = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		return output;
	}

	static object Member(Form f, string name, bool click = false)
	{
		const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
		if (click) { return f.GetType().GetMethod(name, any).Invoke(f, new object[] { f, EventArgs.Empty }); }
		return f.GetType().GetField(name, any).GetValue(f);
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
	public void PrintsThePageOnThePdfQueue()
	{
		string id = Guid.NewGuid().ToString("N").Substring(0, 12);
		MainForm.EcgFileName = Recording(id);
		MainForm.PrintSignalColor = 0x0000FF;
		MainForm.PrinterKeuze = PrinterSettings.InstalledPrinters.Cast<string>().ToList().IndexOf("PDF");
		// cups-pdf writes into PDF/ in the home folder of the user who prints.
		string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
		string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
		var f = new PrintForm();
		f.Show();
		Member(f, "PrintButton_Click", true);
		f.Close();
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
	public void SavesThePictureInEachFormat()
	{
		MainForm.EcgFileName = Recording();
		MainForm.ImgSignalColor = 0x0000FF;
		MainForm.ImgSignalThickness = 2;
		var f = new ImageForm();
		f.Show();
		var type = (ComboBox)Member(f, "comboBox1");
		ImageFormat[] formats = { ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png };
		for (int t = 0; t < 4; t++)
		{
			type.SelectedIndex = t;
			Member(f, "SaveButton_Click", true);
			using (var picture = new Bitmap(Path.Combine(MainForm.WorkDir, "rec." + type.Text)))
			{
				Assert.Equal(formats[t].Guid, picture.RawFormat.Guid);
				Assert.True(Traces(picture, 5) > 0.95);
			}
		}
		Assert.Equal(3, MainForm.ImgType);
		f.Close();
	}
}
