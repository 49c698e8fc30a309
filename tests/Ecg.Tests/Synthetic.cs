using System;
using Ecg;

/// <summary>
/// Writes test recordings through the program's own EcgFileIO.saveRecordedEcgData, from a heart
/// vector model: P, QRS (q, R, S) and T waves projected on the leads I, II and V1..V6, in the file's
/// units (180 per mV, around 2048, a positive potential is a smaller number).
/// </summary>
public static class Synthetic
{
	public const int Rate = 300;

	/// <summary>
	/// The lead vectors (x left, y down, z front) of I, II, V1..V6.
	/// </summary>
	static readonly double[][] Leads = {
		new[] { 1.0, 0, 0 }, new[] { 0.5, 0.866, 0 },
		Horizontal(120), Horizontal(100), Horizontal(80), Horizontal(60), Horizontal(30), Horizontal(0) };

	static double[] Horizontal(double degrees)
	{
		double a = degrees * Math.PI / 180;
		return new[] { Math.Cos(a), 0.2, Math.Sin(a) };
	}

	public class Beat
	{
		public int Bpm = 72;
		public bool PWave = true;
		public int PqMs = 160;
		public int QrsMs = 90;
		public int QtcMs = 400;
		public double QrsAxis = 60, PAxis = 60, TAxis = 45;
		public double RmV = 1.5, TmV = 0.35, PmV = 0.15;
		// An ST shift along the QRS axis, and 50-Hz mains hum on every lead.
		public double StmV = 0, HummV = 0;
	}

	static double Bump(double t, double centre, double width)
	{
		double u = (t - centre) / width;
		return Math.Exp(-u * u);
	}

	static double[] Frontal(double axis, double front)
	{
		double a = axis * Math.PI / 180;
		return new[] { Math.Cos(a), Math.Sin(a), front };
	}

	/// <summary>
	/// The potential in mV on each of the eight leads at time t (seconds) of a recording.
	/// </summary>
	public static double[] Potentials(Beat b, double t)
	{
		double rr = 60.0 / b.Bpm;
		double s = (t + rr - 0.25) % rr;       // time since the P onset of the current beat
		double pq = b.PqMs / 1000.0, qrs = b.QrsMs / 1000.0;
		double qt = b.QtcMs / 1000.0 * Math.Sqrt(rr);
		double[] v = new double[3];
		Action<double[], double> add = (dir, amp) => { for (int k = 0; k < 3; k++) v[k] += dir[k] * amp; };
		if (b.PWave)
			{
				add(Frontal(b.PAxis, 0.2), b.PmV * Bump(s, 0.05, 0.025));
			}
		double q0 = pq;
		add(Frontal(b.QrsAxis + 180, -0.5), 0.15 * Bump(s, q0 + qrs * 0.12, qrs * 0.07));
		add(Frontal(b.QrsAxis, -0.3), b.RmV * Bump(s, q0 + qrs * 0.42, qrs * 0.13));
		add(Frontal(b.QrsAxis - 150, -1.0), 0.35 * Bump(s, q0 + qrs * 0.75, qrs * 0.1));
		add(Frontal(b.TAxis, 0.3), b.TmV * Bump(s, q0 + qt - 0.11, 0.055));
		add(Frontal(b.QrsAxis, 0), b.StmV * Bump(s, q0 + qrs + 0.06, 0.06));
		double[] mv = new double[8];
		for (int l = 0; l < 8; l++)
			{
				mv[l] = Leads[l][0] * v[0] + Leads[l][1] * v[1] + Leads[l][2] * v[2] + b.HummV * Math.Sin(2 * Math.PI * 50 * t + Math.PI / 6);
			}
		return mv;
	}

	/// <summary>
	/// Fills A1, A2, A7..A12 of io with block number n of the recording.
	/// </summary>
	public static void Fill(EcgFileIO io, Beat b, int block = 0)
	{
		int[][] arrays = { io.A1, io.A2, io.A7, io.A8, io.A9, io.A10, io.A11, io.A12 };
		for (int i = 0; i < 3000; i++)
			{
				double[] mv = Potentials(b, (block * 3000 + i) / (double)Rate);
				for (int l = 0; l < 8; l++)
					{
						arrays[l][i] = 2048 - (int)Math.Round(mv[l] * 180);
					}
			}
	}

	/// <summary>
	/// Writes a recording of the given number of 10-second blocks to path (WorkDir-relative or
	/// absolute), with the patient data of the MainForm statics.
	/// </summary>
	public static string Write(string path, Beat b, int blocks = 1, string name = "Test", string firstName = "Tina", string birth = "01/02/1960", string id = "ID1")
	{
		MainForm.PatientName = name;
		MainForm.PatientFirstName = firstName;
		MainForm.PatientBirthDate = birth;
		MainForm.PatientDossier = id;
		MainForm.EcgFileName = path;
		EcgFileIO io = new EcgFileIO();
		int counter = 0;
		for (int n = 0; n < blocks; n++)
			{
				Fill(io, b, n);
				io.saveRecordedEcgData(path, n == 0 ? 1 : 2, ref counter, 0, 0, 0);
			}
		return path;
	}
}
