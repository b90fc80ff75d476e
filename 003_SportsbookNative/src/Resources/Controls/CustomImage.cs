/*
 * Each of the four state properties, Icon, SelectedIcon, IsSelectable and IsSelected, runs
 * OnStateChanged. It recomputes Source from all of their current values, so the order in which
 * they are set, in XAML or by bindings, does not change the result.
 */
namespace Sportsbook.Native.Resources.Controls
{
    /// <summary>
    /// Image that can switch between two icons: with IsSelectable, Source is SelectedIcon while
    /// IsSelected and Icon otherwise. The colour properties hold the icon's tint for the selected
    /// state and for each theme.
    /// </summary>
    public class CustomImage : Image
    {
        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(ImageSource), typeof(CustomImage), null, propertyChanged: OnStateChanged);
        public static readonly BindableProperty SelectedIconProperty = BindableProperty.Create(nameof(SelectedIcon), typeof(ImageSource), typeof(CustomImage), null, propertyChanged: OnStateChanged);
        public static readonly BindableProperty IsSelectableProperty = BindableProperty.Create(nameof(IsSelectable), typeof(bool), typeof(CustomImage), false, propertyChanged: OnStateChanged);
        /// <summary>
        /// TwoWay lets a bound model both set the selected state and receive changes made to it on
        /// the control.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(CustomImage), false, BindingMode.TwoWay, propertyChanged: OnStateChanged);
        public static readonly BindableProperty ColorIsSelectedProperty = BindableProperty.Create(nameof(ColorIsSelected), typeof(Color), typeof(CustomImage));
        public static readonly BindableProperty ColorForDarkModeProperty = BindableProperty.Create(nameof(ColorForDarkMode), typeof(Color), typeof(CustomImage));
        public static readonly BindableProperty ColorForLightModeProperty = BindableProperty.Create(nameof(ColorForLightMode), typeof(Color), typeof(CustomImage));

        public ImageSource Icon
        {
            get => (ImageSource)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public ImageSource SelectedIcon
        {
            get => (ImageSource)GetValue(SelectedIconProperty);
            set => SetValue(SelectedIconProperty, value);
        }

        public bool IsSelectable
        {
            get => (bool)GetValue(IsSelectableProperty);
            set => SetValue(IsSelectableProperty, value);
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public Color ColorIsSelected
        {
            get => (Color)GetValue(ColorIsSelectedProperty);
            set => SetValue(ColorIsSelectedProperty, value);
        }

        public Color ColorForDarkMode
        {
            get => (Color)GetValue(ColorForDarkModeProperty);
            set => SetValue(ColorForDarkModeProperty, value);
        }

        public Color ColorForLightMode
        {
            get => (Color)GetValue(ColorForLightModeProperty);
            set => SetValue(ColorForLightModeProperty, value);
        }

        /// <summary>
        /// An image given only a Source (no Icon) keeps that Source.
        /// </summary>
        private static void OnStateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var image = (CustomImage)bindable;
            if (image.Icon == null)
                return;

            // SelectedIcon is used only when all three conditions hold; otherwise Source falls
            // back to Icon. For example, with IsSelectable true and IsSelected true, Source is
            // SelectedIcon, but if SelectedIcon is null it is Icon. With IsSelectable false,
            // Source is always Icon, even while IsSelected is true.
            image.Source = image.IsSelectable && image.IsSelected && image.SelectedIcon != null ? image.SelectedIcon : image.Icon;
        }
    }
}
