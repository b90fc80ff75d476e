/*
 * Checks app logic that runs without driving the app on screen: parsing the messages pages send,
 * building the scripts sent back to pages, mapping routes to bar tabs and environments to
 * addresses, and the Android push, file-chooser and Adjust handlers. Most tests call a static
 * helper and compare what it returns. The Android tests call entry points directly and read shared
 * static fields, the Firebase messaging plugin's received list, or JniJournal's record of Java
 * calls. Tests that change shared statics, such as the main environment or the upload callbacks,
 * set them first and clear or restore them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Webkit;
using Com.Adjust.Sdk;
using Firebase.Messaging;
using Java.Interop;
using Plugin.Firebase.CloudMessaging;
using Sportsbook.Native.Platforms;
using Sportsbook.Native.Platforms.Android;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Configs;
using Sportsbook.Native.Resources.Controls;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.Helpers;
using Xunit;

namespace Sportsbook.Native.Tests;

/// <summary>The app's own rules that run without the device stand-in: page messages, scripts, mappings, Android callbacks.</summary>
[Collection("App")]
public class AppRuleTests
{
    #region Page messages (WebResponseHelper)

    /// <summary>
    /// The kind comes from "action" when present and otherwise from "command"; signup maps to the
    /// register-finish kind. An unknown action, a JSON array and text that is not JSON all come
    /// back as Unknown, with no exception.
    /// </summary>
    [Theory]
    [InlineData("{\"action\":\"didNavigate\"}", SportsWebTypesEnum.DidNavigate)]
    [InlineData("{\"action\":\"documentloaded\"}", SportsWebTypesEnum.DocumentLoaded)]
    [InlineData("{\"action\":\"somethingNew\"}", SportsWebTypesEnum.Unknown)]
    [InlineData("{\"command\":\"biometrics\"}", SportsWebTypesEnum.JavascriptAction)]
    [InlineData("{\"command\":\"signup\",\"parameters\":{}}", SportsWebTypesEnum.RenvavexRegisterFinish)]
    [InlineData("[1]", SportsWebTypesEnum.Unknown)]
    [InlineData("not json", SportsWebTypesEnum.Unknown)]
    public void PageMessageKindComesFromItsActionOrCommand(string message, SportsWebTypesEnum kind)
    {
        Assert.Equal(kind, WebResponseHelper.GetResponse(message).Action);
    }

    [Fact]
    public void PageMessagePayloadFillsTheResponse()
    {
        // A betPlaced payload fills currency, amount, bet id, sport name and canGoBack on the
        // response.
        var bet = WebResponseHelper.GetResponse("{\"action\":\"betPlaced\",\"payload\":{\"currency\":2,\"amount\":1250,\"betId\":\"B-7\",\"sportName\":\"Tennis\",\"canGoBack\":true}}");
        var scroll = WebResponseHelper.GetResponse("{\"action\":\"scrollY\",\"payload\":{\"amount\":120.6}}");

        Assert.Equal((2, 1250d, "B-7", "Tennis", (bool?)true), (bet.Currency, bet.Amount, bet.BetId, bet.SportName, bet.CanGoBack));
        // A scrollY amount of 120.6 gives IntValue 121, so the value is rounded, not truncated.
        Assert.Equal(121, scroll.IntValue);
    }

    /// <summary>
    /// A poker message is either a bare JSON string naming the event or an object with action and
    /// payload; the auth-success name gives the enum's zero value and no payload.
    /// </summary>
    [Theory]
    [InlineData("\"poker-user-is-not-auth\"", RenvavexEventType.PokerUserIsNotAuth, null)]
    [InlineData("{\"action\":\"poker-user-launch-game\",\"payload\":{\"url\":\"https://g.example/?id=1\"}}", RenvavexEventType.PokerUserLaunchGame, "https://g.example/?id=1")]
    [InlineData("\"poker-user-auth-success\"", (RenvavexEventType)0, null)]
    public void PokerMessageNamesItsEventAndGame(string message, RenvavexEventType kind, string url)
    {
        var response = WebResponseHelper.GetRenvavexPokerResponse(message);

        Assert.Equal(kind, response.RenvavexEventType);
        Assert.Equal(url, response.PokerPayload?.Url);
    }

    [Fact]
    public void LoginSiteBiometricsMessageCarriesItsEventAndCredentials()
    {
        var message = WebResponseHelper.GetRenvavexWebResponse("{\"command\":\"biometrics\",\"biometricsEventsType\":\"EnableBiometrics\",\"biometricmessage\":{\"parameters\":{\"pin\":\"1234\",\"username\":\"jo\",\"birthdate\":\"01/02/1990\",\"value\":true}}}");

        // The event type is read from biometricsEventsType, and the credentials from
        // biometricmessage.parameters.
        Assert.Equal(RenvavexResponseTypesEnum.Biometrics, message.RenvavexResponseType);
        Assert.Equal(BiometricsEventsEnum.EnableBiometrics, message.BiometricsEventsType);
        Assert.Equal(new BiometricParameters { Pin = "1234", Username = "jo", Birthdate = "01/02/1990", Value = true }, message.Biometricmessage.Parameters);
    }

    [Fact]
    public void LoginSiteAdjustMessageCarriesItsParameters()
    {
        var message = WebResponseHelper.GetRenvavexWebResponse("{\"command\":\"adjust\",\"parameters\":{\"userId\":\"42\",\"montant\":10.5,\"codePromo\":\"P\"}}");

        Assert.Equal(RenvavexResponseTypesEnum.Adjust, message.RenvavexResponseType);
        // montant arrives as the number 10.5 and is kept as that number in the parameters.
        Assert.Equal(new RenvavexParameters { UserId = "42", Montant = 10.5, CodePromo = "P" }, message.Parameters);
    }

    [Fact]
    public void SignUpMessageIsFlattenedWithItsParametersAsText()
    {
        var response = WebResponseHelper.GetRenvavexResponse("{\"command\":\"signup\",\"parameters\":{\"userId\":42,\"montant\":\"10\",\"codePromo\":\"SPORT\"}}");

        // The numeric userId 42 and the string montant "10" both come out as text, "42" and "10",
        // next to the command on one flat response.
        Assert.Equal(new RenvavexRegisterFinishResponse { Command = "signup", UserId = "42", Montant = "10", CodePromo = "SPORT" }, response);
    }

    [Fact]
    public void MessagesThatAreNotJsonGiveNoPokerLoginOrSignUpResponse()
    {
        // Each of the three parsers returns null for text that is not JSON, whereas GetResponse
        // gives the Unknown kind for it.
        Assert.Null(WebResponseHelper.GetRenvavexPokerResponse("<html>"));
        Assert.Null(WebResponseHelper.GetRenvavexWebResponse("<html>"));
        Assert.Null(WebResponseHelper.GetRenvavexResponse("<html>"));
    }

    #endregion

    #region Scripts sent to the page (PostMessageHelper)

    [Fact]
    public void TokenScriptEscapesQuotesAndBackslashes()
    {
        var (post, message) = PostMessageHelper.GetTokenPostMessage("a'b\\c");

        Assert.Equal(PostMessageEnum.Token, post);
        // A quote becomes \' and a backslash becomes \\ inside the single-quoted literal, so the
        // token a'b\c cannot end the string early.
        Assert.Equal("window.postMessage({action: 'login', payload: {token: 'a\\'b\\\\c'}})", message);
    }

    [Theory]
    [InlineData(true, "OPEN_HOME", "window.postMessage({action: 'openPage',payload: {route: 'OPEN_HOME'}})")]
    [InlineData(false, "/home/it's", "window.postMessage({action: 'openPage',payload: {uri: '/home/it\\'s'}})")]
    public void OpenPageScriptSendsARouteOrAnUri(bool isRoute, string page, string script)
    {
        // With isRoute true the value goes under route; with false it goes under uri, with its
        // quote escaped as in the token script.
        Assert.Equal((PostMessageEnum.OpenPage, script), PostMessageHelper.GetOpenPagePostMessage(page, isRoute));
    }

    [Fact]
    public void ActionScriptNamesTheAction()
    {
        // The action script has its own spacing and ends with a semicolon, unlike the openPage and
        // login scripts.
        Assert.Equal((PostMessageEnum.Action, "window.postMessage({ action: 'logout' });"), PostMessageHelper.GetActionPostMessage(PostMessageTypeEnum.logout));
    }

    #endregion

    #region Nav bar and URL mappings (SystemResources, SolmeDexStaticData)

    [Theory]
    [InlineData("/home/wrapper/dashboard", NavBarItemTypeEnum.Home)]
    [InlineData("/home/wrapper/sports/football", NavBarItemTypeEnum.Sport)]
    [InlineData("/home/inplay", NavBarItemTypeEnum.Live)]
    [InlineData("/home/history", NavBarItemTypeEnum.MyBets)]
    [InlineData("/home/historydetail/9", NavBarItemTypeEnum.MyBets)]
    [InlineData("/home/promotions", NavBarItemTypeEnum.Promos)]
    [InlineData("/home/event/3", null)]
    [InlineData(null, null)]
    public void PageRouteSelectsItsTab(string route, NavBarItemTypeEnum? tab)
    {
        // Dashboard maps to Home, sports paths to Sport, inplay to Live, history and historydetail
        // to MyBets, and promotions to Promos; an event page and null select no tab.
        Assert.Equal(tab, SystemResources.GetNavBarItemFromUrl(route));
    }

    [Theory]
    [InlineData(NavBarItemTypeEnum.Home, "", "OPEN_HOME")]
    [InlineData(NavBarItemTypeEnum.Sport, "", "OPEN_SPORTS")]
    [InlineData(NavBarItemTypeEnum.Live, "", "OPEN_LIVE")]
    [InlineData(NavBarItemTypeEnum.MyBets, "", "OPEN_MYBETS")]
    [InlineData(NavBarItemTypeEnum.Promos, "", "OPEN_PROMOS")]
    [InlineData(NavBarItemTypeEnum.Menu, "", "")]
    [InlineData(NavBarItemTypeEnum.Live, "/home/event/3", "/home/event/3")]
    public void TabOpensItsSportPageUnlessATargetIsGiven(NavBarItemTypeEnum tab, string navigateTo, string page)
    {
        // With an empty target, each tab gives its own OPEN_ route and Menu gives an empty string;
        // a non-empty target is returned unchanged, whatever the tab.
        Assert.Equal(page, SystemResources.GetSportPageName(tab, navigateTo));
    }

    [Theory]
    [InlineData(EnvironmentType.Production, UrlType.Login, "https://login.turf-operator.example/new/sport?typeCompte=2010&", "&app=true&biometric=true&redirectionUrl=https://parisportif.turf-operator.example")]
    [InlineData(EnvironmentType.Development, UrlType.Login, "https://test.login.turf-operator.example/new/sport?typeCompte=2010&", "&redirectionUrl=https://sports-page.sport-test.turf-operator.example")]
    [InlineData(EnvironmentType.Production, UrlType.Registration, "https://inscription.turf-operator.example/?typeCompte=2010&", "&codePromo=SPORT&redirectionUrl=https://parisportif.turf-operator.example")]
    [InlineData(EnvironmentType.Development, UrlType.Deposit, "https://test.compte.turf-operator.example/approvisionnement?typeCompte=2010&", "")]
    [InlineData(EnvironmentType.Production, UrlType.MarketingCloudContactKey, "https://connect.awl.turf-operator.example/account/client/78/", "")]
    public void LinkIsBuiltOnTheCurrentEnvironmentsHost(EnvironmentType environment, UrlType link, string start, string end)
    {
        // MainEnvironment is a shared static, so it is switched here and the previous value is
        // restored in finally, even if an assert fails.
        var previous = SystemResources.Resources.MainEnvironment;
        SystemResources.Resources.MainEnvironment = environment;
        try
        {
            var url = SolmeDexStaticData.GetUrl(link);
            // Only the start and end are compared, because other query parameters lie between
            // them; production login ends with app and biometric flags that the development
            // address lacks.
            Assert.StartsWith(start, url);
            Assert.EndsWith(end, url);
        }
        finally { SystemResources.Resources.MainEnvironment = previous; }
    }

    #endregion

    #region Android: push body, file-chooser answers, Adjust events

    [Theory]
    [InlineData("body=B;alert=A", "A")]
    [InlineData("body=B;message=M", "B")]
    [InlineData("body=;message=M;subtitle=S", "M")]
    [InlineData("subtitle=S;text=T", "S")]
    [InlineData("text=T", "T")]
    [InlineData("title=only", null)]
    public void PushNotificationBodyIsChosenFromTheDataKeys(string data, string body)
    {
        // A fresh guid under "id" picks this message out of the plugin's received list, which also
        // holds entries from other tests.
        var id = Guid.NewGuid().ToString();
        // Turns "k=v;k2=v2" into the message data; a value can be empty, as in "body=".
        var entries = data.Split(';').Select(e => e.Split('=')).ToDictionary(e => e[0], e => e[1]);
        entries["id"] = id;

        new CustomFirebaseMessagingService().OnMessageReceived(new RemoteMessage(entries));

        // Single also proves that one received message produced exactly one notification.
        Assert.Equal(body, CrossFirebaseCloudMessaging.Current.ReceivedNotifications.Single(n => n.Data["id"] == id).Body);
    }

    /// <summary>
    /// Keeps every value the activity passes back, so the test can check both how many answers
    /// arrived and what they were.
    /// </summary>
    sealed class RecordingCallback : Java.Lang.Object, IValueCallback
    {
        public List<Java.Lang.Object> Values { get; } = new();
        public void OnReceiveValue(Java.Lang.Object value) => Values.Add(value);
    }

    static Android.Net.Uri FileUri(string path) => Android.Net.Uri.FromFile(new Java.IO.File(path));

    [Theory]
    [InlineData(1, Result.Ok, true)]
    [InlineData(1, (Result)0, false)]
    [InlineData(10023, Result.Ok, true)]
    public void ChosenFileAnswersTheSingleValueCallbackOnce(int requestCode, Result result, bool answered)
    {
        var callback = new RecordingCallback();
        var picked = new Intent(Intent.ActionGetContent) { Data = FileUri("/sdcard/id.jpg") };
        // With only the single-value callback set, that callback receives the answer.
        MainActivity.mUploadCallbackAboveL = null;
        MainActivity.mUploadMessage = callback;
        var activity = new MainActivity();

        // The result is delivered twice to show that the second delivery answers nothing more.
        activity.PerformActivityResult(requestCode, result, picked);
        activity.PerformActivityResult(requestCode, result, picked);

        // Request codes 1 and 10023 with Ok answer with the picked file's uri, and any other
        // result answers null; in every case exactly one value arrives.
        Assert.Equal(new Java.Lang.Object[] { answered ? picked.Data : null }, callback.Values);
        // The field is cleared after the first answer, which is why the second delivery has
        // nothing to answer.
        Assert.Null(MainActivity.mUploadMessage);
    }

    [Theory]
    [InlineData(Result.Ok, true)]
    [InlineData((Result)0, false)]
    public void PhotoAnswersTheArrayCallbackWithTheCameraImageFirst(Result result, bool answered)
    {
        var array = new RecordingCallback();
        var single = new RecordingCallback();
        MainActivity.mUploadCallbackAboveL = array;
        MainActivity.mUploadMessage = single;
        // The camera file's uri, which the photo answer must carry instead of the file in the
        // intent.
        MainActivity.imageUri = FileUri("/sdcard/camera.jpg");

        // The intent carries a different file, so a match with imageUri shows that the answer
        // comes from the camera field.
        new MainActivity().PerformActivityResult(MainActivity.PHOTO_REQUEST, result, new Intent(Intent.ActionGetContent) { Data = FileUri("/sdcard/other.jpg") });

        var answer = Assert.Single(array.Values);
        // JniJournal.ValueOf turns the Java array handle back into objects; a cancelled result
        // answers with null instead of an array.
        Assert.Equal(answered ? new object[] { MainActivity.imageUri } : null, answer == null ? null : (object[])JniJournal.ValueOf(answer.Handle));
        Assert.Empty(single.Values);
        // The activity clears the array callback itself; the single-value one is cleared here so
        // it does not reach later tests.
        Assert.Null(MainActivity.mUploadCallbackAboveL);
        MainActivity.mUploadMessage = null;
    }

    /// <summary>
    /// Finds the one Adjust trackEvent call whose event received a callback parameter with this
    /// unique value, so events tracked by other tests are ignored.
    /// </summary>
    static AdjustEvent TrackedEventWith(string parameterValue) => JniJournal.CallsTo("com/adjust/sdk/Adjust")
        .Where(c => c.Member == "trackEvent").Select(c => c.Args[0]).OfType<AdjustEvent>()
        .Single(e => JniJournal.CallsOn(e).Any(c => c.Member == "addCallbackParameter" && c.Args.Contains(parameterValue)));

    /// <summary>
    /// Arguments of the single call with this member on the event; "&lt;init&gt;" is its
    /// constructor.
    /// </summary>
    static object[] ArgsOf(AdjustEvent adjustEvent, string member) => JniJournal.CallsOn(adjustEvent).Single(c => c.Member == member).Args;

    [Fact]
    public void PlacedBetIsTrackedUnderTheBetTokenWithRevenueAndOrderId()
    {
        var betId = Guid.NewGuid().ToString();

        new AdjustService().SetPlaceBet(12.5, "EUR", betId, "Tennis");

        var tracked = TrackedEventWith(betId);
        // The event is created with the bet event token from the config.
        Assert.Equal(new object[] { ConfigHelper.Static.Config.Adjust.BetEventToken }, ArgsOf(tracked, "<init>"));
        // Revenue is the amount and currency as passed: 12.5 and "EUR".
        Assert.Equal(new object[] { 12.5, "EUR" }, ArgsOf(tracked, "setRevenue"));
        Assert.Equal(new object[] { betId }, ArgsOf(tracked, "setOrderId"));
        // The sport name is added as the sportType callback parameter.
        Assert.Contains(JniJournal.CallsOn(tracked), c => c.Member == "addCallbackParameter" && c.Args.SequenceEqual(new object[] { "sportType", "Tennis" }));
    }

    [Theory]
    [InlineData("signup")]
    [InlineData("deposit")]
    public void WebSignUpAndDepositAreTrackedUnderTheirOwnTokens(string command)
    {
        var userId = Guid.NewGuid().ToString();
        var adjust = ConfigHelper.Static.Config.Adjust;

        // Signup and deposit go through different AdjustService methods with the same arguments.
        if (command == "signup")
            new AdjustService().SetRegistrationFinished(command, userId, "10", "SPORT");
        else
            new AdjustService().SetFirstDepositFinished(command, userId, "10", "SPORT");

        var tracked = TrackedEventWith(userId);
        // Each command's event is created with its own token from the config.
        Assert.Equal(new object[] { command == "signup" ? adjust.SignupEventToken : adjust.FirstDepositEventToken }, ArgsOf(tracked, "<init>"));
        // The four arguments become callback parameters in this order: command, userId, montant
        // and codePromo.
        Assert.Equal(new[] { $"command={command}", $"userId={userId}", "montant=10", "codePromo=SPORT" },
            JniJournal.CallsOn(tracked).Where(c => c.Member == "addCallbackParameter").Select(c => $"{c.Args[0]}={c.Args[1]}"));
    }

    #endregion
}
