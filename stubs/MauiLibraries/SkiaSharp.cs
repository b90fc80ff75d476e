// Stands in for SkiaSharp.Views.Maui's builder call: nothing is drawn here, so the Skia handlers it
// would register have nothing to do.
using Microsoft.Maui.Hosting;

namespace SkiaSharp.Views.Maui.Controls.Hosting
{
    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder UseSkiaSharp(this MauiAppBuilder builder) => builder;
    }
}
