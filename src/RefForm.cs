namespace Ecg
{
	using System.Windows.Forms;

	public class RefForm : Form
	{
		public RefForm()
		{
		}
	}
}
