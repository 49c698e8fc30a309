namespace Ecg
{
	using System.Windows.Forms;

	public class Users : Form
	{
		public Users()
		{
		}
	}
}
