namespace Ecg
{
	using System;

	/// <summary>
	/// Filters the leads of one 3000-sample block in place. The kind comes from
	/// MainForm.GlobalFilter and GlobalDriftFilter, the mains notch from Filter5060Hertz.
	/// </summary>
	public class EcgFilter
	{
		const double SampleRate = 300;

		/// <summary>
		/// Filters A[from..to) with the kind chosen in MainForm: 0/0 off; 1/0 0.005 Hz up to
		/// gelijkmaker Hz (MainForm.Gelijkmaker, 105, or 125); 1/1 0.016 Hz up to gelijkmaker Hz;
		/// 2/1 0.016 to 40 Hz. While filtering is on, Filter5060Hertz 1 or 2 also takes out 50 or
		/// 60 Hz mains hum. Every pass runs forwards and backwards, so no wave is shifted in time,
		/// and the level of the stretch stays where it was. The filter is the same for every lead.
		/// </summary>
		public void CentralFilter(ref int[] A, int from, int to, int gelijkmaker, int lead)
		{
			if (MainForm.GlobalFilter == 0 && MainForm.GlobalDriftFilter == 0)
				{
					return;
				}
			double[] x = new double[to - from];
			for (int i = 0; i < x.Length; i++)
				{
					x[i] = A[from + i];
				}
			if (MainForm.Filter5060Hertz == 1 || MainForm.Filter5060Hertz == 2)
				{
					Biquad(x, MainForm.Filter5060Hertz == 1 ? 50 : 60, 5, true);
				}
			if (MainForm.GlobalFilter > 0)
				{
					Biquad(x, MainForm.GlobalFilter == 2 ? 40 : gelijkmaker, Math.Sqrt(0.5), false);
				}
			RemoveDrift(x, MainForm.GlobalDriftFilter == 1 ? 0.016 : 0.005);
			for (int i = 0; i < x.Length; i++)
				{
					A[from + i] = (int)Math.Round(x[i]);
				}
		}

		/// <summary>
		/// CentralFilter on all twelve leads over the whole block.
		/// </summary>
		public void CentralFilterOfAll(int mode, ref int[] A1, ref int[] A2, ref int[] A3, ref int[] A4, ref int[] A5, ref int[] A6, ref int[] A7, ref int[] A8, ref int[] A9, ref int[] A10, ref int[] A11, ref int[] A12)
		{
			CentralFilter(ref A1, 0, 3000, MainForm.Gelijkmaker, 1);
			CentralFilter(ref A2, 0, 3000, MainForm.Gelijkmaker, 2);
			CentralFilter(ref A3, 0, 3000, MainForm.Gelijkmaker, 3);
			CentralFilter(ref A4, 0, 3000, MainForm.Gelijkmaker, 4);
			CentralFilter(ref A5, 0, 3000, MainForm.Gelijkmaker, 5);
			CentralFilter(ref A6, 0, 3000, MainForm.Gelijkmaker, 6);
			CentralFilter(ref A7, 0, 3000, MainForm.Gelijkmaker, 7);
			CentralFilter(ref A8, 0, 3000, MainForm.Gelijkmaker, 8);
			CentralFilter(ref A9, 0, 3000, MainForm.Gelijkmaker, 9);
			CentralFilter(ref A10, 0, 3000, MainForm.Gelijkmaker, 10);
			CentralFilter(ref A11, 0, 3000, MainForm.Gelijkmaker, 11);
			CentralFilter(ref A12, 0, 3000, MainForm.Gelijkmaker, 12);
		}

		/// <summary>
		/// Removes the largest one-sample spike in A[from..to) when it stands out more than limit
		/// units from both neighbours on the same side: the sample becomes their mean.
		/// </summary>
		public void EliminateLargestSpike(ref int[] A, int from, int to, int limit)
		{
			int at = from;
			int largest = 0;
			for (int i = from; i < to; i++)
				{
					int up = A[i] - A[i - 1];
					int down = A[i] - A[i + 1];
					int height = Math.Sign(up) == Math.Sign(down) ? Math.Min(Math.Abs(up), Math.Abs(down)) : 0;
					if (height > largest)
						{
							largest = height;
							at = i;
						}
				}
			if (largest > limit)
				{
					A[at] = (A[at - 1] + A[at + 1]) / 2;
				}
		}

		/// <summary>
		/// A second-order low-pass (Butterworth at q = 0.707) or notch at f Hz, run forwards and
		/// then backwards, each pass starting as if the signal had always been at its first value.
		/// </summary>
		static void Biquad(double[] x, double f, double q, bool notch)
		{
			double w = 2 * Math.PI * f / SampleRate;
			double alpha = Math.Sin(w) / (2 * q);
			double a0 = 1 + alpha;
			double a1 = -2 * Math.Cos(w) / a0;
			double a2 = (1 - alpha) / a0;
			double b0 = notch ? 1 / a0 : (1 - Math.Cos(w)) / 2 / a0;
			double b1 = notch ? a1 : 2 * b0;
			double b2 = b0;
			for (int pass = 0; pass < 2; pass++)
				{
					int step = pass == 0 ? 1 : -1;
					int i = pass == 0 ? 0 : x.Length - 1;
					double x1 = x[i], x2 = x[i], y1 = x[i], y2 = x[i];
					for (; i >= 0 && i < x.Length; i += step)
						{
							double y = b0 * x[i] + b1 * x1 + b2 * x2 - a1 * y1 - a2 * y2;
							x2 = x1;
							x1 = x[i];
							y2 = y1;
							y1 = y;
							x[i] = y;
						}
				}
		}

		/// <summary>
		/// Takes out what changes slower than f Hz: a first-order low-pass run forwards and
		/// backwards from the mean gives the drifting baseline, which is subtracted; the mean
		/// level stays.
		/// </summary>
		static void RemoveDrift(double[] x, double f)
		{
			double a = Math.Exp(-2 * Math.PI * f / SampleRate);
			double mean = 0;
			foreach (double v in x)
				{
					mean += v / x.Length;
				}
			double[] b = new double[x.Length];
			double level = mean;
			for (int i = 0; i < x.Length; i++)
				{
					level = a * level + (1 - a) * x[i];
					b[i] = level;
				}
			for (int i = x.Length - 1; i >= 0; i--)
				{
					level = a * level + (1 - a) * b[i];
					b[i] = level;
				}
			for (int i = 0; i < x.Length; i++)
				{
					x[i] = x[i] - b[i] + mean;
				}
		}
	}
}
