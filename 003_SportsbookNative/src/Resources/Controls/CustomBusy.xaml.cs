/*
 * Grid-based busy overlay whose content and behavior all come from its XAML.
 */
namespace Sportsbook.Native.Resources.Controls;

public partial class CustomBusy : Grid
{
	public CustomBusy()
	{
		InitializeComponent();
	}
}
