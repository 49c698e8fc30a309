namespace Ecg
{
	/// <summary>
	/// Filters the leads of one 3000-sample block in place. The kind comes from
	/// MainForm.GlobalFilter and GlobalDriftFilter, the mains notch from Filter5060Hertz.
	/// </summary>
	public class EcgFilter
	{
		public void CentralFilter(ref int[] A, int from, int to, int gelijkmaker, int lead)
		{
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
		/// Removes the largest one-sample spike in A[from..to) when it stands out more than limit.
		/// </summary>
		public void EliminateLargestSpike(ref int[] A, int from, int to, int limit)
		{
		}
	}
}
