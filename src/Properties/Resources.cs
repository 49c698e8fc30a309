// Blank placeholder images for the menu art these names refer to, which the project does not hold.
namespace Ecg.Properties
{
	using System.Drawing;

	/// <summary>
	/// Every property below returns Blank(), so each of the sixteen names yields the same kind of
	/// empty image.
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Builds a new 16 by 16 bitmap on each call. Its pixels start as zero, which in the
		/// default 32-bit ARGB format is fully transparent, and no instance is shared between
		/// getters.
		/// </summary>
		private static Image Blank()
		{
			return new Bitmap(16, 16);
		}

		/// <summary>
		/// Reading a property twice returns two separate bitmaps, so disposing one leaves the other
		/// usable.
		/// </summary>
		internal static Image Abc { get { return Blank(); } }
		internal static Image Cancel { get { return Blank(); } }
		internal static Image Cmp1 { get { return Blank(); } }
		internal static Image Fourier { get { return Blank(); } }
		internal static Image Gauss1 { get { return Blank(); } }
		internal static Image Glass { get { return Blank(); } }
		internal static Image Key { get { return Blank(); } }
		internal static Image Pdf { get { return Blank(); } }
		internal static Image Print { get { return Blank(); } }
		internal static Image Record { get { return Blank(); } }
		internal static Image Ref1 { get { return Blank(); } }
		internal static Image Rose1 { get { return Blank(); } }
		internal static Image Rrr { get { return Blank(); } }
		internal static Image SmallEye { get { return Blank(); } }
		internal static Image Text { get { return Blank(); } }
		internal static Image Vect { get { return Blank(); } }
	}
}
