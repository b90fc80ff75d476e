/*
 * Exercises the app's jobs that call the backend run by the shared PhoneFixture: the geo check,
 * balance loading and polling, sign-out, the Marketing Cloud contact key and PDF download. Each
 * test seeds or edits the backend's SolmeDexData under a lock, or puts the app in a signed-in
 * state by writing SystemResources on the main thread. It then starts the job with a resume, a
 * bridge message, a command or a direct helper call. It polls with app.Until for the effect in the
 * backend's request log, SystemResources, the JNI journal or the phone's list of opened targets.
 * Because the fixture and its data are shared by the whole "App" collection, each test puts back
 * what it changed in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Sfmcsdk;
using Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Push;
using CommunityToolkit.Mvvm.Messaging;
using Java.Interop;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Mopups.Services;
using SolmeDexServer;
using Sportsbook.Native.Pages;
using Sportsbook.Native.Pages.Profile;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Configs;
using Sportsbook.Native.Resources.Controls;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.Helpers;
using Sportsbook.Native.ViewModels;
using Sportsbook.Native.ViewModels.Profile;
using Xunit;
using static Sportsbook.Native.Tests.PhoneFixture;
using WebView = Android.Webkit.WebView;

namespace Sportsbook.Native.Tests;

/// <summary>The jobs that talk to the operator's backend (its stand-in, run by the fixture): geo check, balance, sign out, contact key, PDF.</summary>
[Collection("App")]
public class BackendJobTests(PhoneFixture app)
{
    /// <summary>
    /// Shortcut to the app's single resources object; the tests write it only through app.OnMain,
    /// but some assertions read it directly.
    /// </summary>
    static SystemResources R => SystemResources.Resources;

    /// <summary>
    /// The backend's live data; every change in this file takes lock (Data), so no other code
    /// locking the same object sees a change half done.
    /// </summary>
    SolmeDexData Data => app.Backend.Data;

    [Fact]
    public async Task GeoCheckShowsItsAlertWhenBlockedAndClosesItWhenAllowedAgainOnResume()
    {
        // ToList copies the list, so clearing Data.AllowedNetworks below does not empty this copy
        // used to restore it.
        var allowed = Data.AllowedNetworks.ToList();
        try
        {
            // Baseline: with the seeded networks allowed, a resume's geo check must leave no
            // alert.
            await ResumeAndAwaitGeoCheck();
            Assert.False(await app.OnMain(GeoAlertShown));

            // With no allowed network the next check should come back blocked and raise the alert.
            lock (Data) Data.AllowedNetworks.Clear();
            await ResumeAndAwaitGeoCheck();
            await app.Until(GeoAlertShown, "the geo alert");

            // Re-adding the saved networks makes the next check pass, which must close the open
            // alert.
            lock (Data) Data.AllowedNetworks.AddRange(allowed);
            await ResumeAndAwaitGeoCheck();
            await app.Until(() => !GeoAlertShown(), "the geo alert to close");
        }
        finally
        {
            lock (Data) { Data.AllowedNetworks.Clear(); Data.AllowedNetworks.AddRange(allowed); }
        }
    }

    [Fact]
    public async Task BalanceLoadsOnResumeFollowsABetAndCanBeHidden()
    {
        // A balance of 4321 in minor units should show as 43.21 with currency 1 read as EUR, as
        // the assertion below checks.
        var user = NewUser("balance", balance: 4321);
        try
        {
            await SignIn(user);
            await app.OnMain(Resume);
            // Matching on the user's Id avoids accepting a balance left over from another test.
            await app.Until(() => R.CurrentBalance?.Id == user.Id, "the balance");
            Assert.Equal((43.21, "EUR"), (R.CurrentBalance.BalanceAmount, R.CurrentBalance.CurrencyItem?.Abbreviation));

            // The page tells of a bet: the app polls until the server's amount changes.
            var web = await app.OnMain(() => SportsbookWeb);
            // Counts earlier polls so the wait below sees a new request caused by the bet message.
            var asked = BalanceRequests(user);
            web.CallJavascriptInterface("nativeapp", "message", "{\"action\":\"betPlaced\",\"payload\":{\"amount\":500,\"currency\":1,\"betId\":\"B1\"}}");
            await app.Until(() => BalanceRequests(user) > asked, "the first balance poll");
            // The server amount changes only after the first poll is seen, so the app must keep
            // polling; 3821 is 4321 minus the 500 bet, expected as 38.21 within eight seconds.
            lock (Data) user.Balance = 3821;
            await app.Until(() => R.CurrentBalance?.BalanceAmount == 38.21, "the balance after the bet", seconds: 8);

            // ShowAmountCommand toggles: the first run hides the amount behind HiddenBalanceText,
            // the second shows it again with 38 in the text.
            var profile = await app.OnMain(() => new ProfilePageViewModel());
            await app.OnMain(() => profile.ShowAmountCommand.Execute(null));
            Assert.Equal((false, BalanceObject.HiddenBalanceText), await app.OnMain(() => (profile.ShowBalanceAmount, profile.CurrentBalance.DisplayBalance)));
            await app.OnMain(() => profile.ShowAmountCommand.Execute(null));
            Assert.Contains("38", await app.OnMain(() => profile.CurrentBalance.DisplayBalance));
        }
        finally
        {
            // Clears the tokens, balance and Marketing Cloud data so the next test starts signed
            // out.
            await ResetSignIn();
        }
    }

    [Fact]
    public async Task SignOutEndsTheServerSessionResetsTheStateAndGoesHomeToTheProfileTab()
    {
        var user = NewUser("signout");
        // Kept before sign-out, since the session-end request must carry this token as its bearer
        // header.
        var token = user.UserToken;
        NavBarItemTypeEnum? tab = null;
        // A private recipient lets UnregisterAll in finally remove only this test's handler.
        var recipient = new object();
        WeakReferenceMessenger.Default.Register<ReferenceMessenger.NavBarItemClick>(recipient, (_, m) => tab = m.Value.ItemType);
        try
        {
            await SignIn(user);
            // Set to 1 so the reset to 0 after sign-out can be checked.
            await app.OnMain(() => Settings.UserCurrencyId = 1);
            await Task.Delay(600); // GoTo drops a tap within 500 ms of the last one
            await app.OnMain(() => SystemResources.GoTo(nameof(ProfilePage)));
            await app.Until(() => Shell.Current.CurrentPage is ProfilePage, "the profile page");

            // Sign-out must call /sport or /new/sport with the old token, clear authorization and
            // the token, reset the currency to 0 and report a Profile tab click.
            await app.OnMain(() => CoreClientHelper.SignOut());

            await app.Until(() => Shell.Current.CurrentPage is MainPage, "the home page");
            Assert.Contains(app.Backend.Requests, r => r.Path is "/sport" or "/new/sport" && r.Authorization == "Bearer " + token);
            Assert.Equal((false, true, 0, NavBarItemTypeEnum.Profile),
                await app.OnMain(() => (R.IsAuthorized, string.IsNullOrEmpty(R.SportAuthToken), Settings.UserCurrencyId, tab)));
        }
        finally
        {
            WeakReferenceMessenger.Default.UnregisterAll(recipient);
            await ResetSignIn();
        }
    }

    [Fact]
    public async Task SignInLoadsTheContactKeyAndMarketingCloudSetsAndCommitsIt()
    {
        // JNI class name the journal keys its answers on.
        const string sdk = "com/salesforce/marketingcloud/sfmcsdk/SFMCSdk";
        var user = NewUser("contact");
        // The SDK hands itself, then its push module, to the app's listener.
        JniJournal.SetAnswer(sdk, "requestSdk", (Func<JniCall, object>)(c =>
        {
            ((ISFMCSdkReadyListener)c.Args[0]).Ready(Java.Lang.Object.GetObject<SFMCSdk>(JniJournal.NewObject(sdk), JniHandleOwnership.TransferLocalRef));
            // Returning null answers the Java method; the SDK object reaches the app only through
            // the listener.
            return null;
        }));
        // Same pattern for the push module, handed to the app's IPushModuleReadyListener.
        JniJournal.SetAnswer(sdk, "mp", (Func<JniCall, object>)(c =>
        {
            ((IPushModuleReadyListener)c.Args[0]).Ready(Java.Lang.Object.GetObject<PushModuleInterface>(
                JniJournal.NewObject("com/salesforce/marketingcloud/sfmcsdk/modules/push/PushModuleInterface"), JniHandleOwnership.TransferLocalRef));
            return null;
        }));
        try
        {
            // Signing in should fetch the contact key and pass it to the push module's
            // registration editor.
            await SignIn(user);

            await app.Until(() => JniJournal.Calls.Any(c => c.Member == "setContactKey" && user.ContactKey.Equals(c.Args[0])), "the contact key");
            // The editor is the Java object setContactKey was called on; Last picks the newest
            // match if the key was set more than once.
            var editor = JniJournal.Calls.Last(c => c.Member == "setContactKey" && user.ContactKey.Equals(c.Args[0])).Target;
            // The editor must get exactly setContactKey then commit, in that order and nothing
            // else.
            Assert.Equal(new[] { "setContactKey", "commit" }, JniJournal.Calls.Where(c => c.Target == editor).Select(c => c.Member));
            Assert.Equal(user.ContactKey, R.MarketingCloudeData?.ContactKey);
        }
        finally
        {
            // Resets both answers to null at the end of the test.
            JniJournal.SetAnswer(sdk, "requestSdk", null);
            JniJournal.SetAnswer(sdk, "mp", null);
            await ResetSignIn();
        }
    }

    [Fact]
    public async Task PdfLinkIsSavedToTheCacheUnderItsNameOrFilePdfAndOpened()
    {
        // The u8 literals give the exact bytes each file must hold once saved.
        byte[] guide = "%PDF-1.4 guide"u8.ToArray(), bare = "%PDF-1.4 bare"u8.ToArray();
        lock (Data) { Data.Files["/docs/guide.pdf"] = guide; Data.Files["/docs/download"] = bare; }
        var viewModel = await app.OnMain(() => new BaseViewModel());

        // A path ending in a PDF name keeps that name; one without it is saved as file.pdf.
        foreach (var (path, name, bytes) in new[] { ("docs/guide.pdf", "guide.pdf", guide), ("docs/download", "file.pdf", bare) })
        {
            // Only launches after this point count, so the first pass's open cannot satisfy the
            // second.
            var opened = app.Phone.Opened.Count;
            await app.OnMain(() => viewModel.OpenPdfCommand.Execute(SolmeDexStaticData.BaseWebSiteUrl + path));

            var file = Path.Combine(FileSystem.Current.CacheDirectory, name);
            // The Launcher must be asked to open the cached file at the expected path.
            await app.Until(() => app.Phone.Opened.Skip(opened).Any(o => o.Service == "Launcher" && o.Target == file), $"{name} opened");
            Assert.Equal(bytes, File.ReadAllBytes(file));
        }
    }

    [Fact]
    public async Task UnparseableBalanceAnswerSignsTheUserOut()
    {
        var user = NewUser("broken");
        // Makes the backend return a balance body the app cannot parse.
        user.BrokenBalanceAnswer = true;
        var token = user.UserToken;
        try
        {
            await SignIn(user);

            // Calls the loader directly instead of resuming, so only this one request is involved.
            await app.OnMain(async () => await LoadServiceDataHelper.LoadBalance());

            await app.Until(() => !R.IsAuthorized, "the sign-out");
            // The forced sign-out still ends the server session with the user's token.
            Assert.Contains(app.Backend.Requests, r => r.Path is "/sport" or "/new/sport" && r.Authorization == "Bearer " + token);
        }
        finally
        {
            await ResetSignIn();
        }
    }

    #region The phone's and the user's part

    /// <summary>
    /// Id is 5000 plus the absolute value of the name's hash modulo 1000, so it falls in 5000 to
    /// 5999; a remainder of -37 gives 5037. The Guid suffixes make every token and contact key
    /// unique per call.
    /// </summary>
    SolmeDexUser NewUser(string name, long balance = 0)
    {
        var user = new SolmeDexUser
        {
            Id = 5000 + Math.Abs(name.GetHashCode() % 1000), Username = $"backend-{name}", UserToken = $"backend-{name}-{Guid.NewGuid():N}",
            AuthToken = $"backend-{name}-auth-{Guid.NewGuid():N}", Balance = balance, Currency = 1, ContactKey = $"MC-BACKEND-{name}-{Guid.NewGuid():N}",
        };
        lock (Data) Data.Users.Add(user);
        return user;
    }

    /// <summary>Leaves the state as the login page does once the login site has set its cookies.</summary>
    Task SignIn(SolmeDexUser user) => app.OnMain(() =>
    {
        // Sets the same three values the login page leaves, without any request to the backend.
        R.RenvavexAuthToken = user.AuthToken;
        R.SportAuthToken = user.UserToken;
        R.IsAuthorized = true;
    });

    Task ResetSignIn() => app.OnMain(() =>
    {
        R.IsAuthorized = false;
        R.SportAuthToken = null;
        R.RenvavexAuthToken = null;
        R.CurrentBalance = null;
        R.MarketingCloudeData = null;
    });

    /// <summary>The user leaves the app and comes back to it.</summary>
    void Resume()
    {
        // Stop then restart is the Android lifecycle of leaving and returning, which the app
        // answers with its resume jobs.
        app.Activity.PerformStop();
        app.Activity.PerformRestart();
    }

    async Task ResumeAndAwaitGeoCheck()
    {
        // Takes the count first so only a check started by this resume ends the wait.
        var checks = GeoChecks();
        await app.OnMain(Resume);
        await app.Until(() => GeoChecks() > checks, "the geo check");
        await Task.Delay(300); // the app's answer to it
    }

    /// <summary>
    /// Geo checks are recognised only by their path prefix.
    /// </summary>
    int GeoChecks() => app.Backend.Requests.Count(r => r.Path.StartsWith("/geoblocage/"));

    /// <summary>
    /// Balance reads go to isPlayerAuthenticated, counted per user by the bearer token.
    /// </summary>
    int BalanceRequests(SolmeDexUser user) =>
        app.Backend.Requests.Count(r => r.Path.EndsWith("/isPlayerAuthenticated") && r.Authorization == "Bearer " + user.UserToken);

    /// <summary>
    /// The geo alert is an AlertPage on the popup stack whose title is the localized
    /// GeoLocationTitle.
    /// </summary>
    static bool GeoAlertShown() =>
        MopupService.Instance.PopupStack.OfType<AlertPage>().Any(p => p.Params.Title == LanguageHelper.GetString("GeoLocationTitle"));

    #endregion
}
