/*
 * Launches the app as a MAUI activity and wires start-up services. OnCreate sets the static
 * Instance, hooks global exception logging, starts Firebase Remote Config, starts Adjust when
 * Settings allow tracking, runs MCInitializer and opens two Sentry load transactions before
 * creating the window. The static upload callbacks are answered in OnActivityResult with the URI
 * the picker or camera returned. The settings subscription links Settings changes to InitAdjust
 * until OnDestroy removes it.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Extensions;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Webkit;
using Com.Adjust.Sdk;
using Firebase;
using Firebase.RemoteConfig;
using Java.Util;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Sentry;
using Sportsbook.Native.MarketingCloud;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Helpers;

namespace Sportsbook.Native;

/// <summary>
/// SingleTop reuses a top-of-stack instance, and the listed configuration changes are handled in
/// place instead of recreating the activity.
/// </summary>
[Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.KeyboardHidden, HardwareAccelerated = true, Exported = true, LaunchMode = global::Android.Content.PM.LaunchMode.SingleTop)]
public class MainActivity : MauiAppCompatActivity, IOnDeviceIdsRead
{
    public static MainActivity Instance;
    public static int FILECHOOSER_RESULTCODE = 1;
    public static int PHOTO_REQUEST = 10023;

    /// <summary>
    /// Set once InitAdjust begins set-up, so later tracking changes do not start Adjust again on
    /// this instance.
    /// </summary>
    private bool adjustInited;
    private ITransactionTracer loadTransaction;
    /// <summary>
    /// Kept so OnDestroy can remove the same delegate from the static event.
    /// </summary>
    private Action<string> trackingChanged;

    /// <summary>
    /// Answered with an array holding imageUri on a PHOTO_REQUEST result, then cleared.
    /// </summary>
    public static IValueCallback mUploadCallbackAboveL;
    public static Android.Net.Uri imageUri;

    public static IValueCallback mUploadMessage;

    public static event EventHandler OnInstanceChanged;

    protected override void OnCreate(Bundle savedInstanceState)
    {
        Instance = this;
        // Raised on every OnCreate, so listeners see each new activity instance.
        OnInstanceChanged?.Invoke(this, null);

        try
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;
            // Any Settings change arrives here, but only IsTrackingAllowed reruns InitAdjust,
            // which itself checks the flag and adjustInited.
            Settings.OnSettingsChanged += trackingChanged = (property) =>
            {
                if (property == nameof(Settings.IsTrackingAllowed))
                {
                    InitAdjust();
                }
            };
            
            InitFirebaseRemoteConfig();
            InitAdjust();
            MCInitializer.Init(this);
            // IsFirstLoad picks the operation name, giving cold-boot for a first load and hot-boot
            // otherwise.
            string operationName = "app-startup-hot-boot";
            if (Settings.IsFirstLoad)
            {
                operationName = "app-startup-cold-boot";
            }
            SystemResources.LoadHomePageTimeTransaction = SentrySdk.StartTransaction("app_load-with-webview", operationName);
            loadTransaction = SentrySdk.StartTransaction("app_load_native", operationName);
            SentrySdk.ConfigureScope(scope =>
            {
                scope.Transaction = SystemResources.LoadHomePageTimeTransaction;
            });
            
            // This second call replaces the scope transaction set just above, so loadTransaction
            // is the one left on the scope.
            SentrySdk.ConfigureScope(scope =>
            {
                scope.Transaction = loadTransaction;
            });
            
            SystemResources.LoadHomePageTimeTransaction.SetTag(SystemResources.SentryDeviceTypeTag, DevicePlatform.Android.ToString());
            loadTransaction.SetTag(SystemResources.SentryDeviceTypeTag, DevicePlatform.Android.ToString());
        }
        catch (Exception exception)
        {
            // Any failure is logged and start-up continues with whatever was set up before it.
            SystemResources.LogError(exception);
        }

        // Outside the try, so a failed set-up above still creates the window.
        base.OnCreate(savedInstanceState);
    }

    protected override void OnDestroy()
    {
        // The settings event is static: a destroyed activity leaves it, so only the live one
        // starts Adjust.
        Settings.OnSettingsChanged -= trackingChanged;
        base.OnDestroy();
    }
    static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs args)
    {
        // The original exception becomes the inner exception; args?. keeps a null argument from
        // throwing here.
        Exception exception = new Exception("CurrentDomainOnUnhandledException (Android)", args?.ExceptionObject as Exception);
        SystemResources.LogError(exception);
    }

    static void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs args)
    {
        Exception exception = new Exception("TaskSchedulerOnUnobservedTaskException (Android)", args?.Exception);
        SystemResources.LogError(exception);
    }
     

    public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
    {
        // Lets MAUI permission requests complete with the user's answer.
        Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

        base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
    }

    private void InitAdjust()
    {
        try
        {
            if (Settings.IsTrackingAllowed && !adjustInited)
            {
                // Set before the SDK calls, so an exception below leaves it true and set-up is not
                // retried on this instance.
                adjustInited = true;

                string appToken = ConfigHelper.Static.Config.Adjust.AppToken;
                string environment = AdjustConfig.EnvironmentProduction;
                AdjustConfig config = new AdjustConfig(this, appToken, environment);
                config.SetAppSecret(
                    ConfigHelper.Static.Config.Adjust.AppSecret1,
                    ConfigHelper.Static.Config.Adjust.AppSecret2,
                    ConfigHelper.Static.Config.Adjust.AppSecret3,
                    ConfigHelper.Static.Config.Adjust.AppSecret4,
                    ConfigHelper.Static.Config.Adjust.AppSecret5);

                Com.Adjust.Sdk.Adjust.OnCreate(config);

                // Stores whatever Adid holds right after OnCreate.
                SystemResources.Resources.AdjustIDFA = Com.Adjust.Sdk.Adjust.Adid;

                // This activity is the IOnDeviceIdsRead callback, so the ID arrives in
                // OnGoogleAdIdRead.
                Com.Adjust.Sdk.Adjust.GetGoogleAdId(this, this);
                // Runs only inside the first successful guard, so the callbacks are registered
                // once per instance.
                RegisterActivityLifecycleCallbacks(new Platforms.Android.ActivityLifecycleCallbacks());
            }
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }

    public void OnGoogleAdIdRead(string googleAdId)
    {
        SystemResources.Resources.AdjustAAID = googleAdId;
    }

    private void InitFirebaseRemoteConfig()
    {
        try
        {
            FirebaseApp.InitializeApp(Instance);
            FirebaseRemoteConfig firebaseRemoteConfig = FirebaseRemoteConfig.Instance;
            FirebaseRemoteConfigSettings.Builder remoteConfigSettingsBuilder = new FirebaseRemoteConfigSettings.Builder();
            remoteConfigSettingsBuilder.SetFetchTimeoutInSeconds(0);
            // A zero minimum interval lets each fetch reach the server instead of reusing cached
            // values.
            remoteConfigSettingsBuilder.SetMinimumFetchIntervalInSeconds(0);
            firebaseRemoteConfig.SetConfigSettingsAsync(remoteConfigSettingsBuilder.Build());
            Platforms.Android.FirebaseRemoteConfigListener firebaseRemoteConfigListener = new Platforms.Android.FirebaseRemoteConfigListener(new TaskCompletionSource<Java.Lang.Object>());
            // The activity-scoped listener is tied to this activity's lifecycle.
            firebaseRemoteConfig.FetchAndActivate().AddOnCompleteListener(this, firebaseRemoteConfigListener);
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }

    protected override void OnActivityResult(int requestCode, Result resultCode, Intent intent)
    {
        // Answers the file chooser with the intent's data, or null on cancel.
        if (requestCode == FILECHOOSER_RESULTCODE)
        {
            if (null == mUploadMessage)
                return;
            // A cancel or a missing intent still answers with null, and the callback is cleared so
            // each request is answered once.
            Android.Net.Uri result = intent == null || resultCode != Result.Ok ? null : intent.Data;
            mUploadMessage.OnReceiveValue(result);
            mUploadMessage = null;

        }
        else if (requestCode == PHOTO_REQUEST)
        {
            // Same rule as above: null unless the result is Ok and an intent came back.
            Android.Net.Uri result = intent == null || resultCode != Result.Ok ? null : intent.Data;
            // The array callback takes precedence; the single-value callback is used only when it
            // is absent.
            if (null != mUploadCallbackAboveL)
            {
                onActivityResultAboveL(requestCode, resultCode, intent);
            }
            else if (null != mUploadMessage)
            {
                mUploadMessage.OnReceiveValue(result);
                mUploadMessage = null;
            }
        }
    }

    void onActivityResultAboveL(int requestCode, Result resultCode, Intent data)
    {
        if (requestCode != PHOTO_REQUEST
                || null == mUploadCallbackAboveL)
        {
            return;
        }
        Android.Net.Uri[] results = null;
        // On Ok the answer is imageUri, not the intent's data; any other result answers null.
        if (resultCode == Result.Ok)
        {
            results = new Android.Net.Uri[]{imageUri};
        }

        mUploadCallbackAboveL.OnReceiveValue(results);
        // Cleared so each request is answered once.
        mUploadCallbackAboveL = null;

    }
}
