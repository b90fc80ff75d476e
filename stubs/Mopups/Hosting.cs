// Stands in for Mopups' hosting extension: the popup layer needs no set-up here.
using Microsoft.Maui.Hosting;

namespace Mopups.Hosting
{
    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder ConfigureMopups(this MauiAppBuilder builder) => builder;
    }
}
