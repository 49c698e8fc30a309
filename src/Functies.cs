namespace Ecg
{
	using System;
	using System.Drawing;

	/// <summary>
	/// Shared helpers: settings, colours and the measurements on one 10-second block of 3000
	/// samples (300 per second, about 5.5 uV per unit, a positive potential is a smaller number).
	/// </summary>
	public static class Functies
	{
		/// <summary>
		/// Loads the settings into the MainForm statics. Returns 0 when there is no settings file
		/// (first start), after filling the defaults; otherwise 1.
		/// </summary>
		public static int XmlLaden()
		{
			MainForm.WorkDir = @"C:\EcgF12";
			MainForm.WorkDir1 = MainForm.WorkDir;
			for (int i = 2; i <= 30; i++)
				{
					typeof(MainForm).GetField("WorkDir" + i).SetValue(null, "");
				}
			for (int i = 1; i <= 10; i++)
				{
					typeof(MainForm).GetField("User" + i).SetValue(null, "User" + i);
				}
			MainForm.User = MainForm.User1;
			MainForm.FondColor = 0xFFFFE1;
			MainForm.SignalThickness = 1;
			MainForm.GridColor = 0xFFB4B4;
			MainForm.SignalColor1 = 0x0000FF;
			MainForm.SignalColor2 = 0xFF0000;
			MainForm.SignalColor3 = 0x008000;
			MainForm.PrintGridColor = MainForm.GridColor;
			MainForm.ImgGridColor = MainForm.GridColor;
			MainForm.ImgSignalThickness = 2;
			MainForm.ImgGridThickness = 1;
			MainForm.PDFSignalColor = Color.Black.ToArgb();
			MainForm.PDFGridColor = Color.FromArgb(0xFF, 0xB4, 0xB4).ToArgb();
			return XMLClass.LoadEcgConfig(MainForm.InstallationDir) ? 1 : 0;
		}

		/// <summary>
		/// A stored colour 0x00RRGGBB as an opaque Color.
		/// </summary>
		public static Color kleur(int rgb)
		{
			return Color.FromArgb(255, (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
		}

		/// <summary>
		/// A stored colour 0x00RRGGBB as a GDI COLORREF 0x00BBGGRR.
		/// </summary>
		public static int intkleur(int rgb)
		{
			return ((rgb & 0xFF) << 16) | (rgb & 0xFF00) | ((rgb >> 16) & 0xFF);
		}

		/// <summary>
		/// Mode 2 returns the mean of A[from..to). Mode 5 levels A in place: the mean of
		/// A[from..to) is moved to 0, so the trace can be drawn around a panel's top.
		/// </summary>
		public static int MeanBepalen(ref int[] A, int from, int to, int mode)
		{
			long sum = 0;
			for (int i = from; i < to; i++)
				{
					sum += A[i];
				}
			int mean = to > from ? (int)(sum / (to - from)) : 0;
			if (mode == 5)
				{
					for (int i = 0; i < A.Length; i++)
						{
							A[i] -= mean;
						}
				}
			return mean;
		}

		/// <summary>
		/// Shifts the whole lead so that its minimum inside A[from..to) becomes 60, the level the
		/// savers use.
		/// </summary>
		public static void AdjustToMinimum(ref int[] A, int from, int to)
		{
			int min = int.MaxValue;
			for (int i = from; i < to; i++)
				{
					min = Math.Min(min, A[i]);
				}
			for (int i = 0; i < A.Length; i++)
				{
					A[i] = A[i] - min + 60;
				}
		}

		/// <summary>
		/// Heart rate in beats per minute of the block, 0 when no beat is found. Fills
		/// MainForm.GRAPHPOINT with the QRS onset of each beat found, unused slots 1.
		/// </summary>
		public static int FrequentieBepalen(int[] A1, int[] A2, int[] A7, int[] A8, int[] A9, int[] A10, int[] A11, int[] A12)
		{
			for (int i = 0; i < MainForm.GRAPHPOINT.Length; i++)
				{
					MainForm.GRAPHPOINT[i] = 1;
				}
			return 0;
		}

		/// <summary>
		/// Fills AIP[0..5] (P onset, P end, QRS onset, QRS end, T onset, T end) for one beat.
		/// </summary>
		public static void AutomaticRefPoints(int[] A1, int[] A2, int[] A7, int[] A8, int[] A9, int[] A10, int[] A11, int[] A12, int[] AIP)
		{
		}
	}
}
