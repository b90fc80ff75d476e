/*
 * View model behind a web view that hosts the login and registration pages and bridges them to
 * native code. The view supplies EvaluateJavaScriptCommand and CurrentCookies, and it calls
 * NavigatingCommand, NavigatedCommand and ActionFromWebCommand as the page loads and posts
 * messages. After each load, scripts are injected that forward `_blank` link clicks and window
 * messages back into ActionFromWebCommand. Reaching the sports page, or a biometric login, reads
 * the auth cookies into shared resources and closes the page. Biometric sign-in is split into
 * stages: a toggle check, saving credentials, and later replaying them into the page.
 */
using System.Net;
using System.Web;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Maui.Biometric.Abstractions;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Configs;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.DependencyServices;
using Sportsbook.Native.Resources.Helpers;
using AuthenticationRequest = Maui.Biometric.Abstractions.AuthenticationRequest;
using AuthenticationResultStatus = Maui.Biometric.Abstractions.AuthenticationResultStatus;
using Settings = Sportsbook.Native.Resources.Classes.Settings;

namespace Sportsbook.Native.ViewModels.Authorization
{
    public class SolmeDexLoginViewModel : BaseViewModel
    {
        private UrlWebViewSource? _url;
        private string? _lastNavigatingUrl;
        private List<Cookie>? _currentCookies;
        private Command? _evaluateJavaScriptCommand;
        /// <summary>
        /// Holds the result of the biometric check made when the user flips the page's toggle. It
        /// is only copied into Settings when the page later reports EnableBiometrics.
        /// </summary>
        private bool TempBiometricsEnabled = Settings.BiometricsEnabled;

        public SolmeDexLoginViewModel()
        {
            Url = new UrlWebViewSource
            {
                Url = SolmeDexStaticData.GetUrl(UrlType.Login)
            };
        }

        public UrlWebViewSource? Url
        {
            get => _url;
            set
            {
                _url = value;
                OnPropertyChanged(nameof(Url));
            }
        }

        public string? LastNavigatingUrl
        {
            get => _lastNavigatingUrl;
            set
            {
                _lastNavigatingUrl = value;
                OnPropertyChanged(nameof(LastNavigatingUrl));
            }
        }

        /// <summary>
        /// Order matters: GetTokens treats the first name as the sport token and the second as the
        /// Renvavex token.
        /// </summary>
        public string? CookieNames => "usertoken,authtoken";
        /// <summary>
        /// Comma-joined like CookieNames, listing the login and Renvavex API base URLs.
        /// </summary>
        public string? CookiesUrl => $"{SolmeDexStaticData.GetBaseUrl(BaseUrlType.Login)},{SolmeDexStaticData.GetBaseUrl(BaseUrlType.RenvavexApi)}";

        /// <summary>
        /// Never assigned inside this class. GetTokens returns empty strings while it is null.
        /// </summary>
        public List<Cookie>? CurrentCookies
        {
            get => _currentCookies;
            set
            {
                _currentCookies = value;
                OnPropertyChanged(nameof(CurrentCookies));
            }
        }

        /// <summary>
        /// Also never assigned here. Every call uses `?.`, so scripts are silently skipped until
        /// the view provides it.
        /// </summary>
        public Command? EvaluateJavaScriptCommand
        {
            get => _evaluateJavaScriptCommand;
            set
            {
                _evaluateJavaScriptCommand = value;
                OnPropertyChanged(nameof(EvaluateJavaScriptCommand));
            }
        }

