namespace Ecg
{
	using System.Windows.Forms;

	public class NameForm : Form
	{
		public NameForm()
		{
		}
	}
}
