// Stands in for Sentry.Maui: UseSentry hands the options the app sets on to the real Sentry SDK.
using System;
using Microsoft.Maui.Hosting;

namespace Sentry.Maui
{
    public class SentryMauiOptions : SentryOptions
    {
        public SentryMauiOptions()
        {
            // A phone app has one user, so one scope serves the whole app rather than one per async flow.
            IsGlobalModeEnabled = true;
        }
    }

    public static class SentryMauiAppBuilderExtensions
    {
        public static MauiAppBuilder UseSentry(this MauiAppBuilder builder, Action<SentryMauiOptions> configureOptions)
        {
            var options = new SentryMauiOptions();
            configureOptions?.Invoke(options);
            SentrySdk.Init(options);
            return builder;
        }
    }
}
