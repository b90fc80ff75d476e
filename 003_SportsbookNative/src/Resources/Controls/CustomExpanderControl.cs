/*
 * The header label is always the first child and stays there. The current Content, when there is
 * one, is added below it, and tapping the header flips that view's IsVisible.
 */
namespace Sportsbook.Native.Resources.Controls
{
    /// <summary>
    /// A titled group that starts closed: tapping the header row shows or hides Content below it.
    /// </summary>
    public class CustomExpanderControl : StackLayout
    {
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(string), typeof(CustomExpanderControl));
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(CustomExpanderControl), propertyChanged: OnContentChanged);

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public CustomExpanderControl()
        {
            var header = new CustomLabel { Margin = new Thickness(16, 14) };
            header.SetBinding(Label.TextProperty, new Binding(nameof(Header), source: this));
            header.SetDynamicResource(StyleProperty, "Body1");

            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                // Until Content is set, tapping the header does nothing.
                if (Content != null)
                    Content.IsVisible = !Content.IsVisible;
            };
            header.GestureRecognizers.Add(tap);
            Children.Add(header);
        }

        private static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var expander = (CustomExpanderControl)bindable;
            // Removing the old view before adding the new one keeps at most one content view below
            // the header.
            if (oldValue is View oldContent)
                expander.Children.Remove(oldContent);

            if (newValue is View content)
            {
                // Any new Content starts hidden, whatever IsVisible it had, and its own margin is
                // replaced by this one.
                content.IsVisible = false;
                content.Margin = new Thickness(16, 0, 16, 14);
                expander.Children.Add(content);
            }
        }
    }
}
