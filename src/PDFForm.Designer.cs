namespace Ecg
{
	partial class PDFForm
	{
		private void InitializeComponent()
		{
		}
	}
}
