namespace Ecg
{
	/// <summary>
	/// Win32 pen and brush styles for the gdi32 CreatePen and CreateSolidBrush imports.
	/// </summary>
	public enum PenStyles
	{
		PS_SOLID = 0
	}

	public enum BrushStyles
	{
		BS_SOLID = 0
	}
}
