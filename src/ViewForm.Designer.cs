namespace Ecg
{
	partial class ViewForm
	{
		private void InitializeComponent()
		{
		}
	}
}
