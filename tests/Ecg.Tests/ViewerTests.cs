using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ecg;
using Xunit;

/// <summary>
/// The viewer (ViewForm) as the main window opens it, drawn through the gdi32 stand-in and checked
/// on the screen.
/// </summary>
public class ViewerTests
{
	const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

	/// <summary>
	/// A fresh working folder, the settings the viewer draws with, and a recording of the given
	/// rate with its reference points on the fifth beat: P onset, P end, QRS onset, QRS end, T
	/// onset, T end as Synthetic draws them.
	/// </summary>
	static string Record(int bpm = 75, int blocks = 1)
	{
		string dir = Path.Combine(Path.GetTempPath(), "viewer-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		MainForm.WorkDir = dir;
		MainForm.InstallationDir = dir;
		MainForm.FondColor = 0xFFFFE1;
		MainForm.GridColor = 0xFFB4B4;
		MainForm.SignalColor = 0x000000;
		MainForm.SignalColor1 = 0x0000FF;
		MainForm.SignalColor2 = 0xFF0000;
		MainForm.SignalThickness = 1;
		MainForm.GlobalFilter = 1;
		MainForm.GlobalDriftFilter = 0;
		MainForm.Cabrera = 0;
		MainForm.TAAL = 3;
		MainForm.ViewPainted = 0;
		MainForm.GlobalLocation = 0;
		string file = Synthetic.Write(Path.Combine(dir, "a.F12"), new Synthetic.Beat { Bpm = bpm }, blocks);
		var b = new Synthetic.Beat { Bpm = bpm };
		double rr = 60.0 / bpm;
		int p0 = (int)Math.Round((0.25 + 4 * rr) * 300), qt = (int)(b.QtcMs * Math.Sqrt(rr) * 0.3);
		using (var w = new BinaryWriter(new FileStream(file, FileMode.Open)))
			{
				w.BaseStream.Position = 54000;
				foreach (int v in new[] { p0, p0 + 30, p0 + 48, p0 + 75, p0 + 48 + qt - 50, p0 + 48 + qt })
					{
						w.Write(v);
					}
			}
		return file;
	}

	/// <summary>
	/// Opens the viewer on file as ViewButton_Click does, with the main window active behind it.
	/// </summary>
	static ViewForm Open(string file)
	{
		MainForm.EcgFileName = file;
		if (Form.ActiveForm == null)
			{
				var main = new Form();
				main.Show();
				for (int i = 0; i < 100 && Form.ActiveForm == null; i++)
					{
						Pump(20);
					}
			}
		var v = new ViewForm(1200, true);
		v.Show();
		Pump(1500);
		return v;
	}

	static void Pump(int ms = 400)
	{
		var end = DateTime.Now.AddMilliseconds(ms);
		while (DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
	}

	/// <summary>
	/// Waits up to 10 s, handling events, for what the screen shows to meet done.
	/// </summary>
	static bool Until(Func<bool> done)
	{
		for (int i = 0; i < 20; i++)
			{
				if (done()) return true;
				Pump(500);
			}
		return false;
	}

	static T Get<T>(object o, string name)
	{
		var f = o.GetType().GetField(name, All);
		return (T)(f != null ? f.GetValue(o) : o.GetType().GetProperty(name, All).GetValue(o));
	}

	static void Set(object o, string name, object value)
	{
		o.GetType().GetField(name, All).SetValue(o, value);
	}

	static object Call(object o, string name, params object[] args)
	{
		return o.GetType().GetMethod(name, All).Invoke(o, args);
	}

	/// <summary>
	/// What the screen shows of a control.
	/// </summary>
	static Bitmap Shot(Control c)
	{
		Pump(100);
		var r = c.RectangleToScreen(c.ClientRectangle);
		var bmp = new Bitmap(r.Width, r.Height);
		using (var g = Graphics.FromImage(bmp))
			{
				g.CopyFromScreen(r.Location, Point.Empty, r.Size);
			}
		return bmp;
	}

	static int Count(Bitmap b, Func<Color, bool> is_)
	{
		var d = b.LockBits(new Rectangle(Point.Empty, b.Size), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
		var px = new int[b.Width * b.Height];
		System.Runtime.InteropServices.Marshal.Copy(d.Scan0, px, 0, px.Length);
		b.UnlockBits(d);
		return px.Count(p => is_(Color.FromArgb(p)));
	}

	static bool Dark(Color c) => c.R < 80 && c.G < 80 && c.B < 80;

	[Fact]
	public void FirstViewDrawsLeadsPersonaliaAndMeasurements()
	{
		var v = Open(Record());
		try
			{
				var panel1 = Get<SplitContainer>(v, "splitContainer1").Panel1;
				Assert.True(Until(() => Count(Shot(panel1), Dark) > 5000));
				Assert.Equal("Test", Get<TextBox>(v, "NameBox").Text);
				Assert.Equal("ID1", Get<TextBox>(v, "IdBox").Text);
				Assert.Equal("PQ160", Get<Label>(v, "PQLabel").Text);
				Assert.Equal("QRS90", Get<Label>(v, "QRSLabel").Text);
				Assert.StartsWith("QT3", Get<Label>(v, "QTLabel").Text);
				Assert.StartsWith("QTc", Get<Label>(v, "QTcLabel").Text);
				Assert.StartsWith("FR ", Get<Label>(v, "FreqLabel").Text);
				int qrsAxis = int.Parse(Get<Label>(v, "AxeQRSLabel").Text.Trim('Q', 'R', 'S', '°'));
				Assert.InRange(qrsAxis, 40, 80);
				Assert.True(Get<ListBox>(v, "listBox1").Items.Count > 0);
			}
		finally
			{
				v.Close();
			}
	}

	[Fact]
	public void ScrollingShowsTheLaterBlocks()
	{
		string file = Record(75, 3);
		var v = Open(file);
		try
			{
				var bar = Get<HScrollBar>(v, "hScrollBar1");
				var io = Get<EcgFileIO>(v, "MyEcgFileIO");
				int[] first = (int[])io.A1.Clone();
				bar.Value = 1;
				Pump();
				Assert.Equal(1, bar.Value);
				bar.Value = 4;
				Pump();
				var later = new EcgFileIO();
				later.loadEcgData(file, 2);
				Assert.Equal(later.A1, io.A1);
				Assert.NotEqual(first, io.A1);
				Assert.Contains("10/", v.Text);
				bar.Value = bar.Maximum;
				Assert.Equal(bar.Maximum - 1, bar.Value);
			}
		finally
			{
				v.Close();
			}
	}
}
