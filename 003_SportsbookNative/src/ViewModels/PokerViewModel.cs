/*
 * Drives an embedded poker web page. The constructor sets the page address and listens for
 * authorization changes, and the view binds to the commands and properties exposed here. After
 * each navigation a script is injected that forwards the page's window messages to the native
 * side, where IncomePostMessageCommand routes them to login, game launch or deposit. JavaScript
 * runs only after the view has assigned EvaluateJavaScriptCommand; until then the null-conditional
 * calls do nothing.
 */
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Configs;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.Helpers;

namespace Sportsbook.Native.ViewModels
{
    public class PokerViewModel : BaseViewModel
    {
        /// <summary>
        /// Raises a 'poker-user-auth-success' message inside the page. It is used on login and
        /// after each navigation while authorized.
        /// </summary>
        private const string AuthSuccessScript = "window.dispatchEvent(new MessageEvent('message', {data: 'poker-user-auth-success'}));";

        private bool _shouldCleanSessionCookiesOnLoad;
        private UrlWebViewSource _url;
        private bool _isRefreshing;
        private Command _evaluateJavaScriptCommand;

        public PokerViewModel()
        {
            LoadPokerPage();
            // A user who starts unauthorized has the session cookie flag set, so the bound view
            // can clear cookies when the page loads.
            ShouldCleanSessionCookiesOnLoad = !SystemResources.Resources.IsAuthorized;
            // Only IsAuthorized changes matter here. On login the loaded page is told of success
            // without a reload; on logout cookies are flagged for clearing and the page is
            // refreshed.
            SystemResources.Resources.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(SystemResources.Resources.IsAuthorized))
                {
                    if (SystemResources.Resources.IsAuthorized)
                    {
                        ShouldCleanSessionCookiesOnLoad = false;
                        EvaluateJavaScriptCommand?.Execute(AuthSuccessScript);
                    }
                    else
                    {
                        ShouldCleanSessionCookiesOnLoad = true;
                        RefreshCommand?.Execute(null);
                    }
                }
            };
        }
        public bool ShouldCleanSessionCookiesOnLoad
        {
            get { return _shouldCleanSessionCookiesOnLoad; }
            set { _shouldCleanSessionCookiesOnLoad = value; OnPropertyChanged(); }
        }
        public UrlWebViewSource Url
        {
            get { return _url; }
            set { _url = value; OnPropertyChanged(); }
        }
        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set { _isRefreshing = value; OnPropertyChanged(); }
        }
        public Command EvaluateJavaScriptCommand
        {
            get { return _evaluateJavaScriptCommand; }
            set { _evaluateJavaScriptCommand = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Each read of this property builds a new Command. Nothing is awaited, so IsRefreshing
        /// goes true and then false again as soon as the script has been handed off.
        /// </summary>
        public Command RefreshCommand => new Command(async (param) =>
        {
            IsRefreshing = true;

            // Only the script part of the tuple is used.
            var (postMessageEnum, script) = PostMessageHelper.GetRefreshPostMessage("");
            EvaluateJavaScriptCommand?.Execute(script);

            IsRefreshing = false;
        });

        /// <summary>
        /// param is the JSON text forwarded by the injected listener. A non-string param, a parse
        /// failure or a missing payload is logged, not rethrown, and unmatched event types are
        /// ignored.
        /// </summary>
        public Command IncomePostMessageCommand => new Command(async (param) =>
        {
            try
            {
                RenvavexPokerResponse webResponse = WebResponseHelper.GetRenvavexPokerResponse((string)param);
                if (webResponse != null)
                {
                    if (webResponse.RenvavexEventType == RenvavexEventType.PokerUserIsNotAuth)
                    {
                        SystemResources.GoTo("SolmeDexLoginPage?Title=" + LanguageHelper.GetString("SignIn"), null);
                    }
                    else if (webResponse.RenvavexEventType == RenvavexEventType.PokerUserLaunchGame)
                    {
                        // The added parameter starts with '&', so it extends the query string
                        // already in the payload URL.
                        var basePageParamObject = new BasePageParamObject()
                        {
                            Title = LanguageHelper.GetString("Poker"),
                            Url = webResponse.PokerPayload.Url + "&launchPlatform=3",
                        };
                        SystemResources.GoTo("PokerWebViewPage", basePageParamObject);
                    }
                    else if (webResponse.RenvavexEventType == RenvavexEventType.PokerUserHasNoFunds)
                    {
                        // When the user has no funds, the deposit page opens in a separate web
                        // view instead of navigating this one.
                        string openUrl = SolmeDexStaticData.GetUrl(UrlType.PokerDeposit);
                        SystemResources.OpenWebView(true, openUrl, "Deposit");
                    }
                }
            }
            catch (Exception ex) { SystemResources.LogError(ex); }
        });

        /// <summary>
        /// This runs after every navigation, so each newly loaded page gets the message listener
        /// and the auth signal again.
        /// </summary>
        public Command WebNavigatedCommand => new Command(async (param) =>
        {
            LoadScripts();
        });

        #region Funcationality

        private void LoadPokerPage()
        {
            Url = new UrlWebViewSource { Url = SolmeDexStaticData.GetBaseUrl(BaseUrlType.RenvavexPoker) };
        }


        private void LoadScripts()
        {
            // When authorized, the script has the auth dispatch, then the platform listener, then
            // the dispatch again; the second dispatch fires after the listener is attached, so it
            // reaches native code. On other platforms only the dispatches remain, and an
            // unauthorized user there gets an empty script.
            string script = "";
            try
            {
                // load event JS function to listen postMessage
                if (SystemResources.Resources.IsAuthorized)
                {
                    script = AuthSuccessScript;
                }

                if (DeviceInfo.Platform == DevicePlatform.Android)
                {
                    script += "window.addEventListener('message', (n)=>{ nativeapp.message(JSON.stringify(n?.data)) });";
                }
                else if (DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    script += "window.addEventListener('message', (n)=>{ window.webkit.messageHandlers.mobileapp.postMessage(JSON.stringify(n?.data)) });";
                }

                if (SystemResources.Resources.IsAuthorized)
                {
                    script += AuthSuccessScript;
                }

                EvaluateJavaScriptCommand?.Execute(script);
            }
            catch (Exception ex) { SystemResources.LogError(ex); }
        }
        #endregion
    }
}
