namespace Ecg
{
	using System.Windows.Forms;

	public class HelpForm : Form
	{
		public HelpForm()
		{
		}
	}
}
