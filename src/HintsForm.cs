namespace Ecg
{
	using System.Windows.Forms;

	public class HintsForm : Form
	{
		public HintsForm()
		{
		}
	}
}
