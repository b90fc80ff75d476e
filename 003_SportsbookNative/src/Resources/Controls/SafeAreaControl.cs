namespace Sportsbook.Native.Resources.Controls;

public class SafeAreaControl : Grid
{
    // A position set after construction (from XAML or a caller) takes its side's height at once.
    public static readonly BindableProperty SafeAreaPositionProperty = BindableProperty.Create("SafeAreaPosition",
                                typeof(SafeAreaPositionEnum),
                                typeof(SafeAreaControl),
                                propertyChanged: (bindable, oldValue, newValue) => ((SafeAreaControl)bindable).HeightRequest = (SafeAreaPositionEnum)newValue == SafeAreaPositionEnum.Bottom
                                    ? Sportsbook.Native.Resources.Classes.SystemResources.Resources.SafeAreaBottomHeight
                                    : Sportsbook.Native.Resources.Classes.SystemResources.Resources.SafeAreaTopHeight);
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
            // handler serves both top and bottom bars. It holds the control weakly, so a closed
            // page's control can be collected; the handler then removes itself.
            var control = new WeakReference<SafeAreaControl>(this);
            System.ComponentModel.PropertyChangedEventHandler insetsChanged = null;
            Sportsbook.Native.Resources.Classes.SystemResources.Resources.PropertyChanged += insetsChanged = (sender, e) =>
            {
                if (!control.TryGetTarget(out var self))
                {
                    Sportsbook.Native.Resources.Classes.SystemResources.Resources.PropertyChanged -= insetsChanged;
                }
                else if (e.PropertyName == "SafeAreaTopHeight")
                {
                    if (self.SafeAreaPosition == SafeAreaPositionEnum.Top)
                    {
                        self.HeightRequest = Sportsbook.Native.Resources.Classes.SystemResources.Resources.SafeAreaTopHeight;
                    }
                }
                else if (e.PropertyName == "SafeAreaBottomHeight")
                {
                    if (self.SafeAreaPosition == SafeAreaPositionEnum.Bottom)
                    {
                        self.HeightRequest = Sportsbook.Native.Resources.Classes.SystemResources.Resources.SafeAreaBottomHeight;
                    }
                }
            };

            // This runs inside the constructor, before any XAML or caller value for
            // SafeAreaPosition is applied, so it sees the property's default; a later value is
            // applied by the property's changed callback.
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
