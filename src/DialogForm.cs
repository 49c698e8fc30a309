namespace Ecg
{
	using System.Windows.Forms;

	public class DialogForm : Form
	{
		public DialogForm()
		{
		}
	}
}
