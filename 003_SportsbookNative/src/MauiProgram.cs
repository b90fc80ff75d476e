/*
 * Builds the MAUI application host at startup by registering the App root, UI and device plugins,
 * bundled fonts under their aliases, localized resources and two custom control handlers. Platform
 * services go into the DependencyService registry. Sentry crash reporting is attached only on iOS
 * or Android, and only when the loaded configuration enables it for that platform. Once the
 * container is built, its service provider is handed to ServiceHelper and the app is returned.
 */
using CommunityToolkit.Maui;
using LocalizationResourceManager.Maui;
using Maui.Biometric;
using Maui.TouchEffect.Hosting;
using Mopups.Hosting;
using Sentry.Maui;
using SkiaSharp.Views.Maui.Controls.Hosting;
using Sportsbook.Native.Platforms;
using Sportsbook.Native.Resources.Controls;
using Sportsbook.Native.Resources.DependencyServices;
using Sportsbook.Native.Resources.Helpers;
using Sportsbook.Native.Resources.Languages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Platform;

namespace Sportsbook.Native;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .ConfigureMopups()
            .UseMauiCommunityToolkit()
            .UseMauiTouchEffect()
            .UseSkiaSharp()
            .UseBiometricAuthentication()
            .ConfigureFonts(fonts =>
            {
                // The second argument is the alias that FontFamily values refer to, so a
                // misspelled alias leaves text on the default font.
                fonts.AddFont("Roboto-Bold.ttf", "Roboto-Bold");
                fonts.AddFont("Roboto-Medium.ttf", "Roboto-Medium");
                fonts.AddFont("Roboto-Regular.ttf", "Roboto-Regular");

                fonts.AddFont("SF-Pro-Display-Bold.otf", "SFProDisplay-Bold");
                fonts.AddFont("SF-Pro-Display-Medium.otf", "SFProDisplay-Medium");
                fonts.AddFont("SF-Pro-Display-Regular.otf", "SFProDisplay-Regular");
                fonts.AddFont("SF-Pro-Text-Bold.otf", "SFProText-Bold");
                fonts.AddFont("SF-Pro-Text-Medium.otf", "SFProText-Medium");
                fonts.AddFont("SF-Pro-Text-Regular.otf", "SFProText-Regular");

                fonts.AddFont("alternate_gothic_no2_d.ttf", "AlternateGothic");
            })
            .UseLocalizationResourceManager(settings =>
            {
                settings.AddResource(AppResources.ResourceManager);
                // Passing true asks the manager to restore the previously selected culture when
                // the app starts.
                settings.RestoreLatestCulture(true);
            })
            .ConfigureMauiHandlers(handlers =>
            {
                // Maps each view type to its native handler, so these views render through the
                // custom handlers instead of the defaults.
                handlers.AddHandler(typeof(WebViewControl), typeof(WebViewControlHandler));
                handlers.AddHandler<Microsoft.Maui.Controls.RefreshView, RefreshViewHandler>();
            });
        
        // These go into DependencyService, not builder.Services, so they are resolved through
        // DependencyService.Get rather than by constructor injection.
        DependencyService.Register<IKeyboardService, KeyboardService>();
        DependencyService.Register<IAdjustService, AdjustService>();

        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            DependencyService.Register<IAppTrackingTransparencyService, AppTrackingTransparencyService>();
            
            // Sentry is skipped when the Sentry section or its Current block is missing. The DSN
            // comes from the platform block, while Debug and Environment come from Current.
            if (ConfigHelper.Static.Config.Sentry?.Current != null && ConfigHelper.Static.Config.Sentry.iOS.IsEnabled)
            {
                builder
                    .UseSentry(o =>
                    {
                        o.Dsn = ConfigHelper.Static.Config.Sentry.iOS.Dsn;
                        o.Debug = ConfigHelper.Static.Config.Sentry.Current.Debug;
                        o.Environment = ConfigHelper.Static.Config.Sentry.Current.Environment;
                    });
            }
        }
        else if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            if (ConfigHelper.Static.Config.Sentry?.Current != null && ConfigHelper.Static.Config.Sentry.Android.IsEnabled)
            {
                builder
                    .UseSentry(o =>
                    {
                        o.Dsn = ConfigHelper.Static.Config.Sentry.Android.Dsn;
                        o.Debug = ConfigHelper.Static.Config.Sentry.Current.Debug;
                        o.Environment = ConfigHelper.Static.Config.Sentry.Current.Environment;
                    });
            }
        }
        
        // Being transient, each resolution creates a new BaseUrl instance.
        builder.Services.AddTransient<IBaseUrl, BaseUrl>();

        var result = builder.Build();
        
        // This can only run after Build, because Services belongs to the built MauiApp and not to
        // the builder.
        ServiceHelper.Initialize(result.Services);
        
        return result;
    }
}
