/*
 * The grid has two columns: a rounded background across both, the icon in the first and a stack of
 * the top label over the entry in the second. Placeholder feeds both the entry's own hint and the
 * top label. UpdateTopPlaceholder runs at construction, on every text change and whenever
 * TopPlaceholderVisible changes, so the label's visibility always follows both of them.
 */
namespace Sportsbook.Native.Resources.Controls
{
    /// <summary>
    /// Rounded text field with an optional icon before the text. With TopPlaceholderVisible the
    /// placeholder moves to a small label above the text once something is typed.
    /// </summary>
    public class CustomEntry : Grid
    {
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(CustomEntry));
        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(ImageSource), typeof(CustomEntry));
        /// <summary>
        /// Defaults to true, and the change callback re-runs UpdateTopPlaceholder so that switching
        /// it takes effect without waiting for the next keystroke.
        /// </summary>
        public static readonly BindableProperty TopPlaceholderVisibleProperty = BindableProperty.Create(nameof(TopPlaceholderVisible), typeof(bool), typeof(CustomEntry), true, propertyChanged: (b, o, n) => ((CustomEntry)b).UpdateTopPlaceholder());

        private readonly Entry _entry = new Entry { VerticalOptions = LayoutOptions.Center };
        private readonly CustomLabel _topPlaceholder = new CustomLabel { FontSize = 11, Margin = new Thickness(0, 4, 0, 0) };

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        public ImageSource Icon
        {
            get => (ImageSource)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public bool TopPlaceholderVisible
        {
            get => (bool)GetValue(TopPlaceholderVisibleProperty);
            set => SetValue(TopPlaceholderVisibleProperty, value);
        }

        public CustomEntry()
        {
            // The Auto column takes the icon's width and the Star column gives the text whatever
            // space is left.
            ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star));

            var background = new BoxView { CornerRadius = 10 };
            background.SetDynamicResource(BoxView.ColorProperty, "ColorBackgroundInput");
            // Spanning both columns puts a single rounded box behind both the icon and the text.
            background.SetValue(ColumnSpanProperty, 2);
            Children.Add(background);

            var icon = new Image { WidthRequest = 24, HeightRequest = 24, Margin = new Thickness(16, 0, 0, 0) };
            icon.SetBinding(Image.SourceProperty, new Binding(nameof(Icon), source: this));
            // The converter yields false for a null Icon, so a field without an icon shows no
            // empty 24x24 slot.
            icon.SetBinding(IsVisibleProperty, new Binding(nameof(Icon), source: this, converter: new Classes.ValueToVisibilityConverter()));
            Children.Add(icon);

            var textStack = new VerticalStackLayout { Margin = new Thickness(12, 0), VerticalOptions = LayoutOptions.Center };
            _entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
            // The placeholder text appears in two places: the entry shows it while empty, and the
            // label above shows it once the entry has text.
            _topPlaceholder.SetBinding(Label.TextProperty, new Binding(nameof(Placeholder), source: this));
            _topPlaceholder.SetDynamicResource(Label.TextColorProperty, "ColorTextSecondary");
            _entry.TextChanged += (s, e) => UpdateTopPlaceholder();
            textStack.Children.Add(_topPlaceholder);
            textStack.Children.Add(_entry);
            textStack.SetValue(ColumnProperty, 1);
            Children.Add(textStack);

            // A property's default value does not raise propertyChanged, so this call sets the
            // label's starting state; with empty text it starts hidden.
            UpdateTopPlaceholder();
        }

        private void UpdateTopPlaceholder()
        {
            // For example, with TopPlaceholderVisible true, text "a" shows the label and clearing
            // it to "" hides it again; with TopPlaceholderVisible false the label never shows.
            _topPlaceholder.IsVisible = TopPlaceholderVisible && !string.IsNullOrEmpty(_entry.Text);
        }
    }
}