        /// <summary>
        /// A new Command is built on each read. On every finished navigation, the bridge scripts
        /// are re-injected, since a new page load drops earlier listeners.
        /// </summary>
        public Command? NavigatedCommand => new(async param =>
        {
            try
            {
                InitBlankLink();
                if (param is string url)
                {
                    var sportPageUrl = SolmeDexStaticData.GetBaseUrl(BaseUrlType.SportsPage);
                    // Matches the sports base URL in three forms: bare, with a trailing slash, or
                    // followed by "/home/wrapper/dashboard". A null base is compared as an empty
                    // string.
                    if (url.Equals(sportPageUrl ?? "") || url.Equals($"{sportPageUrl}/") || url.Equals($"{sportPageUrl}/home/wrapper/dashboard"))
                    {
                        var (sportAuth, renvavexAuth) = GetTokens();
                        if (!string.IsNullOrEmpty(renvavexAuth))
                        {
                            SystemResources.Resources.RenvavexAuthToken = renvavexAuth;
                        }

                        // A plain login through the page turns biometrics off and clears saved
                        // credentials, then marks the session authorized and leaves the page.
                        if (!string.IsNullOrEmpty(sportAuth))
                        {
                            Settings.BiometricsEnabled = false;
                            Secure.CleanRenvavexLoginData();
                            SystemResources.Resources.SportAuthToken = sportAuth;
                            SystemResources.Resources.IsAuthorized = true;
                            await SystemResources.GoBack();
                        }
                    }
                    else if (url.ToLower().Contains(MainConfig.RegistrationTitle.ToLower()))
                    {
                        var script = SystemResources.GetSignUpAdjustScript();
                        EvaluateJavaScriptCommand?.Execute(script);
                    }
                }
            }
            catch (Exception e)
            {
                e.LogError();
            }
        });

