namespace Sportsbook.Native.Resources.Controls
{
    /// <summary>
    /// RefreshView that names a view of the app's own (such as CustomBusy) as its refresh
    /// indicator, in place of the platform spinner.
    /// </summary>
    public class CustomRefreshView : RefreshView
    {
        public static readonly BindableProperty IndicatorViewProperty = BindableProperty.Create(nameof(IndicatorView), typeof(View), typeof(CustomRefreshView));

        public View IndicatorView
        {
            get => (View)GetValue(IndicatorViewProperty);
            set => SetValue(IndicatorViewProperty, value);
        }
    }
}
