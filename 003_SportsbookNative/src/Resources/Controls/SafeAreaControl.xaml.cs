namespace Sportsbook.Native.Resources.Controls;

public class SafeAreaControl : Grid
{
    public static readonly BindableProperty SafeAreaPositionProperty = BindableProperty.Create("SafeAreaPosition",
                                typeof(SafeAreaPositionEnum),
                                typeof(SafeAreaControl));
    public SafeAreaPositionEnum SafeAreaPosition
    {
        get => (SafeAreaPositionEnum)GetValue(SafeAreaPositionProperty);
        set => SetValue(SafeAreaPositionProperty, value);
    }
    public SafeAreaControl()
	{
        try
        {
            // Follows later inset changes, but only for the side matching SafeAreaPosition, so one
            // handler serves both top and bottom bars.
            Sportsbook.Native.Resources.Classes.SystemResources.Resources.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "SafeAreaTopHeight")
                {
                    if (SafeAreaPosition == SafeAreaPositionEnum.Top)
                    {
                        this.HeightRequest = Sportsbook.Native.Resources.Classes.SystemResources.Resources.SafeAreaTopHeight;
                    }
                }
                else if (e.PropertyName == "SafeAreaBottomHeight")
                {
                    if (SafeAreaPosition == SafeAreaPositionEnum.Bottom)
                    {
                        this.HeightRequest = Sportsbook.Native.Resources.Classes.SystemResources.Resources.SafeAreaBottomHeight;
                    }
                }
            };

            // This runs inside the constructor, before any XAML or caller value for
            // SafeAreaPosition is applied, so it sees the property's default.
            if (SafeAreaPosition == SafeAreaPositionEnum.Top)
                this.HeightRequest = Sportsbook.Native.Resources.Classes.SystemResources.Resources.SafeAreaTopHeight;
            else if (SafeAreaPosition == SafeAreaPositionEnum.Bottom)
                this.HeightRequest = Sportsbook.Native.Resources.Classes.SystemResources.Resources.SafeAreaBottomHeight;

            // A dynamic resource, so the bar recolours whenever ColorNavBarBackground is replaced
            // at runtime.
            this.SetDynamicResource(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "ColorNavBarBackground");
        }
        catch (Exception ex)
        {
            // Errors are logged, not rethrown, so the page still builds.
            Sportsbook.Native.Resources.Classes.SystemResources.LogError(ex);
        }
	}
}
