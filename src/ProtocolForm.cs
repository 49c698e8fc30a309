namespace Ecg
{
	using System.Windows.Forms;

	public class ProtocolForm : Form
	{
		public ProtocolForm()
		{
		}
	}
}
