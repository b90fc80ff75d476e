/*
 * Confirms a tracking-consent screen. It records that the modal was shown, gets the user's choice,
 * stores it in Settings.IsTrackingAllowed, then closes the screen and opens registration. On iOS
 * the choice comes from IAppTrackingTransparencyService; on other platforms it comes from an
 * in-app yes/no alert. Errors are logged and not rethrown.
 */
using Sportsbook.Native.Pages;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.DependencyServices;
using Sportsbook.Native.Resources.Helpers;

namespace Sportsbook.Native.ViewModels.Trakings
{
    public class ConfirmTrakingViewModel : BaseViewModel
    {
        public ConfirmTrakingViewModel()
        {
        }

        public Command ConfirmCommand
        {
            get
            {
                return new Command(async (item) =>
                {
                    try
                    {
                        // Set before any prompt, so a later failure still leaves the modal counted
                        // as shown.
                        Settings.IsTrackingModalShowed = true;

                        if (Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.iOS)
                        {
                            var appTrackingTransparencyService = DependencyService.Get<IAppTrackingTransparencyService>();

                            // If the service is not registered, the iOS path stops here. The
                            // setting, the navigation and the registration page are all skipped,
                            // though the shown flag is already set.
                            if (appTrackingTransparencyService != null)
                            {

                                var trackingStatus = appTrackingTransparencyService.CheckStatus();
                                // On iOS the system is asked only while tracking is not granted
                                // yet; an earlier grant counts as the answer.
                                var hasPermission = trackingStatus == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted
                                    || await appTrackingTransparencyService.RequestPermissionAsync() == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted;
                                Settings.IsTrackingAllowed = hasPermission;

                                await SystemResources.GoBack(null);
                                SystemResources.OpenRegistrationPage();
                            }
                        }
                        else
                        {
                            // Button colors come from app resources when they are defined and fall
                            // back to transparent. The text values are localization keys.
                            AlertParam alertParam = new AlertParam()
                            {
                                Message = "AttPopupMessage",
                                YesTextKey = "AttPopupAllowTraking",
                                NoTextKey = "AttPopupDecline",
                                Buttons = ButtonsEnum.VerticalYesNo,
                                YesButtonTextColor = (Application.Current.Resources.TryGetValue("ColorMessageBoxYesButton", out var c)) ? (Color)c : Colors.Transparent,
                                NoButtonTextColor = (Application.Current.Resources.TryGetValue("ColorMessageBoxNoButton", out var v)) ? (Color)v : Colors.Transparent
                            };

                            // Yes allows tracking and no denies it.
                            var hasPermission = await AlertHelper.DisplayAlert(alertParam);
                            Settings.IsTrackingAllowed = hasPermission;

                            // As in the iOS branch, the screen is closed before registration
                            // opens.
                            await SystemResources.GoBack(null);
                            SystemResources.OpenRegistrationPage();
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }
    }
}
