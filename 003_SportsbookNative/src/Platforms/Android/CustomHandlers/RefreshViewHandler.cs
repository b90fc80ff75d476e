using Microsoft.Maui.Platform;
using Sportsbook.Native.Resources.Classes;
using Context = Android.Content.Context;

namespace Sportsbook.Native.Platforms;

/// <summary>
/// Pull to refresh for every RefreshView: a pull starts a refresh only while the sportsbook page
/// allows it and is scrolled to the top, so inside a scrolled page the pull scrolls the page.
/// </summary>
public class RefreshViewHandler : Microsoft.Maui.Handlers.RefreshViewHandler
{
    #region Handler
    protected override object CreatePlatformView()
    {
        return new SportSwipeRefreshLayout(Platform.CurrentActivity);
    }

    protected override void ConnectHandler(object platformView)
    {
        base.ConnectHandler(platformView);
        ((MauiSwipeRefreshLayout)platformView).Refresh += OnRefresh;
    }

    protected override void DisconnectHandler(object platformView)
    {
        ((MauiSwipeRefreshLayout)platformView).Refresh -= OnRefresh;
        base.DisconnectHandler(platformView);
    }

    /// <summary>
    /// The RefreshView runs its Command when IsRefreshing turns true.
    /// </summary>
    private void OnRefresh(object sender, EventArgs e)
    {
        try
        {
            VirtualView.IsRefreshing = true;
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }
    #endregion

    private class SportSwipeRefreshLayout : MauiSwipeRefreshLayout
    {
        public SportSwipeRefreshLayout(Context context) : base(context)
        {
        }

        /// <summary>
        /// While the page forbids pulling (a popup is open) or is scrolled down, the pull belongs
        /// to the page.
        /// </summary>
        public override bool CanChildScrollUp()
        {
            return !SystemResources.Resources.IsSportPullToRefreshEnable || SystemResources.Resources.SportWebViewScrollY > 0;
        }
    }
}
