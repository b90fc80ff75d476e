/*
 * Hosts the app's shell navigation, registering five page types as routes named after their
 * classes so they can be navigated to by name. It also takes over the hardware back button and
 * passes it on as an app-wide event.
 */
using Sportsbook.Native.Pages.Authorization;
using Sportsbook.Native.Pages.Common;
using Sportsbook.Native.Pages.Profile;
using Sportsbook.Native.Pages.Poker;
using Sportsbook.Native.Pages.Trakings;
using Sportsbook.Native.Resources.Classes;

namespace Sportsbook.Native
{
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            InitializeComponent();
            InitPages();
        }

        private void InitPages()
        {
            try
            {
                Routing.RegisterRoute(nameof(SolmeDexLoginPage), typeof(SolmeDexLoginPage));
                Routing.RegisterRoute(nameof(ProfilePage), typeof(ProfilePage));
                Routing.RegisterRoute(nameof(WebViewPage), typeof(WebViewPage));
                Routing.RegisterRoute(nameof(ConfirmTrakingPage), typeof(ConfirmTrakingPage));
                Routing.RegisterRoute(nameof(PokerWebViewPage), typeof(PokerWebViewPage));
            }
            catch (Exception ex)
            {
                // The error is logged rather than thrown, so the shell still finishes building
                // with any routes registered before the failure.
                SystemResources.LogError(ex);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            SystemResources.Resources.RaiseOnBackButtonPressed();
            // Returning true marks the press as handled, so the shell's default back navigation
            // does not run.
            return true;
        }
    }
}
