using LocalizationResourceManager.Maui;

namespace Sportsbook.Native.Resources.Controls
{
    /// <summary>
    /// One segment of CustomSegmentedControl. The control places its Label and Separator in the
    /// segment's column; the label shows the translation of TextKey and follows language changes.
    /// </summary>
    public class CustomSegmentedControlItem
    {
        private string _textKey;

        public Label Label { get; } = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
        };

        /// <summary>
        /// A thin line at the start of the segment's column, shown by the control only when there
        /// are three or more segments.
        /// </summary>
        public BoxView Separator { get; } = new BoxView
        {
            WidthRequest = 1,
            Margin = new Thickness(0, 8),
            HorizontalOptions = LayoutOptions.Start,
            IsVisible = false,
        };

        public bool IsSelected { get; set; }

        /// <summary>
        /// The value this segment stands for, such as a language's Alpha2Code.
        /// </summary>
        public string UniqueId { get; set; }

        public string TextKey
        {
            get => _textKey;
            set
            {
                _textKey = value;
                Label.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = value }).ProvideValue(null));
            }
        }
    }
}
