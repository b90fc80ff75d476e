/*
 * Builds a content view whose layout comes from its paired XAML markup.
 */
namespace Sportsbook.Native.Resources.Controls;

public partial class NoInternetControl : ContentView
{
	public NoInternetControl()
	{
		InitializeComponent();
	}
}
