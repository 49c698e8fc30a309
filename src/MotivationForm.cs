namespace Ecg
{
	using System.Windows.Forms;

	public class MotivationForm : Form
	{
		public MotivationForm(string finding)
		{
		}
	}
}
