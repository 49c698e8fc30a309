namespace Ecg
{
	using System.Windows.Forms;

	public class ScreenForm : Form
	{
		public ScreenForm(int splitterDist)
		{
		}
	}
}
