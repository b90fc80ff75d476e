// Stands in for Maui.TouchEffect's builder call: the app uses nothing else of it (its XAML names only
// a style key, GridTouchEffectStyle).
using Microsoft.Maui.Hosting;

namespace Maui.TouchEffect.Hosting
{
    public static class AppBuilderExtensions
    {
        public static MauiAppBuilder UseMauiTouchEffect(this MauiAppBuilder builder) => builder;
    }
}
