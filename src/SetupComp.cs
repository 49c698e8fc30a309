namespace Ecg
{
	using System.Windows.Forms;

	public class SetupComp : Form
	{
		public SetupComp()
		{
		}
	}
}
