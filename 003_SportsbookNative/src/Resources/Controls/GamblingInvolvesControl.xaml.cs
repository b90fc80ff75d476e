using Sportsbook.Native.Resources.Classes;
#if ANDROID
using Android.Content;
using Microsoft.Maui.Platform;
using Android.Views;
using Sportsbook.Native.Platforms.Android.Classes;
#elif IOS || MACCATALYST
using UIKit;
using Foundation;
#endif
namespace Sportsbook.Native.Resources.Controls;

public partial class GamblingInvolvesControl : Grid
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(Command), typeof(GamblingInvolvesControl), null, BindingMode.TwoWay);

    public Command Command
    {
        get { return (Command)GetValue(CommandProperty); }
        set
        {
            SetValue(CommandProperty, value);

        }
    }

    public GamblingInvolvesControl()
    {
        InitializeComponent();

        // The handler holds the banner weakly, so a closed page's banner can be collected; the
        // handler then removes itself.
        var banner = new WeakReference<GamblingInvolvesControl>(this);
        System.ComponentModel.PropertyChangedEventHandler scrolled = null;
        SystemResources.Resources.PropertyChanged += scrolled = (sender, e) =>
        {
            if (!banner.TryGetTarget(out var self))
            {
                SystemResources.Resources.PropertyChanged -= scrolled;
            }
            else if (e.PropertyName == nameof(SystemResources.Resources.SportWebViewScrollY))
            {
                 self.ResizeBanner();
            }
        };


    }

    async void ResizeBanner()
    {
        try
        {
            if (Height == 0 && SystemResources.Resources.SportWebViewScrollY > 85)
            {
                return;
            }

            var height = 60;

            if (SystemResources.Resources.SportWebViewScrollY <= 0)
            {
                height = 60;
            }
            else if (SystemResources.Resources.SportWebViewScrollY > 85)
            {
                height = 0;
            }

            await this.HeightTo(this, height);
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }


    public async Task<bool> HeightTo(View view, double height, uint duration = 250, Easing? easing = null)
    {
        var tcs = new TaskCompletionSource<bool>();
        try
        {
            var animation = new Animation(d => view.HeightRequest = d, view.Height, height);
            animation.Commit(view, "HeightAnimation", rate: 10, length: duration, easing: easing, finished:
                (finalValue, finished) => tcs.SetResult(finished));
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
        return await tcs.Task;
    }

}
