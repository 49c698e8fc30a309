namespace Ecg
{
	using System;
	using System.Collections.Generic;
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
		/// Mode 2 returns the mean of A[from..to). Mode 5 returns that mean too and levels A in
		/// place: the whole lead is moved so that its minimum inside A[from..to) becomes 0, and
		/// the trace hangs from the top of the panel it is drawn in.
		/// </summary>
		public static int MeanBepalen(ref int[] A, int from, int to, int mode)
		{
			long sum = 0;
			int min = int.MaxValue;
			for (int i = from; i < to; i++)
				{
					sum += A[i];
					min = Math.Min(min, A[i]);
				}
			int mean = to > from ? (int)(sum / (to - from)) : 0;
			if (mode == 5 && to > from)
				{
					for (int i = 0; i < A.Length; i++)
						{
							A[i] -= min;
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
		/// Heart rate in beats per minute of the block, 0 when fewer than two beats are found.
		/// Fills MainForm.GRAPHPOINT with the QRS onset of each beat found, ascending from index
		/// 0, unused slots 1. MainForm.FREQSENS (0..100, default 50) is the detection
		/// sensitivity: a higher value finds smaller beats.
		/// </summary>
		public static int FrequentieBepalen(int[] A1, int[] A2, int[] A7, int[] A8, int[] A9, int[] A10, int[] A11, int[] A12)
		{
			double[][] s = Smoothed(A1, A2, A7, A8, A9, A10, A11, A12);
			int[] beats = Beats(s, Slope(s, 1));
			for (int i = 0; i < MainForm.GRAPHPOINT.Length; i++)
				{
					MainForm.GRAPHPOINT[i] = i < beats.Length ? beats[i] : 1;
				}
			if (beats.Length < 2)
				{
					return 0;
				}
			return (int)Math.Round(60.0 * 300 * (beats.Length - 1) / (beats[beats.Length - 1] - beats[0]));
		}

		/// <summary>
		/// Fills AIP[0..5] (P onset, P end, QRS onset, QRS end, T onset, T end) for one beat that
		/// is not the first of the block: the first beat from the second on whose points all fit
		/// (P and QRS onset from 90, T end up to 2990). The points are found on the mean of all
		/// whole beats, laid over each other at their QRS onsets, so noise weighs less. Without
		/// a P wave AIP[0] and AIP[1] are 0. When no beat fits, AIP is left as it is.
		/// </summary>
		public static void AutomaticRefPoints(int[] A1, int[] A2, int[] A7, int[] A8, int[] A9, int[] A10, int[] A11, int[] A12, int[] AIP)
		{
			double[][] s = Smoothed(A1, A2, A7, A8, A9, A10, A11, A12);
			int[] q = Beats(s, Slope(s, 1));
			if (q.Length < 2)
				{
					return;
				}
			int[] rrs = new int[q.Length - 1];
			for (int k = 1; k < q.Length; k++)
				{
					rrs[k - 1] = q[k] - q[k - 1];
				}
			Array.Sort(rrs);
			int rr = rrs[rrs.Length / 2];
			int length = Before + rr + 10;
			List<int> whole = new List<int>();
			foreach (int on in q)
				{
					if (on >= Before && on - Before + length <= s[0].Length)
						{
							whole.Add(on);
						}
				}
			double[][] mean = new double[s.Length][];
			for (int l = 0; l < s.Length; l++)
				{
					mean[l] = new double[length];
					foreach (int on in whole)
						{
							for (int i = 0; i < length; i++)
								{
									mean[l][i] += s[l][on - Before + i] / whole.Count;
								}
						}
				}
			int[] p = whole.Count > 0 ? RefPoints(mean, rr) : null;
			for (int k = 1; k < q.Length && p != null; k++)
				{
					int shift = q[k] - Before;
					if ((p[0] == 0 || p[0] + shift >= 90) && q[k] >= 90 && p[5] + shift <= 2990)
						{
							for (int i = 0; i < 6; i++)
								{
									AIP[i] = i < 2 && p[0] == 0 ? 0 : p[i] + shift;
								}
							return;
						}
				}
		}

		// Samples before the QRS onset in the mean beat.
		const int Before = 100;

		// Share of a wave's steepest slope below which its edge is taken. A bell-shaped wave
		// exp(-u*u) has 8.5 % of its steepest slope at u = 2, where it has fallen to 2 % of its
		// height; whole-unit samples keep the measured slope of the tail somewhat higher.
		const double EdgeSlope = 0.11;
		// Share of the steepest QRS slope that counts as quiet, and for how many samples the QRS
		// must be quiet before its edge is taken (short dips at the tops of R and S are not).
		// A dip below twice that share ends the QRS as well when what follows within 60 ms stays
		// below a quarter of the steepest slope: that is an early T wave, not QRS.
		const double QrsQuiet = 0.08;
		const int QuietRun = 5;
		// Least summed deviation (units over the eight leads) that counts as a P wave.
		const int PWaveLevel = 16;

		/// <summary>
		/// The eight leads, each as a centred running mean over one mains period (6 samples at 50
		/// Hz, 5 at 60 Hz), so mains hum does not count as slope.
		/// </summary>
		static double[][] Smoothed(params int[][] leads)
		{
			int box = MainForm.Filter5060Hertz == 2 ? 5 : 6;
			double[][] s = new double[leads.Length][];
			for (int l = 0; l < leads.Length; l++)
				{
					int[] a = leads[l];
					s[l] = new double[a.Length];
					for (int i = 0; i < a.Length; i++)
						{
							int from = Math.Max(0, i - box / 2);
							int to = Math.Min(a.Length, from + box);
							double sum = 0;
							for (int j = from; j < to; j++)
								{
									sum += a[j];
								}
							s[l][i] = sum / (to - from);
						}
				}
			return s;
		}

		/// <summary>
		/// The summed absolute slope of all leads over 2k samples around each sample.
		/// </summary>
		static double[] Slope(double[][] s, int k)
		{
			double[] S = new double[s[0].Length];
			for (int i = k + 3; i < S.Length - k - 3; i++)
				{
					foreach (double[] a in s)
						{
							S[i] += Math.Abs(a[i + k] - a[i - k]);
						}
				}
			return S;
		}

		/// <summary>
		/// The QRS onsets of the beats in the block, ascending. A beat is a stretch where the
		/// slope summed over 30 ms rises above its median by a share of the way to its level in
		/// the steepest 1 % of the block. Stretches closer than 200 ms are one beat; one within
		/// 360 ms of a beat and less than half as steep is its T wave. Beats cut by the block
		/// edges are left out.
		/// </summary>
		static int[] Beats(double[][] s, double[] S)
		{
			int n = S.Length;
			double[] E = new double[n];
			for (int i = 4; i < n - 4; i++)
				{
					for (int j = i - 4; j <= i + 4; j++)
						{
							E[i] += S[j];
						}
				}
			double[] sorted = (double[])E.Clone();
			Array.Sort(sorted);
			double level = sorted[n - 1 - n / 100];
			double floor = sorted[n / 2];
			List<int> peaks = new List<int>();
			if (level <= floor)
				{
					return peaks.ToArray();
				}
			double threshold = floor + (level - floor) * (120 - MainForm.FREQSENS) / 200.0;
			for (int i = 0; i < n; i++)
				{
					if (E[i] < threshold)
						{
							continue;
						}
					int top = i;
					for (; i < n && E[i] >= threshold; i++)
						{
							if (E[i] > E[top])
								{
									top = i;
								}
						}
					int last = peaks.Count - 1;
					if (last >= 0 && top - peaks[last] < 60)
						{
							if (E[top] > E[peaks[last]])
								{
									peaks[last] = top;
								}
						}
					else if (last < 0 || top - peaks[last] >= 108 || E[top] * 2 > E[peaks[last]])
						{
							peaks.Add(top);
						}
				}
			List<int> onsets = new List<int>();
			foreach (int top in peaks)
				{
					int on = QrsEdge(S, top, -1);
					if (top > 40 && top < n - 40 && (onsets.Count == 0 || on - onsets[onsets.Count - 1] >= 60))
						{
							onsets.Add(on);
						}
				}
			return onsets.ToArray();
		}

		/// <summary>
		/// The QRS onset (direction -1) or end (+1) of the beat whose slope peaks near top: from
		/// the steepest point the first sample of a quiet run in that direction.
		/// </summary>
		static int QrsEdge(double[] S, int top, int direction)
		{
			int m = top;
			for (int j = Math.Max(1, top - 20); j < Math.Min(S.Length - 1, top + 20); j++)
				{
					if (S[j] > S[m])
						{
							m = j;
						}
				}
			int quiet = 0;
			for (int j = m; j > 20 && j < S.Length - 20; j += direction)
				{
					quiet = S[j] < S[m] * QrsQuiet ? quiet + 1 : 0;
					if (quiet == QuietRun)
						{
							return j - direction * (QuietRun - 1);
						}
					if (direction > 0 && S[j] < S[m] * QrsQuiet * 2 && S[j] <= S[j - 1] && S[j] <= S[j + 1])
						{
							double after = 0;
							for (int i = 1; i <= 18; i++)
								{
									after = Math.Max(after, S[j + i]);
								}
							if (after < S[m] / 4)
								{
									return j - Math.Max(0, quiet - 1);
								}
						}
				}
			return direction < 0 ? 2 : S.Length - 3;
		}

		/// <summary>
		/// The six reference points of the mean beat s, whose QRS starts at Before and the next
		/// one rr samples later; null when they can not be told.
		/// </summary>
		static int[] RefPoints(double[][] s, int rr)
		{
			double[] S = Slope(s, 1);
			double[] W = Slope(s, 3);
			int on = Before;
			int next = on + rr;
			int end = QrsEdge(S, Steepest(S, on, on + 40), 1);

			// T: the largest deviation from the line joining the PR levels of this beat and the
			// next, then its edges by slope.
			int tlim = Math.Min(next - 40, on + rr * 65 / 100);
			if (tlim <= end + 10)
				{
					return null;
				}
			int tp = end + 4;
			double most = -1;
			for (int i = end + 4; i <= tlim; i++)
				{
					double d = 0;
					foreach (double[] a in s)
						{
							d += Math.Abs(a[i] - (a[on - 3] + (a[next - 3] - a[on - 3]) * (i - on + 3) / rr));
						}
					if (d > most)
						{
							most = d;
							tp = i;
						}
				}
			int tend = WaveEdge(W, Steepest(W, tp, Math.Min(tp + 60, next - 10)), 1, next - 10);
			int ton = WaveEdge(W, Steepest(W, (end + tp) / 2, tp), -1, end + 1);

			// P: between the end of the previous T (taken as long after its QRS as this one)
			// and this QRS, the largest deviation from the line joining the window ends.
			int ws = Math.Max(on - 90, tend - rr + 5);
			int we = on - 4;
			int pon = 0, pend = 0;
			if (we - ws > 15)
				{
					int pp = ws;
					most = -1;
					for (int i = ws; i <= we; i++)
						{
							double d = 0;
							foreach (double[] a in s)
								{
									d += Math.Abs(a[i] - (a[ws] + (a[we] - a[ws]) * (i - ws) / (we - ws)));
								}
							if (d > most)
								{
									most = d;
									pp = i;
								}
						}
					if (most >= PWaveLevel)
						{
							pon = WaveEdge(W, Steepest(W, ws, pp), -1, ws);
							pend = WaveEdge(W, Steepest(W, pp, we), 1, we);
						}
				}
			return new int[] { pon, pend, on, end, ton, tend };
		}

		/// <summary>
		/// The sample in A[from..to] with the largest value.
		/// </summary>
		static int Steepest(double[] A, int from, int to)
		{
			int m = from;
			for (int i = from; i <= to; i++)
				{
					if (A[i] > A[m])
						{
							m = i;
						}
				}
			return m;
		}

		/// <summary>
		/// From the steepest point m of a P or T wave, the first sample in the direction given
		/// where the slope is below EdgeSlope of its steepest; at the latest the flattest sample
		/// up to limit.
		/// </summary>
		static int WaveEdge(double[] W, int m, int direction, int limit)
		{
			int flattest = m;
			for (int j = m; direction > 0 ? j <= limit : j >= limit; j += direction)
				{
					if (W[j] < W[m] * EdgeSlope)
						{
							return j;
						}
					if (W[j] < W[flattest])
						{
							flattest = j;
						}
				}
			return flattest;
		}
	}
}
