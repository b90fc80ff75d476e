/*
 * Drives the app's web and Android jobs by playing the pages' side on its Android web views: pages
 * are shown, links followed, cookies set and JSON posted to the nativeapp bridge. The app runs in
 * the shared PhoneFixture. Each test opens pages through the 600 ms debounce helper, then polls
 * with app.Until for evaluated scripts, loaded URLs, tracked Adjust events, popups, permission
 * requests or SystemResources. Finally blocks put back the tab, page state and sign-in so the next
 * test starts signed out on the home page. The Android tests call the chrome client, messaging
 * service, activity and decor view directly and read the results from the activity, the JNI
 * journal and the phone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Webkit;
using Com.Adjust.Sdk;
using Java.Interop;
using Maui.Biometric;
using Maui.Biometric.Abstractions;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;
using Mopups.Services;
using Plugin.Firebase.CloudMessaging;
using SolmeDexServer;
using Sportsbook.Native.Pages;
using Sportsbook.Native.Pages.Authorization;
using Sportsbook.Native.Pages.Common;
using Sportsbook.Native.Pages.Poker;
using Sportsbook.Native.Platforms.Android;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Configs;
using Sportsbook.Native.Resources.Controls;
using Sportsbook.Native.Resources.Helpers;
using Sportsbook.Native.ViewModels;
using Sportsbook.Native.ViewModels.Common;
using Sportsbook.Native.ViewModels.Poker;
using Sportsbook.Native.Views;
using Xunit;
using static Sportsbook.Native.Tests.PhoneFixture;
using Application = Microsoft.Maui.Controls.Application;
using ScreenOrientation = Android.Content.PM.ScreenOrientation;
using WebView = Android.Webkit.WebView;

namespace Sportsbook.Native.Tests;

/// <summary>
/// The web and Android jobs through the app as the phone starts it: the pages' part is played on the web
/// view stand-in (pages shown, links followed, cookies set, messages on the nativeapp bridge).
/// </summary>
[Collection("App")]
public class WebJobTests
{
    /// <summary>
    /// Base of the sports site; the sign-in helper shows its dashboard path so the app treats the
    /// login as finished.
    /// </summary>
    const string SportsSite = "https://parisportif.turf-operator.example";
    readonly PhoneFixture app;

    public WebJobTests(PhoneFixture app) => this.app = app;

    #region Helpers

    /// <summary>Does what opens a page, past the app's 500 ms navigation debounce, and waits for the page.</summary>
    async Task<T> Open<T>(Action action) where T : Page
    {
        // Waiting past the 500 ms debounce keeps a tap from the previous step from swallowing this
        // one.
        await Task.Delay(600);
        await app.OnMain(action);
        // The type name is also the timeout message if the page never appears.
        await app.Until(() => Current is T, typeof(T).Name);
        return await app.OnMain(() => (T)Current);
    }

    async Task Back()
    {
        // Captured first so the wait ends when any other page is on top.
        var page = await app.OnMain(() => Current);
        await app.OnMain(() => SystemResources.GoBack());
        await app.Until(() => Current != page, "back");
    }

    static SportsBookView SportsView => Home.GetVisualTreeDescendants().OfType<SportsBookView>().Single();
    static WebView WebOf(IVisualTreeElement holder) => (WebView)holder.GetVisualTreeDescendants().OfType<WebViewControl>().First().Handler.PlatformView;
    /// <summary>
    /// Counts exact matches only, so a script with different spacing is not counted.
    /// </summary>
    static int Count(WebView web, string script) => web.EvaluatedScripts.Count(s => s == script);
    /// <summary>
    /// Only camera requests count; tests compare against a count taken before each step.
    /// </summary>
    int CameraRequests() => app.Phone.PermissionRequests.Count(p => p == typeof(Permissions.Camera));
    /// <summary>The Adjust event tracked with this value (a bet id, a user id), or null.</summary>
    static AdjustEvent Tracked(string value) => JniJournal.CallsTo("com/adjust/sdk/Adjust").Where(c => c.Member == "trackEvent").Select(c => (AdjustEvent)c.Args[0])
        .SingleOrDefault(e => JniJournal.CallsOn(e).Any(c => c.Args.Contains(value)));
    /// <summary>
    /// The script the app runs in the sportsbook page to hand over the user's token, counted by
    /// several tests.
    /// </summary>
    static string TokenScript(SolmeDexUser user) => $"window.postMessage({{action: 'login', payload: {{token: '{user.UserToken}'}}}})";

    /// <summary>The page's script calls nativeapp.message (quotes are written ' here).</summary>
    static void Say(WebView web, string json) => web.CallJavascriptInterface("nativeapp", "message", json.Replace('\'', '"'));

    /// <summary>
    /// Next excludes its upper bound, so ids run from 100000 to 999998; the 4200 balance is
    /// expected to show as 42.
    /// </summary>
    SolmeDexUser NewUser()
    {
        var id = Random.Shared.Next(100000, 999999);
        var user = new SolmeDexUser { Id = id, Username = $"u{id}", UserToken = $"ut-{id}", AuthToken = $"at-{id}", Balance = 4200, Currency = 1, ContactKey = $"MC-{id}" };
        app.Backend.Data.Users.Add(user);
        return user;
    }

    /// <summary>The sportsbook page asks to sign in: returns the login page's web view.</summary>
    async Task<WebView> OpenLogin()
    {
        var sports = await app.OnMain(() => SportsbookWeb);
        // A login message from the sportsbook page opens the login page, whose own web view is
        // returned.
        var page = await Open<SolmeDexLoginPage>(() => Say(sports, "{'action':'login'}"));
        return await app.OnMain(() => WebOf(page));
    }

    /// <summary>The login site sets the player's session cookies.</summary>
    static void SetSessionCookies(SolmeDexUser user)
    {
        // The Domain attribute makes both cookies valid on the sign-in path and the operator's
        // other subdomains.
        foreach (var cookie in new[] { $"usertoken={user.UserToken}", $"authtoken={user.AuthToken}" })
            CookieManager.Instance.SetCookie("https://login.turf-operator.example/new/sport", cookie + "; Domain=.turf-operator.example");
    }

    /// <summary>The player signs in on the login site, which then shows the sports page.</summary>
    async Task SignIn(SolmeDexUser user, WebView login = null)
    {
        // Opens the login page only when the caller did not already have one.
        login ??= await OpenLogin();
        SetSessionCookies(user);
        // Showing the sports dashboard in the login view is what makes the app read the cookies
        // and close the login page.
        await app.OnMain(() => login.ShowPage(SportsSite + "/home/wrapper/dashboard"));
        await app.Until(() => Current is not SolmeDexLoginPage && SystemResources.Resources.IsAuthorized, "signed in");
    }

    /// <summary>Signs out (back home), or goes home when a failed sign-in left pages open.</summary>
    async Task SignOutAndGoHome()
    {
        // A signed-in app signs out without switching to the profile tab; otherwise it only goes
        // home to close leftover pages.
        await app.OnMain(() => { if (SystemResources.Resources.IsAuthorized) CoreClientHelper.SignOut(goProfileTab: false); else _ = SystemResources.GoHome(); });
        await app.Until(() => !SystemResources.Resources.IsAuthorized && Current is MainPage, "signed out");
    }

    #endregion

    #region Web jobs: sign in, sportsbook bridge, web view page, poker

    [Fact]
    public async Task LoginViewHandlesSignUpAndProfilePagesAndBlankLinksThenSignsInWithTheSitesCookies()
    {
        var user = NewUser();
        var sports = await app.OnMain(() => SportsbookWeb);
        // With the camera denied, every page that wants it asks again, so requests can be counted.
        app.Phone.Permissions[typeof(Permissions.Camera)] = PermissionStatus.Denied;
        var login = await OpenLogin();
        var asked = CameraRequests();
        try
        {
            // The login view's first load must start with the configured login URL.
            Assert.StartsWith(SolmeDexStaticData.GetUrl(UrlType.Login), login.LoadedUrls[^1]);
            await app.OnMain(() => login.ShowPage("https://inscription.turf-operator.example/?typeCompte=2010"));
            await app.OnMain(() => login.ShowPage("https://compte.turf-operator.example/gerer/profil"));
            // A blank-target link from the login view must load in that same view, not elsewhere.
            Say(login, "{'action':'BlankUrlAction','payload':{'url':'https://www.turf-operator.example/turf/faq/'}}");
            await app.Until(() => login.LoadedUrls[^1] == "https://www.turf-operator.example/turf/faq/", "blank link loads in the login view");
            // The sign-up and profile pages each ask for the camera once, hence two more requests.
            Assert.Equal(asked + 2, CameraRequests());
            // The sign-up page gets the Adjust sign-up script exactly once.
            Assert.Equal(1, Count(login, SystemResources.GetSignUpAdjustScript()));

            // Signs in with the view already open, so the earlier steps share the session.
            await SignIn(user, login);
            await app.Until(() => SystemResources.Resources.MarketingCloudeData?.ContactKey == user.ContactKey, "contact key");
            // The usertoken cookie becomes SportAuthToken and the authtoken cookie
            // RenvavexAuthToken.
            Assert.Equal((user.UserToken, user.AuthToken), (SystemResources.Resources.SportAuthToken, SystemResources.Resources.RenvavexAuthToken));
            // The sportsbook page must get the token script exactly once after sign-in.
            Assert.Equal(1, Count(sports, TokenScript(user)));
        }
        finally { await SignOutAndGoHome(); }
    }

    [Fact]
    public async Task BiometricFlowsStoreTheLoginUseTheSensorAndSignIn()
    {
        // Builds the biometrics command JSON, with ' standing for " until Say swaps them.
        static string Biometrics(string kind, string parameters = "{}") =>
            $"{{'command':'biometrics','biometricsEventsType':'{kind}','biometricmessage':{{'parameters':{parameters}}}}}";
        var sensor = BiometricAuthentication.Current;
        var user = NewUser();
        var login = await OpenLogin();
        try
        {
            // Sensor prompts are counted from here: enabling asks once, each
            // ProcessBiometricAuthentication asks once more.
            var asked = sensor.Requests.Count;
            Say(login, Biometrics("UserClickedBiometricToggle", "{'value':true}"));
            // The pin, username and birthdate are what the app stores for later biometric
            // sign-ins.
            Say(login, Biometrics("EnableBiometrics", "{'pin':'1234','username':'jo','birthdate':'01/02/1990'}"));
            await app.Until(() => Count(login, "window.biometricsHandler.biometricsEnabled(true);") == 1, "biometrics enabled");
            Assert.Equal((true, asked + 1), (Settings.BiometricsEnabled, sensor.Requests.Count));

            Say(login, Biometrics("ProcessBiometricAuthentication"));
            // With the sensor passing, the stored login goes back to the page in the order
            // username, pin, birthdate.
            await app.Until(() => login.EvaluatedScripts.Any(s => s.Contains("processBiometricAuthentication(true, 'jo', '1234', '01/02/1990')")), "stored login sent");
            // A failed sensor answer still counts as a prompt, bringing the total to three.
            sensor.Answer = AuthenticationResultStatus.Failed;
            Say(login, Biometrics("ProcessBiometricAuthentication"));
            await app.Until(() => sensor.Requests.Count == asked + 3, "sensor asked");
            sensor.Answer = AuthenticationResultStatus.Succeeded;
            // ResetAuthentication and the toggle off must clear the setting and the stored pin.
            Say(login, Biometrics("ResetAuthentication"));
            Say(login, Biometrics("UserClickedBiometricToggle", "{'value':false}"));
            await app.Until(() => !Settings.BiometricsEnabled, "biometrics off");
            Assert.Null((await Secure.GetRenvavexLoginData()).Pin);
            Assert.Equal(1, Count(login, "window.biometricsHandler.biometricsAccepted();"));

            // Cookies are set first because the biometric sign-in page finishes the login from
            // them, like the normal sign-in.
            SetSessionCookies(user);
            await app.OnMain(() => login.ShowPage("https://login.turf-operator.example/new/sport/biometrie"));
            Say(login, Biometrics("BiometricsEnabled"));
            await app.Until(() => Current is not SolmeDexLoginPage && SystemResources.Resources.SportAuthToken == user.UserToken, "signed in");
        }
        finally
        {
            // Restores the sensor answer and setting even when an assertion failed, since both are
            // process-wide.
            sensor.Answer = AuthenticationResultStatus.Succeeded;
            Settings.BiometricsEnabled = false;
            await SignOutAndGoHome();
        }
    }

    [Fact]
    public async Task SportsbookPageMessagesMoveTheAppAndThePage()
    {
        var sports = await app.OnMain(() => SportsbookWeb);
        var vm = await app.OnMain(() => (SportsBookViewModel)SportsView.BindingContext);
        // Starts from the Home page type, which the finally block checks again.
        await app.OnMain(() => vm.CurrentPageType = NavBarItemTypeEnum.Home);
        try
        {
            // didNavigate sets CanGoBack and the current route, and /home/inplay selects the Live
            // tab.
            Say(sports, "{'action':'didNavigate','payload':{'url':'/home/inplay','canGoBack':true}}");
            Say(sports, "{'action':'navBarCount','payload':{'inPlayCount':3,'myBetsCount':2}}");
            // A full sports-site URL is routed inside the page as openPage with only its path.
            Say(sports, $"{{'action':'redirectUrl','payload':{{'url':'{SportsSite}/home/event/3'}}}}");
            Say(sports, "{'action':'redirectUrl','payload':{'url':'/home/promotions'}}");
            // shareLink must open the phone's share sheet with the URL and title.
            Say(sports, "{'action':'shareLink','payload':{'url':'https://parisportif.turf-operator.example/e/3','title':'Match'}}");
            // Waits for the last two effects before checking the earlier messages.
            await app.Until(() => app.Phone.Opened.Contains(new Device.Opened("Share", "https://parisportif.turf-operator.example/e/3", "Match"))
                && sports.EvaluatedScripts.Contains("window.postMessage({action: 'openPage',payload: {uri: '/home/promotions'}})"), "link shared, page routed");

            Assert.Equal((true, "/home/inplay"), (vm.CanGoBack, SystemResources.Resources.CurrentSportRoute));
            Assert.Equal(new[] { Tab(NavBarItemTypeEnum.Live) }, Bar.NavBarItems.Where(i => i.IsSelected));
            Assert.Equal((3, 2), (Tab(NavBarItemTypeEnum.Live).Count, Tab(NavBarItemTypeEnum.MyBets).Count));
            Assert.Contains("window.localStorage.setItem('activePage', \"/home/inplay\");", sports.EvaluatedScripts);
            Assert.Contains("window.postMessage({action: 'openPage',payload: {uri: '/home/event/3'}})", sports.EvaluatedScripts);

            // A URL outside the sports site opens a separate WebViewPage instead.
            var external = await Open<WebViewPage>(() => Say(sports, "{'action':'redirectUrl','payload':{'url':'https://www.turf-operator.example/actu'}}"));
            Assert.Equal("https://www.turf-operator.example/actu", await app.OnMain(() => WebOf(external).LoadedUrls[^1]));
            await Back();
            // openDeposit opens a page titled with the localized Deposit string on the deposit
            // URL.
            var deposit = await Open<WebViewPage>(() => Say(sports, "{'action':'openDeposit'}"));
            Assert.Equal((LanguageHelper.GetString("Deposit"), SolmeDexStaticData.GetUrl(UrlType.Deposit)),
                await app.OnMain(() => (((WebViewPageViewModel)deposit.BindingContext).Title, WebOf(deposit).LoadedUrls[^1])));
            await Back();

            // Going offline loads nothing; coming back online and the refresh message each reload
            // once, hence two more loads.
            var loads = sports.LoadedUrls.Count;
            Say(sports, "{'action':'internetConnection','payload':{'status':false}}");
            await app.Until(() => !SystemResources.Resources.HasInternet, "offline");
            Say(sports, "{'action':'internetConnection','payload':{'status':true}}");
            Say(sports, "{'action':'refresh'}");
            await app.Until(() => SystemResources.Resources.HasInternet && sports.LoadedUrls.Count == loads + 2, "page reloaded when online and on refresh");
        }
        finally
        {
            // Puts the route and tab counts back so CanGoBack is false and the Home type holds
            // before signing out.
            Say(sports, "{'action':'didNavigate','payload':{'url':'/home/wrapper/dashboard'}}");
            Say(sports, "{'action':'navBarCount','payload':{'inPlayCount':0,'myBetsCount':0}}");
            await app.Until(() => !vm.CanGoBack && vm.CurrentPageType == NavBarItemTypeEnum.Home, "put back");
            await SignOutAndGoHome();
        }
    }

    [Fact]
    public async Task SignedInSportsbookTracksBetsReloadsTheBalanceStartsWithItsSettingsAndSignsOutWhenThePageDoes()
    {
        var user = NewUser();
        var sports = await app.OnMain(() => SportsbookWeb);
        var betId = Guid.NewGuid().ToString();
        // Sets the server balance, sends the message and waits for the shown amount; 5000 is
        // expected as 50.
        async Task BalanceAfter(string message, long balance)
        {
            user.Balance = balance;
            Say(sports, message);
            await app.Until(() => SystemResources.Resources.CurrentBalance.BalanceAmount == balance / 100d, message);
        }
        try
        {
            await SignIn(user);
            // The app comes back to the front: the balance loads, as reloads compare with it.
            await app.OnMain(() => ((IWindow)Application.Current.Windows[0]).Resumed());
            await app.Until(() => SystemResources.Resources.CurrentBalance?.BalanceAmount == 42, "balance");
            await BalanceAfter("{'action':'balanceChange'}", 5000);
            // The 2000 bet is tracked in Adjust as revenue 20 EUR, looked up by its bet id.
            await BalanceAfter($"{{'action':'betPlaced','payload':{{'currency':1,'amount':2000,'betId':'{betId}','sportName':'Tennis'}}}}", 3000);
            await BalanceAfter("{'action':'cashedOut'}", 9000);
            Assert.Equal(new object[] { 20d, "EUR" }, JniJournal.CallsOn(Tracked(betId)).Single(c => c.Member == "setRevenue").Args);

            // The page starts with the app's settings and the token in its local storage.
            Say(sports, "{'action':'didNavigate','payload':{'url':'/home/wrapper/sports/football'}}");
            await app.Until(() => SystemResources.Resources.CurrentSportRoute == "/home/wrapper/sports/football", "route");
            // Reloads the same URL so the page gets a fresh start script.
            await app.OnMain(() => sports.ShowPage(sports.Url));
            Say(sports, "{'action':'didNavigate','payload':{'url':'/home/wrapper/dashboard'}}");
            // The newest script with sb-lang must hold the platform, language, theme, domain,
            // token and the route saved before the reload.
            foreach (var part in new[] { "setItem('platform', 'Android');", "setItem('sb-lang', 'fr');", "setItem('sb-theme', 'light');",
                "setItem('activePage', '/home/wrapper/sports/football');", "window.domain='turf-operator.example';", $"authToken:'{user.UserToken}'" })
                Assert.Contains(part, sports.EvaluatedScripts.Last(s => s.Contains("sb-lang")));

            // login, refresh and the first userUnauthorized each resend the token, and the user
            // stays signed in.
            Say(sports, "{'action':'login'}");
            Say(sports, "{'action':'refresh'}");
            Say(sports, "{'action':'userUnauthorized'}");
            await app.Until(() => Count(sports, TokenScript(user)) == 3, "token sent again");
            Assert.True(SystemResources.Resources.IsAuthorized);

            var logouts = Count(sports, "window.postMessage({ action: 'logout' });");
            // A second userUnauthorized signs out and posts one logout message to the page.
            Say(sports, "{'action':'userUnauthorized'}");
            await app.Until(() => !SystemResources.Resources.IsAuthorized && Count(sports, "window.postMessage({ action: 'logout' });") == logouts + 1, "signed out");
        }
        finally { await SignOutAndGoHome(); }
    }

    [Fact]
    public async Task WebViewPageShowsItsLinkReportsSignUpAndDepositAndStepsBackInItsHistory()
    {
        var (signUp, deposit) = (Guid.NewGuid().ToString(), Guid.NewGuid().ToString());
        var url = SolmeDexStaticData.GetUrl(UrlType.Registration);
        var terms = new Device.Opened("Browser", "https://www.turf-operator.example/cgu", "External");
        // Camera denied so the registration page's single request can be counted.
        app.Phone.Permissions[typeof(Permissions.Camera)] = PermissionStatus.Denied;
        var asked = CameraRequests();
        var page = await Open<WebViewPage>(SystemResources.OpenRegistrationPage);
        var web = await app.OnMain(() => WebOf(page));
        var vm = (WebViewPageViewModel)page.BindingContext;

        await app.OnMain(() => web.ShowPage(url));
        // signup and deposit commands must each produce an Adjust event, with the sign-up and
        // first-deposit tokens.
        Say(web, $"{{'command':'signup','parameters':{{'userId':'{signUp}','montant':'0','codePromo':'SPORT'}}}}");
        Say(web, $"{{'command':'deposit','parameters':{{'userId':'{deposit}','montant':'10','codePromo':''}}}}");
        // In this page a blank-target link opens in the external browser.
        Say(web, "{'action':'BlankUrlAction','payload':{'url':'https://www.turf-operator.example/cgu'}}");
        await app.Until(() => Tracked(deposit) != null && app.Phone.Opened.Contains(terms), "reported and opened");

        // After the commands the page keeps its Registration title and URL and is not busy.
        Assert.Equal((LanguageHelper.GetString("Registration"), url, false), (vm.Title, web.LoadedUrls[^1], vm.IsBusy));
        Assert.Equal(asked + 1, CameraRequests());
        Assert.Contains(SystemResources.GetSignUpAdjustScript(), web.EvaluatedScripts);
        Assert.Equal(new object[] { ConfigHelper.Static.Config.Adjust.SignupEventToken, ConfigHelper.Static.Config.Adjust.FirstDepositEventToken },
            new[] { signUp, deposit }.Select(id => JniJournal.CallsOn(Tracked(id)).Single(c => c.Member == "<init>").Args[0]));

        // Following a link gives the view history, so the first back runs history.back and the
        // second closes the page.
        await app.OnMain(() => web.FollowLink(url + "&etape=2"));
        await app.OnMain(() => vm.NavigateBackCommand.Execute(null));
        await app.Until(() => web.EvaluatedScripts[^1] == "history.back()", "back in the page's history");
        await app.OnMain(() => vm.NavigateBackCommand.Execute(null));
        await app.Until(() => Current != page, "page closes");
    }

    [Fact]
    public async Task PokerMessagesOpenSignInTheTableAndTheDepositAndLeavingTheTableAsksFirst()
    {
        // Switches to the poker tab past the debounce and waits until its web view has a handler.
        var tab = await app.OnMain(() => Tab(NavBarItemTypeEnum.Poker));
        await Task.Delay(600);
        await app.OnMain(() => Bar.NavBarItemCommand.Execute(tab));
        await app.Until(() => tab.ContentView.GetVisualTreeDescendants().OfType<WebViewControl>().Single().Handler != null, "poker tab shown");
        var poker = await app.OnMain(() => WebOf(tab.ContentView));
        try
        {
            // The poker page sends plain quoted strings, not objects, for these events.
            await Open<SolmeDexLoginPage>(() => Say(poker, "'poker-user-is-not-auth'"));
            await Back();
            var table = await Open<PokerWebViewPage>(() => Say(poker, "{'action':'poker-user-launch-game','payload':{'url':'https://games.turf-operator.example/table?id=7'}}"));
            var vm = (PokerWebViewPageViewModel)table.BindingContext;
            // The table URL gets launchPlatform=3 appended.
            Assert.Equal((LanguageHelper.GetString("Poker"), "https://games.turf-operator.example/table?id=7&launchPlatform=3"), await app.OnMain(() => (vm.Title, WebOf(table).LoadedUrls[^1])));

            // Closing the table asks first: No keeps the table on top, Leave closes it.
            foreach (var answer in new[] { "No", "Leave" })
            {
                await app.OnMain(() => vm.CloseCommand.Execute(null));
                await app.Until(() => MopupService.Instance.PopupStack.LastOrDefault() is AlertPage, "asked");
                // Clicks the visible button whose text is the localized answer.
                await app.OnMain(() => ((IButtonController)MopupService.Instance.PopupStack[^1].GetVisualTreeDescendants().OfType<Button>()
                    .First(b => b.IsVisible && b.Text == LanguageHelper.GetString(answer))).SendClicked());
                await app.Until(() => MopupService.Instance.PopupStack.Count == 0, "answered");
                if (answer == "No")
                    Assert.Same(table, await app.OnMain(() => Current));
            }
            await app.Until(() => Current != table, "table closes");

            // Lacking funds opens the poker deposit URL.
            var deposit = await Open<WebViewPage>(() => Say(poker, "'poker-user-has-no-funds'"));
            Assert.Equal(SolmeDexStaticData.GetUrl(UrlType.PokerDeposit), await app.OnMain(() => WebOf(deposit).LoadedUrls[^1]));
            await Back();
        }
        finally
        {
            // Returns to the Home tab past the debounce so the sportsbook is visible again for the
            // next test.
            await Task.Delay(600);
            await app.OnMain(() => Bar.NavBarItemCommand.Execute(Tab(NavBarItemTypeEnum.Home)));
            await app.Until(() => Bar.SportsBookIsVisible, "home tab back");
        }
    }

    #endregion

    #region Android jobs: chrome client, push, Adjust, keyboard, pull to refresh

    /// <summary>
    /// One object serves as the file chooser's value callback and the full-screen video callback;
    /// Hidden counts hide calls.
    /// </summary>
    sealed class Recorder : Java.Lang.Object, IValueCallback, WebChromeClient.ICustomViewCallback
    {
        public List<Java.Lang.Object> Values { get; } = new();
        public int Hidden { get; private set; }
        public void OnReceiveValue(Java.Lang.Object value) => Values.Add(value);
        public void OnCustomViewHidden() => Hidden++;
    }

    [Fact]
    public async Task ChromeClientPicksAPhotoForThePageShowsFullScreenVideoAndGrantsTheCamera()
    {
        var web = await app.OnMain(() => SportsbookWeb);
        var (activity, chrome, callback) = (app.Activity, web.WebChromeClient, new Recorder());
        var video = new Android.Views.View(activity);
        var (decor, bars) = ((Android.Views.ViewGroup)activity.Window.DecorView, (Android.Views.WindowInsetsController)activity.Window.InsetsController);
        var (operatorPage, otherPage) = (Android.Net.Uri.Parse("https://compte.turf-operator.example/"), Android.Net.Uri.Parse("https://www.example.org/"));
        var (camera, microphone, otherCamera) = (new PermissionRequest(operatorPage, PermissionRequest.ResourceVideoCapture),
            new PermissionRequest(operatorPage, "android.webkit.resource.AUDIO_CAPTURE"), new PermissionRequest(otherPage, PermissionRequest.ResourceVideoCapture));

        // Accepting the chooser starts an activity for a result, whose inner intent must be a
        // photo GET_CONTENT for image types.
        Assert.True(await app.OnMain(() => chrome.OnShowFileChooser(web, callback, null)));
        var (chooser, code) = activity.StartedForResult[^1];
        var picker = (Intent)chooser.Extras["android.intent.extra.INTENT"];
        Assert.Equal((MainActivity.PHOTO_REQUEST, Intent.ActionGetContent, "image/*"), (code, picker.Action, picker.Type));
        await app.OnMain(() => activity.PerformActivityResult(code, Result.Ok, new Intent(Intent.ActionGetContent)));
        // An Ok result hands the callback an array holding the activity's imageUri.
        Assert.Equal(new object[] { MainActivity.imageUri }, (object[])JniJournal.ValueOf(callback.Values.Single().Handle));

        // Showing the custom view adds it to the decor, turns to landscape and hides the system
        // bars.
        await app.OnMain(() => chrome.OnShowCustomView(video, callback));
        Assert.Equal((true, ScreenOrientation.Landscape, Android.Views.WindowInsets.Type.SystemBars()), (decor.Children.Contains(video), activity.RequestedOrientation, bars.HiddenTypes));
        // Hiding removes the view, turns back to portrait, shows the bars and tells the callback
        // once.
        await app.OnMain(() => chrome.OnHideCustomView());
        Assert.Equal((false, ScreenOrientation.Portrait, 0, 1), (decor.Children.Contains(video), activity.RequestedOrientation, bars.HiddenTypes, callback.Hidden));

        // Only the camera request from the operator's page is granted; the microphone and another
        // site's camera get nothing.
        await app.OnMain(() => { chrome.OnPermissionRequest(camera); chrome.OnPermissionRequest(microphone); chrome.OnPermissionRequest(otherCamera); });
        Assert.Equal(new[] { PermissionRequest.ResourceVideoCapture }, camera.Granted);
        Assert.Null(microphone.Granted);
        Assert.Null(otherCamera.Granted);
    }

    [Fact]
    public void NewPushTokenIsHandedToTheMessagingPlugin()
    {
        var refreshed = CrossFirebaseCloudMessaging.Current.TokenRefreshCount;
        // A new token must raise the plugin's refresh count by exactly one.
        new CustomFirebaseMessagingService().OnNewToken("fcm-token-2");
        Assert.Equal(refreshed + 1, CrossFirebaseCloudMessaging.Current.TokenRefreshCount);
    }

    [Fact]
    public async Task AdjustStartsOnceTrackingIsAllowedAndHearsTheActivitysResumeAndPause()
    {
        static JniCall[] Calls(string member) => JniJournal.CallsTo("com/adjust/sdk/Adjust").Where(c => c.Member == member).ToArray();
        // Saves the setting to restore it in finally.
        var (allowed, adId, adjust) = (Settings.IsTrackingAllowed, Guid.NewGuid().ToString(), ConfigHelper.Static.Config.Adjust);
        try
        {
            // Going from false to true twice must start Adjust only once.
            foreach (var allow in new[] { false, true, true })
                await app.OnMain(() => Settings.IsTrackingAllowed = allow);

            // Started once, and not at launch (before Marketing Cloud's set-up), when tracking was not allowed yet.
            var calls = JniJournal.Calls.ToList();
            var start = Assert.Single(Calls("onCreate"));
            // The start must come after the Marketing Cloud config builder was used.
            Assert.True(calls.IndexOf(start) > calls.FindIndex(c => c.JavaClass == "com/salesforce/marketingcloud/MarketingCloudConfig$Builder"));
            var config = (AdjustConfig)start.Args[0];
            // The config carries the activity, app token and production environment, and the five
            // app secrets as longs.
            Assert.Equal(new object[] { app.Activity, adjust.AppToken, "production" }, JniJournal.CallsOn(config).Single(c => c.Member == "<init>").Args);
            Assert.Equal(new object[] { adjust.AppSecret1, adjust.AppSecret2, adjust.AppSecret3, adjust.AppSecret4, adjust.AppSecret5 }.Select(Convert.ToInt64).Cast<object>(),
                JniJournal.CallsOn(config).Single(c => c.Member == "setAppSecret").Args);

            // Adjust reads the ad id, then calls back.
            await app.OnMain(() => ((IOnDeviceIdsRead)Assert.Single(Calls("getGoogleAdId")).Args[1]).OnGoogleAdIdRead(adId));
            // The ad id Adjust reads is kept in AdjustAAID.
            Assert.Equal(adId, SystemResources.Resources.AdjustAAID);

            var (resumed, paused) = (Calls("onResume").Length, Calls("onPause").Length);
            await app.OnMain(() => { app.Activity.PerformResume(); app.Activity.PerformPause(); });
            // Each activity resume and pause must reach Adjust once.
            Assert.Equal((resumed + 1, paused + 1), (Calls("onResume").Length, Calls("onPause").Length));
        }
        finally { await app.OnMain(() => Settings.IsTrackingAllowed = allowed); }
    }

    [Fact]
    public async Task KeyboardHidesTheBottomBarWhileShown()
    {
        var decor = app.Activity.Window.DecorView;
        var bar = await app.OnMain(() => Home.GetVisualTreeDescendants().OfType<CustomBottomNavBar>().Single());
        // Sets the decor to 2400 high with the visible frame ending at bottom, then fires a global
        // layout so the app remeasures.
        Task<bool> BarShownWhenVisibleTo(int bottom) => app.OnMain(() =>
        {
            decor.Height = 2400;
            decor.WindowVisibleDisplayFrame = new Android.Graphics.Rect(0, 0, 1080, bottom);
            decor.ViewTreeObserver.DispatchOnGlobalLayout();
            return bar.IsVisible;
        });

        // A frame ending at 1400 leaves 1000 covered, as an open keyboard would, so the bar hides;
        // a full frame shows it.
        Assert.False(await BarShownWhenVisibleTo(1400));
        Assert.True(await BarShownWhenVisibleTo(2400));
    }

    [Fact]
    public async Task PullRefreshesTheSportsbookUnlessAPopupIsOpenOrThePageIsScrolled()
    {
        var web = await app.OnMain(() => SportsbookWeb);
        var layout = await app.OnMain(() => (MauiSwipeRefreshLayout)SportsView.GetVisualTreeDescendants().OfType<RefreshView>().Single().Handler.PlatformView);
        var reloads = Count(web, "window.location.reload();");
        // Sends the message, then pulls; the result is whether a refresh started.
        Task<bool> PullAfter(string message) { Say(web, message); return app.OnMain(layout.Pull); }

        Assert.True(await PullAfter("{'action':'popupStatus','payload':{'status':false}}"));
        // An open popup blocks the pull, and closing it allows pulls again.
        Assert.False(await PullAfter("{'action':'popupStatus','payload':{'status':true}}"));
        Assert.True(await PullAfter("{'action':'popupStatus','payload':{'status':false}}"));
        // Any scroll away from the top blocks the pull, and 0 allows it.
        Assert.False(await PullAfter("{'action':'scrollY','payload':{'amount':300.4}}"));
        Assert.True(await PullAfter("{'action':'scrollY','payload':{'amount':0}}"));
        // The three accepted pulls must each post one reload.
        await app.Until(() => Count(web, "window.location.reload();") == reloads + 3, "reload posted for each refresh");
    }

    #endregion
}
