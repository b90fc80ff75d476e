/*
 * Shows popup pages through the Mopups service and turns their close events into results.
 * DisplayAlert bridges an AlertPage's OnClose callback to an awaitable task via a
 * TaskCompletionSource, so callers can await the user's answer. ShowAppUpdateAlert cannot be
 * awaited and reacts to the close flag itself. Errors while pushing a popup are logged, and
 * DisplayAlert then yields false.
 */
using Sportsbook.Native.Pages;
using Sportsbook.Native.Resources.CustomObjects;
using Microsoft.Maui.ApplicationModel;
using Mopups.Services;

namespace Sportsbook.Native.Resources.Helpers
{
    public static class AlertHelper
    {
        /// <summary>
        /// The returned task completes when the page raises OnClose, or with false when the push
        /// fails.
        /// </summary>
        public static async Task<bool> DisplayAlert(AlertParam param)
        {
            TaskCompletionSource<bool> result = new TaskCompletionSource<bool>();

            try
            {
                AlertPage instance = new AlertPage(param);

                // The handler is attached before the push so a close raised at any point after the
                // page appears still reaches the task.
                instance.OnClose += (success) =>
                {
                    // TrySetResult keeps only the first outcome; later OnClose raises or the catch
                    // block do not throw on an already completed task.
                    result.TrySetResult(success);
                };
                await MopupService.Instance.PushAsync(instance);
            }
            catch (Exception ex)
            {
                result.TrySetResult(false);
                Classes.SystemResources.LogError(ex);
            }

            // Suspends until OnClose fires or the push fails; if the page never raises OnClose,
            // this await never finishes.
            return await result.Task;
        }

        /// <summary>
        /// Async void: callers cannot await it, and only exceptions thrown while building or
        /// pushing the popup are caught here.
        /// </summary>
        public static async void ShowAppUpdateAlert(AppUpdateObject appUpdate)
        {
            try
            {
                Pages.Common.AppUpdatePopup instance = new Pages.Common.AppUpdatePopup(appUpdate);
                instance.OnClose += async (close) =>
               {
                   // True opens AppStoreUrl in the external browser; false closes the popup
                   // through SystemResources.
                   if (close)
                   {
                       await Browser.OpenAsync(appUpdate.AppStoreUrl, BrowserLaunchMode.External);
                   }
                   else
                   {
                       Classes.SystemResources.ClosePopup();
                   }
               };
                await MopupService.Instance.PushAsync(instance);
            }
            catch (Exception ex)
            {
                Classes.SystemResources.LogError(ex);
            }
        }
    }
}
