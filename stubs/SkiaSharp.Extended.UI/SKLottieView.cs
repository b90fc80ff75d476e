// Stands in for SkiaSharp.Extended.UI's SKLottieView: a view that plays a Lottie animation. Nothing
// is drawn here; the view keeps what the page set on it.
using Microsoft.Maui.Controls;

namespace SkiaSharp.Extended.UI.Controls
{
    public class SKLottieView : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(string), typeof(SKLottieView));

        public static readonly BindableProperty RepeatCountProperty =
            BindableProperty.Create(nameof(RepeatCount), typeof(int), typeof(SKLottieView), 0);

        /// <summary>The animation's file in the app package, for example "LoadingCircle.json".</summary>
        public string Source
        {
            get => (string)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        /// <summary>How many times the animation plays again after the first; -1 loops forever.</summary>
        public int RepeatCount
        {
            get => (int)GetValue(RepeatCountProperty);
            set => SetValue(RepeatCountProperty, value);
        }
    }
}
