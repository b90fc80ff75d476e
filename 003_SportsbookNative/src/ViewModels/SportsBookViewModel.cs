/*
 * Hosts a locally bundled sportsbook web page and keeps it in step with the native app through
 * messages in both directions. Outbound, it builds post messages with PostMessageHelper and runs
 * them through EvaluateJavaScriptCommand, which is assigned from outside; while that command is
 * null, each outbound message is dropped silently. Inbound, IncomePostMessageCommand parses each
 * string the page posts and branches on its action, covering login requests, navigation reports,
 * bet and balance changes, share and redirect requests, and connectivity, scroll and popup state.
 * The constructor loads the page and subscribes to messenger, authorization, settings, page-closed
 * and back-button events, so the page is re-sent its token, language or theme when app state
 * changes. The ManuallyReloadPage flag is shared by PostLanguage, RefreshCommand and the
 * UserUnauthorized branch.
 */
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Sportsbook.Native.Pages;
using Sportsbook.Native.Pages.Common;
using Sportsbook.Native.Pages.Profile;
using Sportsbook.Native.Resources.Classes;
using static Sportsbook.Native.Resources.Classes.ReferenceMessenger;
using Sportsbook.Native.Resources.Configs;
using Sportsbook.Native.Resources.Controls;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.DependencyServices;
using Sportsbook.Native.Resources.Helpers;
using CommunityToolkit.Mvvm.Messaging;

namespace Sportsbook.Native.ViewModels
{
    public class SportsBookViewModel : BaseViewModel
    {
        NavBarItemTypeEnum _currentPageType;
        UrlWebViewSource _sportSource;
        bool _canGoBack;
        bool _isRefreshing;
        double _bannerHeight = 60;
        Command _evaluateJavaScriptCommand;
        Command _goBackCommand;
        /// <summary>
        /// Set true just before the page is told to reload, by PostLanguage or RefreshCommand. The
        /// next UserUnauthorized report then re-sends the token instead of signing the app out, and
        /// clears the flag.
        /// </summary>
        bool ManuallyReloadPage = false;

