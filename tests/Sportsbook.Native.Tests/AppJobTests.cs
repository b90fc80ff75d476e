/*
 * Drives the started app through the shared PhoneFixture and checks its user-facing jobs:
 * first-run consent with its geo check, bottom bar switching and counts, language and theme
 * changes, menu, footer and profile links, alerts, the update popup and the back button. Each test
 * acts on the main thread through app.OnMain, waits for the resulting page or popup with
 * app.Until, and then reads what the app produced: the scripts the sportsbook web view received,
 * the backend's request log, or the phone's list of opened targets. All tests share one app in the
 * "App" collection, so each puts back the settings, remote values or installed schemes it changed,
 * and most end on the home tab or main page.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading.Tasks;
using Firebase.RemoteConfig;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Mopups.Services;
using Sportsbook.Native.ControlTemplates;
using Sportsbook.Native.Pages;
using Sportsbook.Native.Pages.Common;
using Sportsbook.Native.Pages.Profile;
using Sportsbook.Native.Pages.Trakings;
using Sportsbook.Native.Platforms.Android;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Controls;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.Helpers;
using Sportsbook.Native.Resources.ThemeResources;
using Sportsbook.Native.ViewModels;
using Sportsbook.Native.ViewModels.Common;
using Sportsbook.Native.ViewModels.Profile;
using Sportsbook.Native.Views;
using Xunit;
using static Sportsbook.Native.Tests.PhoneFixture;
using WebView = Android.Webkit.WebView;

namespace Sportsbook.Native.Tests;

/// <summary>The app's own jobs on the started app: launch, bottom bar, consent, language, theme, menu, profile, alerts, update, back.</summary>
[Collection("App")]
public class AppJobTests
{
    /// <summary>
    /// The started app that xUnit passes in for the "App" collection; settings, the navigation
    /// stack and recorded scripts carry over from one test to the next.
    /// </summary>
    readonly PhoneFixture app;

    public AppJobTests(PhoneFixture app) => this.app = app;

    #region Helpers

    /// <summary>Waits out the app's 500 ms tap window (bottom bar, page opening), as a user's next tap does.</summary>
    static Task NextTap() => Task.Delay(600);

    /// <summary>
    /// Reads the menu tab's view model from the binding context of that tab's content view; every
    /// use here runs inside app.OnMain.
    /// </summary>
    static MoreViewModel Menu => (MoreViewModel)Tab(NavBarItemTypeEnum.Menu).ContentView.BindingContext;
    /// <summary>
    /// Single fails the test unless exactly one footer lies in the menu view's visual tree.
    /// </summary>
    static RenvavexMenuFooter Footer => Tab(NavBarItemTypeEnum.Menu).ContentView.GetVisualTreeDescendants().OfType<RenvavexMenuFooter>().Single();

    /// <summary>The app's text for a key (AppResources) in the current language.</summary>
    static readonly ResourceManager Texts = new("Sportsbook.Native.Resources.Languages.AppResources", typeof(App).Assembly);
    /// <summary>
    /// Resolves the key in Settings.CurrentLanguage rather than the thread culture, so expected
    /// labels follow the app's own language switch; for example, after PressLanguage("en") the
    /// MyBets tab text is "My bets".
    /// </summary>
    static string Text(string key) => Texts.GetString(key, CultureInfo.GetCultureInfo(Settings.CurrentLanguage));

    /// <summary>
    /// An element counts as shown only when it and every VisualElement ancestor are visible; the
    /// recursion stops at the first parent that is not a VisualElement, or at no parent. This keeps
    /// Press from matching a same-text button inside a hidden container.
    /// </summary>
    static bool Shown(VisualElement element) => element.IsVisible && (element.Parent is not VisualElement parent || Shown(parent));

    /// <summary>Presses the shown button with this text, as the user does.</summary>
    static void Press(IVisualTreeElement holder, string text) =>
        holder.GetVisualTreeDescendants().OfType<Button>().Single(b => b.Text == text && Shown(b)).SendClicked();

    /// <summary>Taps a bottom bar item after the tap window, as the item's template does.</summary>
    async Task Tap(NavBarItemTypeEnum type)
    {
        // Without this wait, two Tap calls in a row could land in the same window, and the second
        // would be dropped.
        await NextTap();
        // Runs the bar's own item command with the tab's item, the same command an item's template
        // would execute, instead of touching the view.
        await app.OnMain(() => Bar.NavBarItemCommand.Execute(Tab(type)));
    }

    /// <summary>The scripts sent to the sportsbook page while the action ran (the app dispatches them).</summary>
    async Task<string[]> ScriptsDuring(Func<Task> action)
    {
        // Counts the scripts recorded so far so that only the action's scripts are returned; for
        // example, with 12 recorded before and 15 after, Skip(12) yields the last 3.
        var before = await app.OnMain(() => SportsbookWeb.EvaluatedScripts.Count);
        await action();
        // An empty main-thread call lets scripts that the action dispatched to the main thread run
        // before the list is read, so they are not missed.
        await app.OnMain(() => { });
        return await app.OnMain(() => SportsbookWeb.EvaluatedScripts.Skip(before).ToArray());
    }

    /// <summary>Back to the main page, as the app's own "home" does.</summary>
    async Task GoHome()
    {
        await app.OnMain(() => SystemResources.GoHome());
        // Waits until the main page is current instead of assuming that navigation has finished
        // when the call returns.
        await app.Until(() => Current is MainPage, "home");
    }

    /// <summary>Presses a link, checks the web view page it opened (address, title) and goes back.</summary>
    async Task OpensWebPage(Action press, string url, string titleKey)
    {
        // The wait keeps the press from being dropped when it follows the previous page's closing
        // too closely.
        await NextTap();
        await app.OnMain(press);
        await app.Until(() => Current is WebViewPage, $"web view page for {titleKey}");
        var page = await app.OnMain(() => (WebViewPageViewModel)Current.BindingContext);
        // Address and localized title are compared as one tuple, so a failure shows both; the
        // expected title is titleKey's text in the current language.
        Assert.Equal((url, Text(titleKey)), (page.Url, page.Title));
        await app.OnMain(() => SystemResources.GoBack());
        // Waiting for the web view page to leave makes the next call start from the page the press
        // came from.
        await app.Until(() => Current is not WebViewPage, "back from the web view page");
    }

    #endregion

    [Fact]
    public async Task FirstRunShowsTheConsentPageOverTheConfiguredBarAndChecksGeo()
    {
        // Geo-block requests logged so far; the app's own start must already have made at least
        // one, and the restart below must add more.
        var geoChecks = app.Backend.Requests.Count(r => r.Path.StartsWith("/geoblocage/"));
        Assert.True(geoChecks > 0);
        // Kept so the flag can be restored at the end, because the shared app keeps settings
        // across tests.
        var consentShown = await app.OnMain(() => Settings.IsTrackingModalShowed);
        await GoHome();
        await NextTap();
        // A first run again: the consent page not yet shown, then the app's OnStart (MAUI runs it once a process).
        await app.OnMain(() =>
        {
            // Clearing the flag makes OnStart treat this as a first run; OnStart is non-public, so
            // it is invoked by reflection on the current application.
            Settings.IsTrackingModalShowed = false;
            typeof(App).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(Application.Current, null);
        });
        // The consent page and a new geo request must both follow OnStart; the count is compared
        // with the earlier one, so only requests from this start count.
        await app.Until(() => Current is ConfirmTrakingPage, "consent page");
        await app.Until(() => app.Backend.Requests.Count(r => r.Path.StartsWith("/geoblocage/")) > geoChecks, "geo check");

        // Reads the bar in Home's visual tree while the consent page is on top, which shows the
        // bar is already configured under it.
        var items = await app.OnMain(() => Home.GetVisualTreeDescendants().OfType<CustomBottomNavBar>().Single().Items.ToList());
        // Checks the order by item type name: six items, Home first and Menu last.
        Assert.Equal(new[] { "Home", "Sport", "Live", "MyBets", "Poker", "Menu" }, items.Select(i => i.ItemType.ToString()));
        // Each item's shown text must be its text key's translation in the current language.
        Assert.Equal(items.Select(i => Text(i.TextKey)), items.Select(i => i.Text));
        // Only the first item starts selected.
        Assert.Equal(new[] { true, false, false, false, false, false }, items.Select(i => i.IsSelected));

        await GoHome();
        // Puts back the flag the test cleared.
        await app.OnMain(() => Settings.IsTrackingModalShowed = consentShown);
    }

    [Fact]
    public async Task BarTapsShowNativeViewsOrOpenTheSportsbookPageOnceAndCountsReachTheirItems()
    {
        // A bar shows its first item as it is made: the sportsbook opens that item's page.
        await Tap(NavBarItemTypeEnum.Home);
        MainPageViewModel bar = null;
        // A second MainPageViewModel made here must itself send the OPEN_HOME script while it is
        // constructed.
        var made = await ScriptsDuring(() => app.OnMain(() => { bar = new MainPageViewModel(); }));
        // Drops the messenger registrations of that extra bar, so only the fixture's bar reacts to
        // later messages.
        CommunityToolkit.Mvvm.Messaging.WeakReferenceMessenger.Default.UnregisterAll(bar);
        Assert.Contains("window.postMessage({action: 'openPage',payload: {route: 'OPEN_HOME'}})", made);

        await Tap(NavBarItemTypeEnum.Menu);
        // This command runs right after the menu tap, inside the tap window, so it must be
        // ignored: the menu view stays current, the sportsbook stays hidden and Menu stays
        // selected.
        await app.OnMain(() => Bar.NavBarItemCommand.Execute(Tab(NavBarItemTypeEnum.Sport)));
        var menu = await app.OnMain(() => (Bar.CurrentView, Bar.SportsBookIsVisible, Selected: Bar.NavBarItems.Single(i => i.IsSelected).ItemType));
        Assert.Equal((Tab(NavBarItemTypeEnum.Menu).ContentView, false, NavBarItemTypeEnum.Menu), menu);

        // After the window, Sport shows the sportsbook, selects Sport, deselects Menu and sends an
        // openPage script with OPEN_SPORTS.
        var toSport = await ScriptsDuring(() => Tap(NavBarItemTypeEnum.Sport));
        Assert.True(await app.OnMain(() => Bar.SportsBookIsVisible && Tab(NavBarItemTypeEnum.Sport).IsSelected && !Tab(NavBarItemTypeEnum.Menu).IsSelected));
        Assert.Contains("window.postMessage({action: 'openPage',payload: {route: 'OPEN_SPORTS'}})", toSport);
        // Tapping Sport again while it is selected sends no openPage script, so the page opens
        // only once.
        Assert.DoesNotContain(await ScriptsDuring(() => Tap(NavBarItemTypeEnum.Sport)), s => s.Contains("openPage"));

        var web = await app.OnMain(() => SportsbookWeb);
        // Calls the "nativeapp" interface the way the page's JavaScript would; inPlayCount must
        // reach the Live item and myBetsCount the MyBets item.
        web.CallJavascriptInterface("nativeapp", "message", "{\"action\":\"navBarCount\",\"payload\":{\"inPlayCount\":7,\"myBetsCount\":2}}");
        await app.Until(() => Tab(NavBarItemTypeEnum.Live).Count == 7 && Tab(NavBarItemTypeEnum.MyBets).Count == 2, "counts");
        web.CallJavascriptInterface("nativeapp", "message", "{\"action\":\"navBarCount\",\"payload\":{\"inPlayCount\":0,\"myBetsCount\":0}}");
        // Zero counts must also reach the bar, which resets the Live item to 0.
        await app.Until(() => Tab(NavBarItemTypeEnum.Live).Count == 0, "counts cleared");
        // Ends on Home so that later tests start from the home tab.
        await Tap(NavBarItemTypeEnum.Home);
    }

    [Fact]
    public async Task TrackingConsentStoresTheAnswerThenOpensRegistration()
    {
        // Kept so the stored answer can be restored once both answers have been tried.
        var allowed = await app.OnMain(() => Settings.IsTrackingAllowed);
        foreach (var allow in new[] { false, true })
        {
            await GoHome();
            await NextTap();
            // Clearing the flag and navigating directly reopens the consent page without
            // restarting the app.
            await app.OnMain(() => { Settings.IsTrackingModalShowed = false; SystemResources.GoTo(nameof(ConfirmTrakingPage)); });
            await app.Until(() => Current is ConfirmTrakingPage, "consent page");
            // The consent page's safe-area controls must take the top and bottom safe-area
            // heights, in that order.
            Assert.Equal(new[] { SystemResources.Resources.SafeAreaTopHeight, SystemResources.Resources.SafeAreaBottomHeight },
                await app.OnMain(() => Current.GetVisualTreeDescendants().OfType<SafeAreaControl>().Select(s => s.HeightRequest).ToArray()));
            await NextTap();
            await app.OnMain(() => Press(Current, Text("Next")));
            // Next opens an alert popup on the Mopups stack, where the allow or decline button is
            // pressed.
            await app.Until(() => MopupService.Instance.PopupStack.LastOrDefault() is AlertPage, "consent question");
            await app.OnMain(() => Press(MopupService.Instance.PopupStack.Last(), Text(allow ? "AttPopupAllowTraking" : "AttPopupDecline")));

            // Both answers end on the registration web view page with the same address, so
            // declining does not block registration.
            await app.Until(() => Current is WebViewPage, "registration");
            var registration = await app.OnMain(() => ((WebViewPageViewModel)Current.BindingContext).Url);
            Assert.Equal("https://inscription.turf-operator.example/?typeCompte=2010&clientApi=79&codePromo=SPORT&redirectionUrl=https://parisportif.turf-operator.example", registration);
            // The answer is stored in IsTrackingAllowed, and the modal is marked as shown; the
            // first-run test clears that same flag to bring the page back.
            Assert.Equal((allow, true), await app.OnMain(() => (Settings.IsTrackingAllowed, Settings.IsTrackingModalShowed)));
            // The consent page is removed from the navigation stack, so going back from
            // registration cannot return to it.
            Assert.DoesNotContain(await app.OnMain(() => Shell.Current.Navigation.NavigationStack.ToList()), p => p is ConfirmTrakingPage);
        }
        await GoHome();
        // Restores the stored answer the loop overwrote.
        await app.OnMain(() => Settings.IsTrackingAllowed = allowed);
    }

    [Fact]
    public async Task LanguageChangeRelabelsTheBarAndReloadsThePageInIt()
    {
        // The segment is pressed inside ScriptsDuring so that the reload script it causes is
        // captured.
        var scripts = await ScriptsDuring(() => app.OnMain(() => PressLanguage("en")));
        try
        {
            Assert.Equal(("en", "My bets"), await app.OnMain(() => (LanguageHelper.GetCurrentLanguage().Alpha2Code, Tab(NavBarItemTypeEnum.MyBets).Text)));
            // The page is reloaded with window.location.replace on its index page with lang=en,
            // which replaces the current history entry instead of adding one.
            Assert.Contains(scripts, s => s.StartsWith("window.location.replace('") && s.EndsWith("index.html?lang=en');"));
        }
        finally
        {
            // Restores French in finally, even when an assert above fails; the check below
            // confirms the bar text came back.
            await app.OnMain(() => PressLanguage("fr"));
        }
        Assert.Equal("Mes paris", await app.OnMain(() => Tab(NavBarItemTypeEnum.MyBets).Text));
    }

    /// <summary>Presses a language's segment in the menu.</summary>
    static void PressLanguage(string code) =>
        Tab(NavBarItemTypeEnum.Menu).ContentView.GetVisualTreeDescendants().OfType<CustomSegmentedControl>().Single().Children
            .OfType<Button>().Single(b => ((CustomSegmentedControlItem)b.BindingContext).UniqueId == code).SendClicked();

    [Fact]
    public async Task DarkThemeSwapsOnlyTheThemeDictionaryAndTellsThePage()
    {
        // Snapshot of the merged dictionaries to compare with the list after the switch.
        var before = await app.OnMain(() => Application.Current.Resources.MergedDictionaries.ToList());
        // Sets IsDarkTheme and then runs the toggle command, inside ScriptsDuring so the theme
        // script sent to the page is captured.
        var scripts = await ScriptsDuring(() => app.OnMain(() => { Menu.IsDarkTheme = true; Menu.DarkThemeToggledCommand.Execute(null); }));
        try
        {
            var after = await app.OnMain(() => Application.Current.Resources.MergedDictionaries.ToList());
            // Leaving out the light dictionary before and the dark one after, the two lists must
            // be equal in content and order, so the other dictionaries stay as they were.
            Assert.Equal(before.Where(d => d is not LightTheme), after.Where(d => d is not DarkTheme));
            // Exactly one dark dictionary is merged, so the switch adds no duplicate.
            Assert.Single(after.OfType<DarkTheme>());
            // A lookup of ColorBackgroundPrimary must now return the dark value.
            Assert.Equal(Microsoft.Maui.Graphics.Color.FromArgb("#121212"), await app.OnMain(() => Application.Current.Resources["ColorBackgroundPrimary"]));
            Assert.Contains("window.postMessage({action: 'themeChange', payload: {theme: 'dark'}});", scripts);
        }
        finally
        {
            // Switches back to light in finally, so a failed assert does not leave the shared app
            // dark.
            await app.OnMain(() => { Menu.IsDarkTheme = false; Menu.DarkThemeToggledCommand.Execute(null); });
        }
        // After restoring, the stored theme is Light and exactly one light dictionary is merged,
        // so switching back does not stack copies.
        Assert.Equal((AppTheme.Light, 1), await app.OnMain(() => ((AppTheme)Settings.SelectedTheme, Application.Current.Resources.MergedDictionaries.OfType<LightTheme>().Count())));
    }

    [Fact]
    public async Task MenuAndFooterLinksOpenTheWebViewPageWithTheirAddressAndTitle()
    {
        var (menu, footer) = await app.OnMain(() => (Menu, Footer));
        // The footer control must show the very footer data object the menu model holds, not an
        // equal copy.
        Assert.Same(menu.SolmeDexFooter, footer.FooterData);
        Assert.Equal(4, footer.FooterData.socialSection.linkItem.Count);

        // Each command must open a WebViewPage whose address and localized title match; the helper
        // goes back after each check.
        await OpensWebPage(() => menu.StatisticsCommand.Execute(null), "https://s5.sir.sportradar.com/turfoperator/fr", "Statistics");
        await OpensWebPage(() => menu.FAQCommand.Execute(null), "https://www.turf-operator.example/turf/faq/", "Faq");
        await OpensWebPage(() => menu.ContactUsCommand.Execute(null), "https://www.turf-operator.example/turf/contact/?mode=webview", "ContactUs");
        await OpensWebPage(() => menu.RulesCommand.Execute(null), "https://www.turf-operator.example/turf/reglements/?mode=webview", "Rules");
        // Footer commands take an item from the footer data as their parameter: the second contact
        // item opens the FAQ page, and the first link of the second legal-terms group opens
        // responsible gaming.
        await OpensWebPage(() => footer.ContactInfoCommand.Execute(footer.FooterData.contactinfo[1]), "https://www.turf-operator.example/turf/faq/", "Faq");
        await OpensWebPage(() => footer.LegalTermsItemCommand.Execute(footer.FooterData.legalTerms[1].links[0].linkItem), "https://entreprise.turf-operator.example/jeu-responsable/", "ResponsibleGaming");
    }

    [Fact]
    public async Task MenuPromoSendsHomeToPromotionsAndSocialLinksTryTheAppThenTheBrowser()
    {
        // Opens the menu tab, then waits out the tap window before the promo command runs.
        await Tap(NavBarItemTypeEnum.Menu);
        await NextTap();
        var promo = await ScriptsDuring(() => app.OnMain(() => Menu.PromoCommand.Execute(null)));
        // Promo selects Home and shows the sportsbook even though it was started from the menu.
        Assert.True(await app.OnMain(() => Tab(NavBarItemTypeEnum.Home).IsSelected && Bar.SportsBookIsVisible));
        // The promotions page is opened by uri, not by route.
        Assert.Contains("window.postMessage({action: 'openPage',payload: {uri: '/home/promotions'}})", promo);

        var footer = await app.OnMain(() => Footer);
        // The first social link, tried below without and then with its app installed.
        var facebook = footer.FooterData.socialSection.linkItem[0];
        // Without the link's app scheme installed, the link goes to the browser with its web
        // address; once the scheme is installed, the launcher opens the app address instead.
        foreach (var installed in new[] { false, true })
        {
            if (installed) app.Phone.InstalledAppSchemes.Add("fb");
            var opened = app.Phone.Opened.Count;
            await app.OnMain(() => footer.SocialItemCommand.Execute(facebook));
            // Waits for a new entry in the phone's opened list, then reads the service and target
            // of the last one.
            await app.Until(() => app.Phone.Opened.Count > opened, "social link opened");
            Assert.Equal(installed ? ("Launcher", "fb://page/000000000000001") : ("Browser", "https://www.facebook.com/turf-operator-example"),
                (app.Phone.Opened[^1].Service, app.Phone.Opened[^1].Target));
        }
        // Removes the scheme again so that later tests see the app as not installed.
        app.Phone.InstalledAppSchemes.Remove("fb");
    }

    [Fact]
    public async Task ProfileCommandsOpenTheirPagesAndTheAmountChoiceIsStored()
    {
        await NextTap();
        SystemResources.GoTo(nameof(ProfilePage)); // off the main thread, where the navigation is queued
        await app.Until(() => Current is ProfilePage, "profile page");
        // The profile model is read from the page's binding context, for its commands and its
        // ShowBalanceAmount.
        var profile = await app.OnMain(() => (ProfilePageViewModel)Current.BindingContext);
        // Most profile links are the account host plus a path plus this query.
        const string compte = "https://compte.turf-operator.example/", query = "?typeCompte=2010&clientApi=79";
        // Each profile command paired with the address and title key its web view page must show;
        // some share an address, such as legal information and privacy policy.
        var links = new (Command Command, string Url, string Title)[]
        {
            (profile.DepositCommand, compte + "approvisionnement" + query, "Deposit"),
            (profile.WithdrawCommand, compte + "retrait" + query, "Withdraw"),
            (profile.TransactionHistoryCommand, compte + "paris" + query, "TransactionHistory"),
            (profile.MyBonusesCommand, "https://parisportif.turf-operator.example/home/promotions", "MyBonuses"),
            (profile.PersonalInformationCommand, compte + "gerer/profil" + query, "PersonalInformation"),
            (profile.ChangePasswordCommand, compte + "gerer/code-conf" + query, "ChangePassword"),
            (profile.ResponsibleGamingCommand, "https://entreprise.turf-operator.example/jeu-responsable/", "ResponsibleGaming"),
            (profile.LegalInformationCommand, "https://www.turf-operator.example/turf/informations-legales/?mode=webview", "LegalInformation"),
            (profile.ContactUsCommand, "https://www.turf-operator.example/turf/contact/?mode=webview", "ContactUs"),
            (profile.PrivacyPolicyCommand, "https://www.turf-operator.example/turf/informations-legales/?mode=webview", "PrivacyPolicy"),
        };
        foreach (var (command, url, title) in links)
            await OpensWebPage(() => command.Execute(null), url, title);

        // Start value of the setting; running the command twice below must return to it, so the
        // shared app keeps it for other tests.
        var shown = await app.OnMain(() => Settings.ShowBalanceAmount);
        await app.OnMain(() => profile.ShowAmountCommand.Execute(null));
        // One run flips both the stored setting and the model's property together.
        Assert.Equal((!shown, !shown), await app.OnMain(() => (Settings.ShowBalanceAmount, profile.ShowBalanceAmount)));
        await app.OnMain(() => profile.ShowAmountCommand.Execute(null));
        Assert.Equal(shown, await app.OnMain(() => Settings.ShowBalanceAmount));

        // Home tells the pages opened since (the profile page), not the main page.
        var left = (profile: 0, main: 0);
        // Counts OnDisappearing on the profile model and on the bar; going home must raise it once
        // on the profile model and never on the bar.
        await app.OnMain(() => { profile.OnDisappearing += () => left.profile++; Bar.OnDisappearing += () => left.main++; });
        await GoHome();
        // The lambdas capture left, so their increments show in this tuple.
        Assert.Equal((1, 0), left);

        // A profile model that nothing holds any more is collected.
        var closed = UnheldProfileModel();
        // Collect, wait for finalizers, then collect again, so objects that are freed only after
        // their finalizers run are gathered by the second pass.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
        Assert.False(closed.IsAlive);
    }

    /// <summary>
    /// NoInlining keeps the construction in its own frame, so no local in the test keeps a strong
    /// reference that would hold the model alive during collection.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static WeakReference UnheldProfileModel() => new(new ProfilePageViewModel());

    [Fact]
    public async Task AlertAnswersWithTheButtonPressed()
    {
        // Each case gives the button layout, the text key pressed and the expected answer: under
        // YesNo only the yes key "Next" answers true, and the Close layout's button answers false.
        var cases = new[] { (ButtonsEnum.YesNo, "Next", true), (ButtonsEnum.YesNo, "No", false), (ButtonsEnum.Close, "NotNow", false) };
        foreach (var (buttons, press, answer) in cases)
        {
            // OnMain returns the alert's pending task without awaiting it, so the test can press a
            // button while the alert waits.
            var alert = await app.OnMain<Task<bool>>(() => AlertHelper.DisplayAlert(new AlertParam
            {
                Title = "GeoLocationTitle", Buttons = buttons, YesTextKey = "Next", NoTextKey = "No", CloseTextKey = "NotNow"
            }));
            await app.Until(() => MopupService.Instance.PopupStack.LastOrDefault() is AlertPage, "alert");
            await app.OnMain(() => Press(MopupService.Instance.PopupStack.Last(), Text(press)));
            // The task must finish with the pressed button's answer within ten seconds.
            Assert.Equal(answer, await alert.WaitAsync(TimeSpan.FromSeconds(10)));
            // Pressing any button must close the alert and take it off the popup stack.
            Assert.DoesNotContain(await app.OnMain(() => MopupService.Instance.PopupStack.ToList()), p => p is AlertPage);
        }
    }

    [Fact]
    public async Task OnlyANewerRemoteVersionShowsTheUpdatePopup()
    {
        var key = ConfigHelper.Static.Config.FirebaseRemoteConfig.AppForceUpdateKey;
        // Of these remote versions, only "1.1" must count as newer; "1.0", "0.9" and the longer
        // "0.9.9" must all leave the popup hidden.
        foreach (var (version, shows) in new[] { ("1.1", true), ("1.0", false), ("0.9", false), ("0.9.9", false) })
        {
            // The remote JSON carries the version to compare and the store address the Update
            // button opens.
            FirebaseRemoteConfig.Instance.ServerValues[key] = $"{{\"AppVersion\":\"{version}\",\"AppStoreUrl\":\"https://play.google.com/store/apps/details?id=com.example.sport\"}}";
            var fetched = new TaskCompletionSource<Java.Lang.Object>();
            // Runs the fetch through the app's FirebaseRemoteConfigListener, which is given the
            // task source the test waits on for up to ten seconds.
            await app.OnMain(() => FirebaseRemoteConfig.Instance.FetchAndActivate().AddOnCompleteListener(app.Activity, new FirebaseRemoteConfigListener(fetched)));
            await fetched.Task.WaitAsync(TimeSpan.FromSeconds(10));
            if (!shows)
            {
                // For a version that is not newer, no update popup may be on the stack once the
                // fetch has completed.
                Assert.DoesNotContain(await app.OnMain(() => MopupService.Instance.PopupStack.ToList()), p => p is AppUpdatePopup);
                continue;
            }
            await app.Until(() => MopupService.Instance.PopupStack.LastOrDefault() is AppUpdatePopup, "update popup");
            var popup = await app.OnMain(() => MopupService.Instance.PopupStack.Last());
            // Every shown label in the popup must have text, so no title or message is left empty.
            Assert.DoesNotContain(await app.OnMain(() => popup.GetVisualTreeDescendants().OfType<Label>().Where(Shown).ToList()), l => string.IsNullOrEmpty(l.Text));
            await app.OnMain(() => Press(popup, Text("Update")));
            // Update must open the store address in the browser in "External" mode, compared as
            // one record.
            await app.Until(() => app.Phone.Opened.LastOrDefault() == new Device.Opened("Browser", "https://play.google.com/store/apps/details?id=com.example.sport", "External"), "store opened");
            await app.OnMain(() => Press(popup, Text("NotNow")));
            // NotNow must close the popup; the loop waits for it to leave the stack before trying
            // the next version.
            await app.Until(() => !MopupService.Instance.PopupStack.Contains(popup), "update popup closed");
        }
        // Removes the remote value so that later fetches do not show the popup.
        FirebaseRemoteConfig.Instance.ServerValues.Remove(key);
    }

    [Fact]
    public async Task BackButtonGoesBackInTheSportsbookExceptOnTheMenu()
    {
        const string back = "window.postMessage({action: 'navigateBack'})";
        await Tap(NavBarItemTypeEnum.Sport);
        // On the sportsbook's Sport tab, the back button is passed to the page as a navigateBack
        // script.
        Assert.Contains(back, await ScriptsDuring(() => app.OnMain(() => Shell.Current.SendBackButtonPressed())));
        await Tap(NavBarItemTypeEnum.Menu);
        // On the menu tab, the same button sends no navigateBack script.
        Assert.DoesNotContain(back, await ScriptsDuring(() => app.OnMain(() => Shell.Current.SendBackButtonPressed())));
        // Ends on Home so that later tests start from the home tab.
        await Tap(NavBarItemTypeEnum.Home);
    }
}
