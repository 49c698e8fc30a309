namespace Ecg
{
	using System.Windows.Forms;

	public class ImageForm : Form
	{
		public ImageForm()
		{
		}
	}
}