        /// <summary>
        /// Each get returns a new Command. The handler casts its parameter to string, parses it
        /// with WebResponseHelper and branches on the action. Any exception, including a failed
        /// cast, is logged and not rethrown.
        /// </summary>
        public Command IncomePostMessageCommand
        {
            get
            {
                return new Command(async (param) =>
                {
                    try
                    {
                        SportsWebResponse result = WebResponseHelper.GetResponse((string)param);

                        // For a login request, an already authorized user only needs the token
                        // pushed again. Otherwise the native sign-in is opened with the tab the
                        // request came from.
                        if (result.Action == SportsWebTypesEnum.Login)
                        {
                            if (SystemResources.Resources.IsAuthorized)
                                SportLogin();
                            else
                            {
                                // Tabs other than Home, Sport, Live and MyBets, such as Promos,
                                // keep the Normal value.
                                AuthorizationFromEnum authorizationFrom = AuthorizationFromEnum.Normal;
                                switch (CurrentPageType)
                                {
                                    case NavBarItemTypeEnum.Home:
                                        authorizationFrom = AuthorizationFromEnum.Home;
                                        break;
                                    case NavBarItemTypeEnum.Sport:
                                        authorizationFrom = AuthorizationFromEnum.Sport;
                                        break;
                                    case NavBarItemTypeEnum.Live:
                                        authorizationFrom = AuthorizationFromEnum.Live;
                                        break;
                                    case NavBarItemTypeEnum.MyBets:
                                        authorizationFrom = AuthorizationFromEnum.MyBets;
                                        break;
                                }

                                SignInCommand.Execute(authorizationFrom);
                            }
                        }
                        else if (result.Action == SportsWebTypesEnum.OnEventsLoad)
                        {
                            // Finishes the home-page load timing on the first events load while
                            // Home is current; IsFinished stops later loads from finishing it a
                            // second time.
                            if (CurrentPageType == NavBarItemTypeEnum.Home && !SystemResources.LoadHomePageTimeTransaction.IsFinished)
                            {
                                SystemResources.LoadHomePageTimeTransaction.SetTag("currentPage", CurrentPageType.ToString());
                                SystemResources.LoadHomePageTimeTransaction.Finish();
                            }
                        }
                        else if (result.Action == SportsWebTypesEnum.LocationChange)
                        {

                        }
                        else if (result.Action == SportsWebTypesEnum.DidNavigate)
                        {
                            // A null CanGoBack from the page counts as false.
                            CanGoBack = result.CanGoBack ?? false;

                            SystemResources.Resources.CurrentSportRoute = result.Url;
                            var navBarItem = SystemResources.GetNavBarItemFromUrl(result.Url);

                            // The tab follows the page's route only when the URL maps to a tab and
                            // a web tab (Home, Sport, Live, MyBets or Promos) is current.
                            // Otherwise CurrentPageType is left unchanged and the nav bar is sent
                            // None.
                            if (navBarItem != null && (CurrentPageType == NavBarItemTypeEnum.Home || CurrentPageType == NavBarItemTypeEnum.Sport || CurrentPageType == NavBarItemTypeEnum.Live || CurrentPageType == NavBarItemTypeEnum.MyBets || CurrentPageType == NavBarItemTypeEnum.Promos))
                            {
                                CurrentPageType = navBarItem.Value;
                                ReferenceMessenger.SendChangeNavBarItem(navBarItem.Value);
                            }
                            else
                                ReferenceMessenger.SendChangeNavBarItem(NavBarItemTypeEnum.None);

                            // The route is JSON-serialized so it enters the script as a quoted,
                            // escaped string literal. For example, a route of /live becomes
                            // setItem('activePage', "/live"), and a null route is stored as an
                            // empty string.
                            string script = $"window.localStorage.setItem('activePage', {System.Text.Json.JsonSerializer.Serialize(SystemResources.Resources.CurrentSportRoute ?? "")});";
                            EvaluateJavaScriptCommand?.Execute(script);
                        }
                        else if (result.Action == SportsWebTypesEnum.BetPlaced || result.Action == SportsWebTypesEnum.CashedOut || result.Action == SportsWebTypesEnum.BalanceChange)
                        {
                            // Only a placed bet is reported through IAdjustService; all three
                            // actions reload the balance afterwards.
                            if (result.Action == SportsWebTypesEnum.BetPlaced)
                            {
                                var currency = ConfigHelper.Static.Config.Currencies?.FirstOrDefault(s => s.Id == result.Currency);
                                // The page sends amounts in hundredths, so 1250 becomes 12.5. A
                                // currency id that is missing from the config leaves the
                                // abbreviation null.
                                var amount = result.Amount / 100d;

                                DependencyService.Get<IAdjustService>()?.SetPlaceBet(amount, currency?.Abbreviation, result.BetId.ToString(), result.SportName);
                            }

                            await LoadServiceDataHelper.LoadBalance(true);
                        }
                        else if (result.Action == SportsWebTypesEnum.NavBarCount)
                        {
                            // The counts from the page feed the badges on the Live and MyBets
                            // tabs.
                            ReferenceMessenger.SendNavBarItemCount(NavBarItemTypeEnum.Live, result.InPlayCount);
                            ReferenceMessenger.SendNavBarItemCount(NavBarItemTypeEnum.MyBets, result.MyBetsCount);
                        }
                        else if (result.Action == SportsWebTypesEnum.UserUnauthorized)
                        {
                            // An unauthorized report that follows a reload started here is
                            // answered once by re-sending the token, and the flag is cleared. Any
                            // other such report while the app is authorized signs the app out
                            // without switching to the profile tab.
                            if (ManuallyReloadPage)
                            {
                                ManuallyReloadPage = false;
                                if (SystemResources.Resources.IsAuthorized)
                                    SportLogin();
                            }
                            else if (SystemResources.Resources.IsAuthorized)
                                CoreClientHelper.SignOut(goProfileTab: false);
                        }
                        else if (result.Action == SportsWebTypesEnum.ShareLink)
                        {
                            await Share.RequestAsync(new ShareTextRequest
                            {
                                Uri = result.Url,
                                Title = result.Title,
                                Subject = result.Subject
                            });
                        }
                        else if (result.Action == SportsWebTypesEnum.RedirectUrl)
                        {
                            // A redirect under the sportsbook base URL becomes an in-page route by
                            // stripping the base, so base + /event/5 becomes /event/5.
                            string? baseUrl = SolmeDexStaticData.GetBaseUrl(BaseUrlType.SportsPage);

                            if (result.Url.StartsWith(baseUrl))
                            {
                                string url = result.Url.Replace(baseUrl, "");
                                GoToPage(url);
                            }
                            else if (!result.Url.Contains("http"))
                            {
                                GoToPage(result.Url);
                            }
                            else
                            {
                                // Any other absolute URL leaves the sportsbook and opens in a
                                // separate WebViewPage.
                                BasePageParamObject basePageParam = new BasePageParamObject() { Url = result.Url };
                                SystemResources.GoTo(nameof(WebViewPage), basePageParam);
                            }
                        }
                        else if (result.Action == SportsWebTypesEnum.OpenDeposit)
                        {
                            // The same deposit flow that the native command runs, triggered from
                            // inside the page.
                            DepositCommand?.Execute(null);
                        }
                        else if (result.Action == SportsWebTypesEnum.InternetConnection)
                        {
                            // Regaining the connection reloads the bundled page before HasInternet
                            // is set; losing it only clears the flag.
                            if (result.Status)
                            {
                                LoadSportPage();
                                SystemResources.Resources.HasInternet = true;
                            }
                            else
                                SystemResources.Resources.HasInternet = false;
                        }
                        else if (result.Action == SportsWebTypesEnum.Refresh)
                        {
                            // The page's own refresh request reloads the bundled page from scratch
                            // instead of sending it a refresh message.
                            LoadSportPage();
                        }
                        else if (result.Action == SportsWebTypesEnum.ScrollY)
                        {
                            SystemResources.Resources.SportWebViewScrollY = result.IntValue;
                        }
                        else if (result.Action == SportsWebTypesEnum.PopupStatus)
                        {
                            // Pull-to-refresh is turned off while the page reports an open popup.
                            // The constructor's PropertyChanged handler then raises
                            // IsPullToRefreshEnable.
                            SystemResources.Resources.IsSportPullToRefreshEnable = !result.Status;
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        /// <summary>
        /// Sets CurrentSportPageUrl and SportSource first, then wires the subscriptions. If any
        /// step throws, the error is logged and the subscriptions after that step are not made.
        /// </summary>
        public SportsBookViewModel()
        {
            try
            {
                // The CurrentPageType setter does not run for the field's initial value, so the
                // URL is computed here directly.
                SystemResources.Resources.CurrentSportPageUrl = SystemResources.GetSportPageName(CurrentPageType, "");
                // If EvaluateJavaScriptCommand is not assigned yet, the language post inside
                // LoadSportPage sends nothing, but ManuallyReloadPage is still set to true.
                LoadSportPage();

                // A tab chosen elsewhere in the app is always recorded. The page is asked to
                // navigate only for web tabs.
                WeakReferenceMessenger.Default.Register<SportsBookNavigateToPage>(this, (recipient, message) =>
                {
                    CurrentPageType = message.Value.ItemType;

                    if (CurrentPageType == NavBarItemTypeEnum.Home || CurrentPageType == NavBarItemTypeEnum.Sport || CurrentPageType == NavBarItemTypeEnum.Live || CurrentPageType == NavBarItemTypeEnum.MyBets || CurrentPageType == NavBarItemTypeEnum.Promos)
                        GoToPage(message.Value.NavigateTo);
                });

                // Logging in pushes the token and loads the contact key. Logging out tells the
                // page to log out first, then clears the stored sport token and resets its set
                // date to DateTime's default.
                SystemResources.Resources.PropertyChanged += async (sender, e) =>
                {
                    if (e.PropertyName == nameof(SystemResources.Resources.IsAuthorized))
                    {
                        if (IsAuthorized)
                        {
                            SportLogin();
                            SolmeDexServiceHelper.LoadMarketCloudContactKey();
                        }
                        else
                        {
                            var postMessageObj = PostMessageHelper.GetActionPostMessage(PostMessageTypeEnum.logout);
                            EvaluateJavaScriptCommand?.Execute(postMessageObj.message);

                            SystemResources.Resources.SportAuthToken = null;
                            SystemResources.Resources.SportAuthTokenSetDate = new DateTime();
                        }
                    }
                    else if (e.PropertyName == nameof(SystemResources.Resources.IsSportPullToRefreshEnable))
                    {
                        OnPropertyChanged(nameof(IsPullToRefreshEnable));
                    }
                };

                // Theme and language changes are forwarded to the page as messages; SportSource is
                // not replaced.
                Settings.OnSettingsChanged += (name) =>
                {
                    if (name == nameof(Settings.SelectedTheme))
                    {
                        PostTheme();
                    }
                    else if (name == nameof(Settings.CurrentLanguage))
                    {
                        PostLanguage();
                    }
                };

                // Coming back from ProfilePage raises change notices for ShowBalanceAmount and
                // CurrentBalance, so their bindings read them again.
                SystemResources.Resources.PageClosed += (pageType) =>
                {
                    if (pageType == typeof(ProfilePage))
                    {
                        OnPropertyChanged(nameof(ShowBalanceAmount));
                        OnPropertyChanged(nameof(CurrentBalance));
                    }
                };

                // The hardware back button steps back within the web page, except while the Menu
                // tab is current.
                SystemResources.Resources.OnBackButtonPressed += () =>
                {
                    if (CurrentPageType != NavBarItemTypeEnum.Menu)
                    {
                        NavigationBackCommand?.Execute(null);
                    }
                };
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// The setter raises a change notice even when the value is the same. It also recomputes
        /// CurrentSportPageUrl for the new tab with no sub-route.
        /// </summary>
        public NavBarItemTypeEnum CurrentPageType
        {
            get => _currentPageType;
            set
            {
                _currentPageType = value;
                OnPropertyChanged(nameof(CurrentPageType));

                SystemResources.Resources.CurrentSportPageUrl = SystemResources.GetSportPageName(CurrentPageType, "");
            }
        }
        public UrlWebViewSource SportSource
        {
            get => _sportSource;
            set
            {
                _sportSource = value;
                OnPropertyChanged(nameof(SportSource));
            }
        }
        public bool CanGoBack
        {
            get => _canGoBack;
            set
            {
                _canGoBack = value;
                OnPropertyChanged(nameof(CanGoBack));
            }
        }
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                _isRefreshing = value;
                OnPropertyChanged(nameof(IsRefreshing));
            }
        }
        /// <summary>
        /// Assigned from outside. While it is null, every message to the page is skipped.
        /// </summary>
        public Command EvaluateJavaScriptCommand
        {
            get => _evaluateJavaScriptCommand;
            set
            {
                _evaluateJavaScriptCommand = value;
                OnPropertyChanged(nameof(EvaluateJavaScriptCommand));
            }
        }
        public Command GoBackCommand
        {
            get => _goBackCommand;
            set
            {
                _goBackCommand = value;
                OnPropertyChanged(nameof(GoBackCommand));
            }
        }
        public double BannerHeight
        {
            get => _bannerHeight;
            set
            {
                _bannerHeight = value;
                OnPropertyChanged(nameof(BannerHeight));
            }
        }
        /// <summary>
        /// Has no backing field; it reads the shared resources and is re-raised by the
        /// constructor's PropertyChanged handler.
        /// </summary>
        public bool IsPullToRefreshEnable => SystemResources.Resources.IsSportPullToRefreshEnable;

        /// <summary>
        /// Assigning a new source makes the bound web view load the bundled page. The language is
        /// then posted to it.
        /// </summary>
        private void LoadSportPage()
        {
            try
            {
                SportSource = GetLocalSportWeb();
                //Load it's settings on first page loading
                PostLanguage();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        /// <summary>
        /// Builds the address from the current tab plus the sub-route. A null or empty sub-route
        /// sets onlyNavigateTo, so only the tab's own page is opened.
        /// </summary>
        private void GoToPage(string navigateTo)
        {
            try
            {
                string pageAddress = SystemResources.GetSportPageName(CurrentPageType, navigateTo);
                bool onlyNavigateTo = string.IsNullOrEmpty(navigateTo);

                var openPagePostMessage = PostMessageHelper.GetOpenPagePostMessage(pageAddress, onlyNavigateTo);
                EvaluateJavaScriptCommand?.Execute(openPagePostMessage.message);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        /// <summary>
        /// Sends the language along with the bundled page's URL, and marks the next unauthorized
        /// report as caused by this reload.
        /// </summary>
        private void PostLanguage()
        {
            try
            {
                var page = GetLocalSportWeb();

                ManuallyReloadPage = true;
                var langPostMessage = PostMessageHelper.GetLangPostMessage(page?.Url);
                EvaluateJavaScriptCommand?.Execute(langPostMessage.message);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        private void PostTheme()
        {
            try
            {
                var themePostMessage = PostMessageHelper.GetThemePostMessage();
                EvaluateJavaScriptCommand?.Execute(themePostMessage.message);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        /// <summary>
        /// Pushes the stored sport token to the page. Does nothing when the app is not authorized
        /// or no token is stored yet.
        /// </summary>
        private void SportLogin()
        {
            if (!SystemResources.Resources.IsAuthorized)
                return;

            try
            {
                if (!string.IsNullOrEmpty(SystemResources.Resources.SportAuthToken))
                {
                    var tokenPostMessage = PostMessageHelper.GetTokenPostMessage(SystemResources.Resources.SportAuthToken);
                    EvaluateJavaScriptCommand?.Execute(tokenPostMessage.message);
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// The locally saved sport page located in the raw resources
        /// </summary>
        /// <returns></returns>
        private UrlWebViewSource GetLocalSportWeb()
        {
            try
            {
                var baseUrlService = ServiceHelper.GetService<IBaseUrl>();
                string path = baseUrlService?.Get();

                // The URL is the base path from IBaseUrl joined with SNGSB/index.html. Without the
                // service the path is null and Path.Combine throws, so the method logs the error
                // and returns null, which LoadSportPage then assigns to SportSource.
                var webViewSource = new UrlWebViewSource
                {
                    Url = Path.Combine(path, "SNGSB", "index.html")
                };

                return webViewSource;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }

            return null;
        }
        #region Commands

        /// <summary>
        /// Each get builds a new Command that opens the login page, titled with the localized
        /// SignIn string.
        /// </summary>
        public Command SignInCommand
        {
            get
            {
                return new Command((authFrom) =>
                {
                    try
                    {
                        SystemResources.GoTo($"SolmeDexLoginPage?Title={LanguageHelper.GetString("SignIn")}", null);
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }
        /// <summary>
        /// Asks the web page to step back through its own history; the constructor's back-button
        /// handler runs it.
        /// </summary>
        public Command NavigationBackCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        var navigateBackMessage = PostMessageHelper.GetNavigationBackPostMessage();
                        EvaluateJavaScriptCommand?.Execute(navigateBackMessage.message);
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }
        /// <summary>
        /// Opens the deposit URL in a web view. The page's OpenDeposit message also runs this
        /// command.
        /// </summary>
        public Command DepositCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        SystemResources.OpenWebView(true, SolmeDexStaticData.GetUrl(UrlType.Deposit), "Deposit");
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }
        public Command RefreshCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        // IsRefreshing is cleared as soon as the message is sent, without waiting
                        // for the page. ManuallyReloadPage lets the next unauthorized report
                        // re-send the token.
                        IsRefreshing = true;
                        ManuallyReloadPage = true;

                        var pageRefreshPostMessage = PostMessageHelper.GetRefreshPostMessage(SportSource.Url);
                        EvaluateJavaScriptCommand?.Execute(pageRefreshPostMessage.message);

                        IsRefreshing = false;
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }
        /// <summary>
        /// Opens the gambling-information URL in a web view under the GamblingInvolves key.
        /// </summary>
        public Command GamblingInvolvesCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        SystemResources.OpenWebView(true, SolmeDexStaticData.GetUrl(UrlType.GamblingInvolves), "GamblingInvolves");
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }
        #endregion
    }
}
