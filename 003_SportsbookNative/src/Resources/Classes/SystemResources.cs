/*
 * Holds app-wide runtime state in one observable instance, Resources, and offers static helpers
 * for localized dates, Shell navigation, in-app or external links, popups, update checks, JSON
 * parsing, error reporting and a JavaScript bridge script. Each state property raises a change
 * notification on every assignment. Navigation keeps NavigationPages in step with Shell: GoTo adds
 * the page it lands on and tells its BaseViewModel it appeared. GoBack removes the current page,
 * tells it it disappeared and then raises PageClosed. GoHome notifies every tracked page and
 * empties the list. Most helpers catch exceptions, report them to Sentry through LogError and
 * return a neutral value instead of throwing.
 */
using Sportsbook.Native.Resources.Configs;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.Helpers;
using Sportsbook.Native.Resources.Controls;
using Sportsbook.Native.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using Mopups.Services;
using Newtonsoft.Json;
using Sportsbook.Native.Pages;
using Sportsbook.Native.Pages.Common;
using System.Net.Sockets;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Media;


namespace Sportsbook.Native.Resources.Classes
{
    /// <summary>
    /// Every setter below calls OnPropertyChanged unconditionally, so assigning the same value
    /// again still notifies bindings.
    /// </summary>
    public class SystemResources : ObservableObject
    {
        private EnvironmentType _mainEnvironment;
        public EnvironmentType MainEnvironment
        {
            get => _mainEnvironment;
            set { _mainEnvironment = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Starts at 24 so layouts have a top inset before a measured value is assigned.
        /// </summary>
        private double _safeAreaTopHeight = 24;
        public double SafeAreaTopHeight
        {
            get => _safeAreaTopHeight;
            set { _safeAreaTopHeight = value; OnPropertyChanged(); }
        }

        private double _safeAreaBottomHeight;
        public double SafeAreaBottomHeight
        {
            get => _safeAreaBottomHeight;
            set { _safeAreaBottomHeight = value; OnPropertyChanged(); }
        }

        private double _deviceHeight;
        public double DeviceHeight
        {
            get => _deviceHeight;
            set { _deviceHeight = value; OnPropertyChanged(); }
        }

        private double _deviceWidth;
        public double DeviceWidth
        {
            get => _deviceWidth;
            set { _deviceWidth = value; OnPropertyChanged(); }
        }


        private bool _isPopupDialogOpen;
        public bool IsPopupDialogOpen
        {
            get => _isPopupDialogOpen;
            set { _isPopupDialogOpen = value; OnPropertyChanged(); }
        }


        /// <summary>
        /// Pages reached through GoTo, in arrival order. GoBack removes one entry and GoHome
        /// replaces the whole list. Shell navigation done elsewhere is not reflected here.
        /// </summary>
        List<Page> NavigationPages = new List<Page>();

        private object _pageParam;
        /// <summary>
        /// Set by GoTo before navigating, so the destination can read it when it appears. The next
        /// accepted GoTo overwrites it, and a call dropped by the tap guard leaves the old value in
        /// place.
        /// </summary>
        public object PageParam
        {
            get => _pageParam;
            set { _pageParam = value; OnPropertyChanged(); }
        }

        private string _sportAuthToken;
        public string SportAuthToken
        {
            get => _sportAuthToken;
            set { _sportAuthToken = value; OnPropertyChanged(); }
        }

        private string _renvavexAuthToken;
        public string RenvavexAuthToken
        {
            get => _renvavexAuthToken;
            set { _renvavexAuthToken = value; OnPropertyChanged(); }
        }


        private MarketingCloudeContactKeyObject _marketingCloudeData;
        public MarketingCloudeContactKeyObject MarketingCloudeData
        {
            get => _marketingCloudeData;
            set { _marketingCloudeData = value; OnPropertyChanged(); }
        }

        private DateTime _sportAuthTokenSetDate;
        public DateTime SportAuthTokenSetDate
        {
            get => _sportAuthTokenSetDate;
            set { _sportAuthTokenSetDate = value; OnPropertyChanged(); }
        }


        private DateTime? _lastLoginDateTime;
        public DateTime? LastLoginDateTime
        {
            get => _lastLoginDateTime;
            set { _lastLoginDateTime = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Time of the last GoTo that got past the 500 ms tap guard; null until the first call.
        /// </summary>
        private DateTime? LastTap;

        private bool _isSportPullToRefreshEnable = true;
        public bool IsSportPullToRefreshEnable
        {
            get => _isSportPullToRefreshEnable;
            set { _isSportPullToRefreshEnable = value; OnPropertyChanged(); }
        }
        /// <summary>
        /// Assumed online until something reports otherwise.
        /// </summary>
        private bool _hasInternet = true;
        public bool HasInternet
        {
            get => _hasInternet;
            set { _hasInternet = value; OnPropertyChanged(); }
        }

        private bool _isAuthorized;
        public bool IsAuthorized
        {
            get => _isAuthorized;
            set { _isAuthorized = value; OnPropertyChanged(); }
        }

        private string _userCookieJson;
        public string UserCookieJson
        {
            get => _userCookieJson;
            set { _userCookieJson = value; OnPropertyChanged(); }
        }

        private BalanceObject _currentBalance;
        public BalanceObject CurrentBalance
        {
            get => _currentBalance;
            set { _currentBalance = value; OnPropertyChanged(); }
        }

        private AuthorizationFromEnum _authorizationFrom;
        public AuthorizationFromEnum AuthorizationFrom
        {
            get => _authorizationFrom;
            set { _authorizationFrom = value; OnPropertyChanged(); }
        }

        private bool _appIsRunning;
        public bool AppIsRunning
        {
            get => _appIsRunning;
            set { _appIsRunning = value; OnPropertyChanged(); }

        }

        private bool _isGeoLocationGranted = true;
        public bool IsGeoLocationGranted
        {
            get => _isGeoLocationGranted;
            set { _isGeoLocationGranted = value; OnPropertyChanged(); }
        }

        private bool _keyboardIsVisible;
        public bool KeyboardIsVisible
        {
            get => _keyboardIsVisible;
            set { _keyboardIsVisible = value; OnPropertyChanged(); }

        }

        private string _currentSportPageUrl;
        public string CurrentSportPageUrl
        {
            get => _currentSportPageUrl;
            set { _currentSportPageUrl = value; OnPropertyChanged(); }
        }

        private string _currentSportRoute;
        public string CurrentSportRoute
        {
            get => _currentSportRoute;
            set { _currentSportRoute = value; OnPropertyChanged(); }
        }

        private double _sportWebViewScrollY;
        
        public double SportWebViewScrollY
        {
            get => _sportWebViewScrollY;
            set { _sportWebViewScrollY = value; OnPropertyChanged(); }
        }


        private string _adjustIDFA;
        public string AdjustIDFA
        {
            // Returns the stored value only while Settings.IsTrackingAllowed is true. Otherwise it
            // returns Guid.Empty as text, whatever was stored.
            get => Settings.IsTrackingAllowed ? _adjustIDFA : Guid.Empty.ToString();
            set { _adjustIDFA = value; OnPropertyChanged(); }
        }

        private string _adjustAAID;
        public string AdjustAAID
        {
            get => _adjustAAID;
            set { _adjustAAID = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Created once when the type is initialized. All the static helpers read and write this
        /// single instance.
        /// </summary>
        public static SystemResources Resources { get; } = new SystemResources();

        /// <summary>
        /// Example: 5 March with dd_MMM_yyyy gives "05 " + GetMonth(3, false) + ", " + year; the
        /// day is always padded to two digits. An enum value without a case falls through to "".
        /// </summary>
        public static string GetFormatedDate(DateTime date, FormatedDateType dateType)
        {
            try
            {
                switch (dateType)
                {
                    case FormatedDateType.dd_MMMM_yyyy:
                        return $"{date.Day.ToString().PadLeft(2, '0')} {SystemResources.GetMonth(date.Month, true)}, {date.Year}";
                    case FormatedDateType.dd_MMM_yyyy:
                         return $"{date.Day.ToString().PadLeft(2, '0')} {SystemResources.GetMonth(date.Month, false)}, {date.Year}";    
                    case FormatedDateType.MMMM_dd_yyyy:
                        return $"{SystemResources.GetMonth(date.Month, true)} {date.Day.ToString().PadLeft(2, '0')}, {date.Year}";
                    case FormatedDateType.MMM_dd_yyyy:
                        return $"{SystemResources.GetMonth(date.Month, false)} {date.Day.ToString().PadLeft(2, '0')}, {date.Year}";
                }
            }
            catch (Exception ex) { LogError(ex);}
            return "";
        }

        /// <summary>
        /// Months 1 to 12 look up a localized name, and the short form is its first three
        /// characters. Any other month returns "". If a looked-up name is shorter than three
        /// characters, Substring throws, the catch logs it and "" is returned.
        /// </summary>
        public static string GetMonth(int month, bool full)
        {
            try
            {
                switch (month)
                {
                    case 1:
                        return full ? LanguageHelper.GetString("Jenuary")! : LanguageHelper.GetString("Jenuary")!.Substring(0, 3);
                    case 2:
                        return full ? LanguageHelper.GetString("February")! : LanguageHelper.GetString("February")!.Substring(0, 3);
                    case 3:
                        return full ? LanguageHelper.GetString("March")! : LanguageHelper.GetString("March")!.Substring(0, 3);
                    case 4:
                        return full ? LanguageHelper.GetString("April")! : LanguageHelper.GetString("April")!.Substring(0, 3);
                    case 5:
                        return full ? LanguageHelper.GetString("May")! : LanguageHelper.GetString("May")!.Substring(0, 3);
                    case 6:
                        return full ? LanguageHelper.GetString("June")! : LanguageHelper.GetString("June")!.Substring(0, 3);
                    case 7:
                        return full ? LanguageHelper.GetString("July")! : LanguageHelper.GetString("July")!.Substring(0, 3);
                    case 8:
                        return full ? LanguageHelper.GetString("August")! : LanguageHelper.GetString("August")!.Substring(0, 3);
                    case 9:
                        return full ? LanguageHelper.GetString("September")! : LanguageHelper.GetString("September")!.Substring(0, 3);
                    case 10:
                        return full ? LanguageHelper.GetString("Octomber")! : LanguageHelper.GetString("Octomber")!.Substring(0, 3);
                    case 11:
                        return full ? LanguageHelper.GetString("November")! : LanguageHelper.GetString("November")!.Substring(0, 3);
                    case 12:
                        return full ? LanguageHelper.GetString("December")! : LanguageHelper.GetString("December")!.Substring(0, 3);

                }
            }
            catch (Exception ex) { LogError(ex);}
            return "";
        }

        /// <summary>
        /// Only the first character is upper-cased, using the current culture, and the rest is kept
        /// as is: "hello world" becomes "Hello world". Null or empty input returns string.Empty.
        /// </summary>
        public static string PascalCase(string text)
        {
            try
            {
                if (!string.IsNullOrEmpty(text))
                {
                    char[] letters = text.ToCharArray();
                    // Upper case the first char (if applicable).
                    letters[0] = char.ToUpper(letters[0]);
                    return new string(letters);
                }
            }
            catch { }
            return string.Empty;
        }


        /// <summary>
        /// The page is notified and dropped from NavigationPages before navigation starts. If
        /// GoToAsync then throws, the page stays off the list and PageClosed is not raised.
        /// </summary>
        public static async Task GoBack(string url = null)
        {
            try
            {
                var page = Shell.Current.CurrentPage;
                // Only a page whose binding context is a BaseViewModel is told; any other page is
                // still left.
                if (page.BindingContext is BaseViewModel vm)
                {
                    vm.RaiseOnDisappearing();
                }

                // Removes only the first matching entry; a page that was never tracked is ignored.
                Resources.NavigationPages.Remove(page);
                if (string.IsNullOrEmpty(url))
                {
                    // ".." pops one level of the Shell stack.
                    await Shell.Current.GoToAsync("..", true);
                }
                else
                {
                    await Shell.Current.GoToAsync(url, true);
                }

                // Raised only after navigation finished, with the closed page's runtime type, so
                // handlers can tell which screen was left.
                Resources.RaisePageClosed(page.GetType());
            }
            catch (Exception ex){LogError(ex);}
        }

        public static async Task GoHome()
        {
            try
            {
                foreach (var page in Resources.NavigationPages)
                {
                    // A tracked page without a view model is skipped, so the list is still reset
                    // and the app still goes home.
                    if (page.BindingContext is BaseViewModel vm)
                        vm.RaiseOnDisappearing();
                }
                // The list is emptied before navigating, and PageClosed is not raised for these
                // pages. The "//" prefix makes the route absolute, so Shell resets its stack to
                // MainPage.
                Resources.NavigationPages = new List<Page>();
                await Shell.Current.GoToAsync($"//{nameof(MainPage)}", true);
            }
            catch (Exception ex){LogError(ex);}
        }

        /// <summary>
        /// Returns before navigation happens and cannot be awaited, so a caller cannot observe when
        /// the page is shown or whether navigating failed.
        /// </summary>
        public static void GoTo(string url, object param = null)
        {
            try
            {
                // Tap guard: after an accepted call at t=0, a call at t=300 ms is dropped silently
                // and one at t=600 ms goes through. LastTap is set before navigating, so a failed
                // navigation still blocks calls for the next 500 ms.
                if (Resources.LastTap != null && (DateTime.Now - Resources.LastTap) <= TimeSpan.FromMilliseconds(500))
                    return;
                Resources.LastTap = DateTime.Now;

                Resources.PageParam = param;

                // Off the main thread navigation is only queued here, so the page is read once the
                // navigation is done: the new page is the one that gets OnAppearing and is added
                // to the list.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await Shell.Current.GoToAsync(url, true);

                        var page = Shell.Current.CurrentPage;
                        if (page.BindingContext is BaseViewModel vm)
                        {
                            vm.RaiseOnAppearing();
                        }

                        // Added only after GoToAsync succeeded; an exception skips both the
                        // OnAppearing call and this add.
                        Resources.NavigationPages.Add(page);
                    }
                    catch (Exception ex){LogError(ex);}
                });

            }
            catch (Exception ex){LogError(ex);}
        }

       

        /// <summary>
        /// Handlers run in subscription order; with none attached nothing happens.
        /// </summary>
        public void RaiseOnBackButtonPressed()
        {
            OnBackButtonPressed?.Invoke();
        }
        public event Action OnBackButtonPressed;

        /// <summary>
        /// Lets static code raise a change notification on the singleton for any property name, for
        /// instance after changing state without going through a setter.
        /// </summary>
        public static void UpdatePropery(string propertyName)
        {
            Resources.OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// A non-empty navigateTo wins over openType: (Live, "") gives "OPEN_LIVE", while (Live,
        /// "X") gives "X". Enum values without a case give string.Empty.
        /// </summary>
        public static string GetSportPageName(NavBarItemTypeEnum openType, string navigateTo = "")
        {
            if (!string.IsNullOrEmpty(navigateTo))
                return navigateTo;

            switch (openType)
            {
                case NavBarItemTypeEnum.Home:
                    return "OPEN_HOME";
                case NavBarItemTypeEnum.Sport:
                    return "OPEN_SPORTS";
                case NavBarItemTypeEnum.Live:
                    return "OPEN_LIVE";
                case NavBarItemTypeEnum.MyBets:
                    return "OPEN_MYBETS";
                case NavBarItemTypeEnum.Promos:
                    return "OPEN_PROMOS";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Every catch in this class ends here. The exception is sent to Sentry and not rethrown.
        /// </summary>
        public static void LogError(Exception ex)
        {
            Sentry.SentrySdk.CaptureException(ex);
        }

        /// <summary>
        /// Checks run in order, and the first substring found decides, case-sensitively.
        /// "/home/history/5" and anything containing "/historydetail" give MyBets, and an unmatched
        /// URL gives null. For the five items, passing the result of GetUrlFromNavBarItem back in
        /// returns the same item.
        /// </summary>
        public static NavBarItemTypeEnum? GetNavBarItemFromUrl(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url)) return null;
                if (url.Contains("/home/wrapper/dashboard")) return NavBarItemTypeEnum.Home;
                if (url.Contains("/home/wrapper/sports")) return NavBarItemTypeEnum.Sport;
                if (url.Contains("/home/inplay")) return NavBarItemTypeEnum.Live;
                if (url.Contains("/home/history") || url.Contains("/historydetail")) return NavBarItemTypeEnum.MyBets;
                if (url.Contains("/home/promotions")) return NavBarItemTypeEnum.Promos;
            }
            catch (Exception ex) { LogError(ex); }
            return null;
        }

        public static string GetUrlFromNavBarItem(NavBarItemTypeEnum item)
        {
            try
            {
                switch (item)
                {
                    case NavBarItemTypeEnum.Home:
                        return "/home/wrapper/dashboard";
                    case NavBarItemTypeEnum.Sport:
                        return "/home/wrapper/sports";
                    case NavBarItemTypeEnum.Live:
                        return "/home/inplay";
                    case NavBarItemTypeEnum.MyBets:
                        return "/home/history";
                    case NavBarItemTypeEnum.Promos:
                        return "/home/promotions";
                    default:
                        return string.Empty;
                }
            }
            catch (Exception ex) { LogError(ex); }
            // Reached only if the switch throws; an unknown item already returned string.Empty
            // above.
            return null;
        }

        /// <summary>
        /// async void: callers cannot await it, so errors surface only through LogError. In-app
        /// links go through GoTo and are therefore subject to its 500 ms tap guard. The title is
        /// treated as a LanguageHelper key. Other links open in the system browser.
        /// </summary>
        public static async void OpenWebView(bool openInApp, string url, string title = null)
        {
            try
            {
                if (openInApp)
                {
                    BasePageParamObject param = new BasePageParamObject
                    {
                        Title = LanguageHelper.GetString(title),
                        Url = url,
                    };

                    GoTo(nameof(WebViewPage), param);
                    return;
                }

                await Browser.OpenAsync(url, BrowserLaunchMode.External);
            }
            catch (Exception ex) { LogError(ex); }
        }

        public static void OpenRegistrationPage()
        {
            // Opens in-app, with "Registration" used as the title key.
            OpenWebView(true, SolmeDexStaticData.GetUrl(UrlType.Registration), "Registration");
        }

        /// <summary>
        /// The flag is cleared even when no popup is open. When the stack is not empty, only the
        /// topmost popup is popped.
        /// </summary>
        public static async void ClosePopup()
        {
            try
            {
                Resources.IsPopupDialogOpen = false;
                if (MopupService.Instance.PopupStack?.Count > 0)
                    await MopupService.Instance.PopAsync(true);
            }
            catch (Exception ex) { LogError(ex); }
        }

        public static void CheckAppUpdate(string json)
        {
            try
            {
                var ret = ConvertJsonToObj<AppUpdateObject>(json);
                // Null when the JSON deserializes to nothing or deserialization failed, so no
                // alert is shown.
                if (ret == null) return;

                // Versions are compared segment by segment ("1.2.10" is newer than "1.2.9" and older
                // than "1.3"); a missing segment counts as 0, and text that fails to parse as 0.0.0.0.
                static Version ParseVersion(string text) => Version.TryParse(text, out var version)
                    ? new Version(version.Major, version.Minor, Math.Max(version.Build, 0), Math.Max(version.Revision, 0)) : new Version(0, 0, 0, 0);
                var currentAppVersion = ParseVersion(ret.AppVersion);
                var appVersion = ParseVersion(VersionTracking.CurrentVersion);

                if (currentAppVersion <= appVersion) return;

                AlertHelper.ShowAppUpdateAlert(ret);
            }
            catch (Exception ex) { LogError(ex); }
        }

        /// <summary>
        /// The Error handler marks every serialization error as handled, so Json.NET skips a bad
        /// member and carries on. The result can therefore be partly filled rather than missing.
        /// Exceptions that still escape are logged and default(T) is returned: null for reference
        /// types, the zero value for value types.
        /// </summary>
        public static T? ConvertJsonToObj<T>(string json)
        {
            try
            {
                var response = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json, new JsonSerializerSettings
                {
                    Error = delegate (object? sender, Newtonsoft.Json.Serialization.ErrorEventArgs error)
                    {
                        error.ErrorContext.Handled = true;
                    }
                });
                return response;
            }
            catch(Exception ex)
            {
                LogError(ex);
            }
            return default(T);
        }

        /// <summary>
        /// Raised by GoBack with the type of the page just left.
        /// </summary>
        public event Action<Type> PageClosed;
        public void RaisePageClosed(Type type)
        {
            PageClosed?.Invoke(type);
        }

        public static string SentryDeviceTypeTag = "app_type";

        #region "Sentry Transactions"
        /// <summary>
        /// Shared static slot, null until some code assigns a transaction to it.
        /// </summary>
        public static Sentry.ITransactionTracer LoadHomePageTimeTransaction;
        #endregion
        
        /// <summary>
        /// Builds JavaScript that sets window.isSportView and defines window.Android or window.iOS,
        /// named from DevicePlatform.ToString(), with logSignUp and logDeposit functions. Each
        /// function packs its arguments into {command, parameters: {userId, montant, codePromo}}.
        /// On Android it sends the message as a JSON string through nativeapp.message. On iOS it
        /// posts the object to the mobileapp WebKit handler. On any other platform queryToUse stays
        /// empty, so the functions build the message and send nothing.
        /// </summary>
        public static string GetSignUpAdjustScript()
        {
            var androidQuery = "nativeapp.message(JSON.stringify(messagedata));";
            var iosQuery = "window.webkit.messageHandlers.mobileapp.postMessage(messagedata);";
            var queryToUse = "";
            if (DeviceInfo.Platform == DevicePlatform.Android)
                queryToUse = androidQuery;
            else if (DeviceInfo.Platform == DevicePlatform.iOS)
                queryToUse = iosQuery;

            // Doubled braces in these interpolated strings produce literal JavaScript braces;
            // single braces insert C# values.
            var script = "window.isSportView=true;" +
                       $"window.{ DeviceInfo.Platform.ToString()} = {{}};" +
                       $"window.{ DeviceInfo.Platform.ToString()}.logSignUp = function(command, userId, montant, codePromo){{ var messagedata = {{command: command, parameters: {{ userId: userId, montant: montant, codePromo: codePromo}}}}; {queryToUse}}};" +
                       $"window.{ DeviceInfo.Platform.ToString()}.logDeposit = function(command, userId, montant, codePromo){{ var messagedata = {{command: command, parameters: {{ userId: userId, montant: montant, codePromo: codePromo}}}}; {queryToUse}}};";
                       return script;
        }
    }
}
