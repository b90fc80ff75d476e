/*
 * Keeps the app's service provider in a static property so code without constructor injection can
 * resolve services; Initialize must run before any GetService call.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Sportsbook.Native.Resources.Helpers
{
    public static class ServiceHelper
    {
        public static IServiceProvider Services { get; private set; }

        public static void Initialize(IServiceProvider serviceProvider) => Services = serviceProvider;

        public static T GetService<T>() => Services.GetService<T>();
    }
}
