using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Smoke
{
	[Fact]
	public void Colours()
	{
		Assert.Equal(System.Drawing.Color.FromArgb(255, 0x12, 0x34, 0x56), Ecg.Functies.kleur(0x123456));
		var f = new Form(); f.Show(); f.Close();
	}
}
