namespace Sportsbook.Native.Views;

public partial class MoreView : ContentView
{
	public ScrollView scrollViewControl;

	public MoreView()
	{
		InitializeComponent();
        // Must follow InitializeComponent, which creates the ScrollViewControl named in its name scope.
        scrollViewControl = ScrollViewControl;
	}
}
