/*
 * Holds public fields and declares no methods, so code that creates an instance reads and writes
 * these values directly and shares them through the object reference. Every string field starts as
 * an empty string rather than null, and every array is allocated at a fixed length when the object
 * is constructed, so callers can index them without a null check. Nothing here limits writes, so
 * an index past an array's length throws IndexOutOfRangeException in the caller.
 */
namespace Ecg
{
	
	public class EcgData
	{


		public int WorkDirIndex = 0;
		public int Interfacing = 0;
		public string SG1 = "";
		public string SG2 = "";
		public string SG3 = "";
		public string SG4 = "";
		public string SG5 = "";
		public string SG6 = "";
		public string SG7 = "";
		public string SG8 = "";
		public string SG9 = "";
		public string SG10 = "";
		public string SG11 = "";
		public string SG12 = "";
		public string SG13 = "";
		public string SG14 = "";
		public string SG15 = "";
		public string DG9 = "";
		public string DG10 = "";
		public string DG11 = "";
		public string DG12 = "";
		public string DG13 = "";
		public string DG14 = "";
		public string EG9 = "";
		public string EG10 = "";
		public string EG11 = "";
		public string EG12 = "";
		public string EG13 = "";
		public string EG14 = "";
		public string FG9 = "";
		public string FG10 = "";
		public string FG11 = "";
		public string FG12 = "";
		public string FG13 = "";
		public string FG14 = "";
		public string ESG9 = "";
		public string ESG10 = "";
		public string ESG11 = "";
		public string ESG12 = "";
		public string ESG13 = "";
		public string ESG14 = "";
		/// <summary>
		/// The byte buffers are allocated at construction: GS1 through GS4 hold 30, 20, 10 and 20
		/// bytes, and GS5 through GS15 hold 80 bytes each. Every element starts at zero.
		/// </summary>
		public byte[] GS1 = new byte[30];
		public byte[] GS2 = new byte[20];
		public byte[] GS3 = new byte[10];
		public byte[] GS4 = new byte[20];
		public byte[] GS5 = new byte[80];
		public byte[] GS6 = new byte[80];
		public byte[] GS7 = new byte[80];
		public byte[] GS8 = new byte[80];
		public byte[] GS9 = new byte[80];
		public byte[] GS10 = new byte[80];
		public byte[] GS11 = new byte[80];
		public byte[] GS12 = new byte[80];
		public byte[] GS13 = new byte[80];
		public byte[] GS14 = new byte[80];
		public byte[] GS15 = new byte[80];
		public string User = "";
		public string User1 = "";
		public string User2 = "";
		public string User3 = "";
		public string User4 = "";
		public string User5 = "";
		public string User6 = "";
		public string User7 = "";
		public string User8 = "";
		public string User9 = "";
		public string User10 = "";
		/// <summary>
		/// Starts at 1, while WorkDirIndex and Interfacing start at 0.
		/// </summary>
		public int UserIndex = 1;
		/// <summary>
		/// Each A and B array holds 3000 integers that start at zero. The A arrays run A1 to A12
		/// and then A14, and the B arrays use the same suffixes.
		/// </summary>
		public int[] A1 = new int[3000];
		public int[] A2 = new int[3000];
		public int[] A3 = new int[3000];
		public int[] A4 = new int[3000];
		public int[] A5 = new int[3000];
		public int[] A6 = new int[3000];
		public int[] A7 = new int[3000];
		public int[] A8 = new int[3000];
		public int[] A9 = new int[3000];
		public int[] A10 = new int[3000];
		public int[] A11 = new int[3000];
		public int[] A12 = new int[3000];
		public int[] A14 = new int[3000];
		public int[] B1 = new int[3000];
		public int[] B2 = new int[3000];
		public int[] B3 = new int[3000];
		public int[] B4 = new int[3000];
		public int[] B5 = new int[3000];
		public int[] B6 = new int[3000];
		public int[] B7 = new int[3000];
		public int[] B8 = new int[3000];
		public int[] B9 = new int[3000];
		public int[] B10 = new int[3000];
		public int[] B11 = new int[3000];
		public int[] B12 = new int[3000];
		public int[] B14 = new int[3000];
		/// <summary>
		/// AIP holds 6 integers and the two GRAPHPOINT arrays hold 60 each. The three GRAPH arrays
		/// below hold 2240 each, and all of them start at zero.
		/// </summary>
		public int[] AIP = new int[6];
		public int[] GRAPHPOINT = new int[60];
		public int[] GRAPHPOINTVORIG = new int[60];
		public int[] RRSGRAPH = new int[2240];
		public int[] RRDGRAPH = new int[2240];
		public int[] LOADWGRAPH = new int[2240];
		/// <summary>
		/// These strings start empty, so a value that was never set reads as "" rather than null.
		/// </summary>
		public string PatientName = "";
		public string PatientFirstName = "";
		public string PatientBirthDate = "";
		public string PatientBirthYear = "";
		public string PatientBirthMonth = "";
		public string PatientBirthDay = "";
		public string PatientDossier = "";
		public string PatientSex = "";
		public string EcgFileName = "";
		public string RecordDate = "";


	}
}
