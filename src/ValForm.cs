namespace Ecg
{
	using System.Windows.Forms;

	public class ValForm : Form
	{
		public ValForm()
		{
		}
	}
}
