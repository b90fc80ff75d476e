/*
 * Draws a custom on/off toggle from XAML-defined elements, with separate iOS-style and
 * Android-style circle and frame parts that are both updated on every state change. Tapping flips
 * IsChecked and then executes ClickedCommand with CommandParameter. Any change to IsChecked,
 * whether from a tap or from a binding, is caught by the PropertyChanged handler, which animates
 * the circles to the matching side and sets the matching colours.
 */
using Microsoft.Maui.Layouts;

namespace Sportsbook.Native.Resources.Controls
{
    public partial class CustomToggle : Grid
    {
        public static readonly BindableProperty ClickedCommandProperty =
    BindableProperty.Create(nameof(ClickedCommand), typeof(Command), typeof(CustomToggle), null, BindingMode.OneWay);
        public Command ClickedCommand
        {
            get { return (Command)GetValue(ClickedCommandProperty); }
            set { SetValue(ClickedCommandProperty, value); }
        }

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(CustomToggle), null, BindingMode.OneWay);
        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// One-way binding, so a value flipped by a tap is not written back to the bound source.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty =
                BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CustomToggle), false, BindingMode.OneWay);

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public CustomToggle()
        {
            InitializeComponent();

            // A length of 0 snaps the circles to the position for the initial IsChecked value
            // (false by default) without a visible slide.
            AnimateCircle(0);

            PropertyChanged += (sender, e) =>
            {
                // The name is matched as a literal string, so renaming the property would silently
                // stop the animation.
                if (e.PropertyName == "IsChecked")
                {
                    AnimateCircle();
                }
            };
        }

        void ChangeMode()
        {
            // Toggle `IsChecked` value
            IsChecked = !IsChecked;
        }

        void AnimateCircle(uint length = 160)
        {
            // When checked, the iOS circle slides 18 units right and the Android circle 16;
            // unchecked returns both to offset 0. The TranslateTo tasks are not awaited, so the
            // colours switch at once while the slide runs over length milliseconds, 160 by
            // default.
            if (IsChecked)
            {
                CircleIos.TranslateTo(18, 0, length);
                MainFrameIos.BackgroundColor = Color.FromArgb("#22BD5B");

                CircleAndroid.TranslateTo(16, 0, length);
                MainFrameAndroid.BackgroundColor = Color.FromArgb("#C2E0F4");
                CircleAndroidInside.BackgroundColor = Color.FromArgb("#3395D7");
            }
            else
            {
                CircleIos.TranslateTo(0, 0, length);
                MainFrameIos.BackgroundColor = Color.FromArgb("#CCCCCC");
                
                CircleAndroid.TranslateTo(0, 0, length);
                MainFrameAndroid.BackgroundColor = Color.FromArgb("#B9B9B9");
                CircleAndroidInside.BackgroundColor = Color.FromArgb("#D9D9D9");
            }
        }
        void OnTapped(object sender, TappedEventArgs e)
        {
            // Flipping first means the animation has started and IsChecked already holds the new
            // state when the command executes.
            ChangeMode();
            if (ClickedCommand is not null)
                ClickedCommand.Execute(CommandParameter);
        }
    }
}
