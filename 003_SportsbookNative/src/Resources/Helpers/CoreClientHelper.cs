/*
 * Signs the user out: if authorized, it calls the server logout, clears the sport token,
 * authorization flag and stored currency id, optionally selects the Profile nav item, then
 * navigates home.
 */
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Controls;

namespace Sportsbook.Native.Resources.Helpers
{
    public static class CoreClientHelper
    {
        /// <summary>
        /// Async void: callers cannot await completion, and any exception is only logged.
        /// </summary>
        public static async void SignOut(bool goProfileTab = true)
        {
            try
            {

                if (!SystemResources.Resources.IsAuthorized)
                {
                    return;
                }
                // Runs before the token is cleared because Logout sends a request only while
                // SportAuthToken is non-empty.
                await SolmeDexServiceHelper.Logout();
                SystemResources.Resources.SportAuthToken = "";
                SystemResources.Resources.IsAuthorized = false;
                Settings.UserCurrencyId = 0;
                if (goProfileTab)
                {
                    ReferenceMessenger.SendNavBarItemClick(NavBarItemTypeEnum.Profile);
                }
                await SystemResources.GoHome();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
