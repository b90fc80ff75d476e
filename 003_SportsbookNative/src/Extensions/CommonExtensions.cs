global using Sportsbook.Native.Extensions;

using System.Collections.ObjectModel;
using Sportsbook.Native.Resources.Classes;

namespace Sportsbook.Native.Extensions
{
    /// <summary>
    /// Call-site shortcuts for the shared helpers; the global using makes them reachable from every
    /// file without its own using line.
    /// </summary>
    public static class CommonExtensions
    {
        /// <summary>
        /// Sends the exception to Sentry, the same as SystemResources.LogError.
        /// </summary>
        public static void LogError(this Exception exception)
        {
            SystemResources.LogError(exception);
        }

        /// <summary>
        /// Treats the string as the remote config's update JSON and shows the update popup when it
        /// names a newer version; see SystemResources.CheckAppUpdate.
        /// </summary>
        public static void CheckAppUpdate(this string json)
        {
            SystemResources.CheckAppUpdate(json);
        }

        public static ObservableCollection<T> ToObservable<T>(this IEnumerable<T> items)
        {
            return new ObservableCollection<T>(items);
        }
    }
}