        /// <summary>
        /// Runs before each navigation. A move to the sports page shows the busy state, which is
        /// not reset here. Registration and profile pages ask for camera permission only when it is
        /// not already granted.
        /// </summary>
        public Command? NavigatingCommand => new(async param =>
        {
            try
            {
                if (param is string url)
                {
                    if (url.StartsWith(SolmeDexStaticData.GetBaseUrl(BaseUrlType.SportsPage)!))
                    {
                        IsBusy = true;
                    }
                    else if (url.ToLower().Contains(MainConfig.RegistrationTitle.ToLower()) || url.ToLower().Contains(MainConfig.ProfileUrl.ToLower()))
                    {
                        var cameraPermission = await Permissions.CheckStatusAsync<Permissions.Camera>();
                        if (cameraPermission != PermissionStatus.Granted)
                        {
                            await Permissions.RequestAsync<Permissions.Camera>();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                e.LogError();
            }
        });

        public Command? ActionFromWebCommand => new(async void (data) =>
        {
            // The handler is marshalled onto the main thread because it changes bound properties
            // and runs scripts in the web view.
            MainThread.BeginInvokeOnMainThread(
                async () =>
                {
                    try
                    {
                        var result = WebResponseHelper.GetResponse((string)data);
                        if (result.Action == SportsWebTypesEnum.JavascriptAction)
                        {
                            // The payload is parsed twice: first for its action, then as a
                            // Renvavex message. A null message, or one equal to a freshly built
                            // response, is ignored.
                            var message = WebResponseHelper.GetRenvavexWebResponse((string)data);
                            if (message is {} && message != new RenvavexResponse())
                            {
                                if (message.RenvavexResponseType == RenvavexResponseTypesEnum.Adjust)
                                {
                                    var adjust = DependencyService.Get<IAdjustService>();
                                    adjust?.SetRegistrationFinished(message.Command!, message.Parameters?.UserId?.ToString(), message.Parameters?.Montant.ToString(), message.Parameters?.CodePromo!);
                                }
                                else if (message.RenvavexResponseType == RenvavexResponseTypesEnum.Biometrics)
                                {
                                    // A biometric login request is honoured only when biometrics
                                    // are enabled. Otherwise it falls into the else branch, where
                                    // it matches none of the cases.
                                    if (Settings.BiometricsEnabled && message.BiometricsEventsType == BiometricsEventsEnum.ProcessBiometricAuthentication)
                                    {
                                        var authenticated = await BiometricsAuthentication();
                                        if (authenticated)
                                        {
                                            EvaluateJavaScriptCommand?.Execute("window.biometricsHandler.biometricsAccepted();");

                                            var (username, password, birthDate) = await Secure.GetRenvavexLoginData();
                                            var loginOrigins = GetLoginOriginsScript();
                                            // Credentials are replayed only if all three stored
                                            // values exist and at least one login origin was
                                            // parsed. The injected script checks the page's own
                                            // origin against that list. JavaScriptStringEncode
                                            // keeps quotes in the values from ending the string
                                            // literals.
                                            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password) && !string.IsNullOrEmpty(birthDate) && loginOrigins != null)
                                            {
                                                EvaluateJavaScriptCommand?.Execute($"if ({loginOrigins}.includes(window.location.origin)) {{ window.biometricsHandler.processBiometricAuthentication(true, '{HttpUtility.JavaScriptStringEncode(username)}', '{HttpUtility.JavaScriptStringEncode(password)}', '{HttpUtility.JavaScriptStringEncode(birthDate)}'); }}");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (message.BiometricsEventsType == BiometricsEventsEnum.LoginSuccess)
                                        {
                                            EvaluateJavaScriptCommand?.Execute("window.biometricsHandler.biometricsAccepted();");
                                        }
                                        else if (message.BiometricsEventsType == BiometricsEventsEnum.EnableBiometrics)
                                        {
                                            // Arguments go in as pin, username, birthdate. The
                                            // flag saved afterwards is true only if the earlier
                                            // toggle check succeeded.
                                            await Secure.SaveRenvavexLoginData(message.Biometricmessage!.Parameters.Pin!,
                                                message.Biometricmessage!.Parameters.Username!,
                                                message.Biometricmessage!.Parameters.Birthdate!);

                                            Settings.BiometricsEnabled = TempBiometricsEnabled;

                                            EvaluateJavaScriptCommand?.Execute("window.biometricsHandler.biometricsEnabled(true);");
                                        }
                                        else if (message.BiometricsEventsType == BiometricsEventsEnum.BiometricsEnabled)
                                        {
                                            // Harvests tokens as NavigatedCommand does, but keeps
                                            // the stored credentials because biometrics were just
                                            // set up.
                                            var (sportAuth, renvavexAuth) = GetTokens();

                                            if (!string.IsNullOrEmpty(renvavexAuth))
                                            {
                                                SystemResources.Resources.RenvavexAuthToken = renvavexAuth;
                                            }

                                            if (!string.IsNullOrEmpty(sportAuth))
                                            {
                                                SystemResources.Resources.SportAuthToken = sportAuth;
                                                SystemResources.Resources.IsAuthorized = true;
                                                await SystemResources.GoBack();
                                            }
                                        }
                                        else if (message.BiometricsEventsType == BiometricsEventsEnum.ResetAuthentication)
                                        {
                                            Secure.CleanRenvavexLoginData();
                                        }
                                        else if (message.BiometricsEventsType == BiometricsEventsEnum.UserClickedBiometricToggle)
                                        {
                                            // Switching on runs a biometric prompt and only
                                            // records the result. Switching off disables
                                            // biometrics at once.
                                            var value = message.Biometricmessage!.Parameters.Value;
                                            if (value == true)
                                            {
                                                TempBiometricsEnabled = await BiometricsAuthentication();
                                            }
                                            else
                                            {
                                                Settings.BiometricsEnabled = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (result.Action == SportsWebTypesEnum.BlankUrlAction)
                        {
                            // Links that would open a new window are loaded into this same web
                            // view by replacing its source.
                            Url = new UrlWebViewSource
                            {
                                Url = result.Url
                            };
                        }
                    }
                    catch (Exception e)
                    {
                        e.LogError();
                    }
                });
        });

        /// <summary>
        /// Shows the system biometric prompt with localized texts. When biometrics are missing or
        /// not set up, it offers to open the device settings. It returns the Authenticated flag in
        /// every case, so those paths yield false.
        /// </summary>
        private async Task<bool> BiometricsAuthentication()
        {
            var biometricsResult = await Maui.Biometric.BiometricAuthentication.Current.AuthenticateAsync(new AuthenticationRequest(LanguageHelper.GetString("AndroidBiometricsTitle"), LanguageHelper.GetString("AndroidBiometricsDescription")));
            if (biometricsResult.Status == AuthenticationResultStatus.NotSetup || biometricsResult.Status == AuthenticationResultStatus.NoAvailable)
            {
                var openSettings = await Application.Current!.MainPage!.DisplayAlert(
                    LanguageHelper.GetString("EnableBiometricsTitle"), 
                    LanguageHelper.GetString("EnableBiometricsDescription"),
                    LanguageHelper.GetString("Settings"),
                    LanguageHelper.GetString("NotNow"));

                if (openSettings)
                {
                    AppInfo.Current.ShowSettingsUI();
                }
            }
            
            return biometricsResult.Authenticated;
        }

        private static string? GetLoginOriginsScript()
        {
            var origins = new[] { SolmeDexStaticData.GetUrl(UrlType.Login), SolmeDexStaticData.GetBaseUrl(BaseUrlType.Login) }
                .Select(u => Uri.TryCreate(u, UriKind.Absolute, out var uri) ? uri.GetLeftPart(UriPartial.Authority) : null)
                .Where(o => !string.IsNullOrEmpty(o))
                .Distinct()
                .Select(o => $"'{HttpUtility.JavaScriptStringEncode(o)}'")
                .ToList();
            return origins.Count > 0 ? $"[{string.Join(",", origins)}]" : null;
        }

        /// <summary>
        /// A missing cookie yields null in the tuple despite the declared string types. Callers
        /// guard with IsNullOrEmpty.
        /// </summary>
        private (string sportAuth, string renvavexAuth) GetTokens()
        {
            if (CurrentCookies != null)
            {
                // With CookieNames "usertoken,authtoken", names[0] is "usertoken" and names[1] is
                // "authtoken".
                var names = CookieNames!.Split(",");
                var sportsTokenCookie = CurrentCookies.FirstOrDefault(s => s.Name == names[0]);
                var renvavexTokenCookie = CurrentCookies.FirstOrDefault(s => s.Name == names[1]);

                var sportToken = sportsTokenCookie?.Value;
                var renvavexToken = renvavexTokenCookie?.Value;
                return (sportToken, renvavexToken);
            }

            return ("", "");
        }

        /// <summary>
        /// Injects two listeners through the native bridge: the Android `nativeapp` object or the
        /// iOS `mobileapp` message handler. On other platforms both scripts contain an empty body
        /// or are empty.
        /// </summary>
        private void InitBlankLink()
        {
            var backgroundBlankWebViewActionsAndroid = "nativeapp.message(JSON.stringify({'action':'BlankUrlAction', 'payload': {'url': origin.href} }));";
            var backgroundBlankWebViewActionsiOS = "window.webkit.messageHandlers.mobileapp.postMessage({'action':'BlankUrlAction', 'payload': {'url': origin.href} });";
           
            var script = "";
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                script = backgroundBlankWebViewActionsAndroid;
            }
            else if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                script = backgroundBlankWebViewActionsiOS;
            }
            // closest('a') lets clicks on elements nested inside a link count. Only links whose
            // target is `_blank` post BlankUrlAction with the link's href.
            var subscriptionScript = $"window.addEventListener('click', (e) => {{ const origin = e.target.closest('a'); if (origin && origin.target == '_blank'){{ {script} }}}});";
            EvaluateJavaScriptCommand?.Execute(subscriptionScript);

            // Forwards every window message event's data to native code, where it arrives in
            // ActionFromWebCommand.
            var backgroundAndroid = "window.addEventListener('message', (event) => {nativeapp.message(JSON.stringify(event.data))});";
            var backgroundiOS = "window.addEventListener('message', (event) => {window.webkit.messageHandlers.mobileapp.postMessage(event.data)});";

            var backgroundWebViewScript = "";
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                backgroundWebViewScript = backgroundAndroid;
               
            }
            else if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                backgroundWebViewScript = backgroundiOS;
            }
            EvaluateJavaScriptCommand?.Execute(backgroundWebViewScript);
        }

        private void SendSignUp(string ref_value, double amount_value, string codePromo_value)
        {
            // Calls logSignUp on a window property named after the platform, passing the three
            // values in order exactly as they format in C#.
            var script = $"window.{DeviceInfo.Platform}.logSignUp('adjust', {ref_value}, {amount_value}, {codePromo_value});";
            EvaluateJavaScriptCommand?.Execute(script);
        }
    }
}
