namespace Ecg
{
	using System.Windows.Forms;

	public class PrintForm : Form
	{
		public PrintForm()
		{
		}
	}
}
