namespace Ecg
{
	using System.Windows.Forms;

	public class CompForm : Form
	{
		public CompForm(int mode)
		{
		}
	}
}
