using Android.App;
using Com.Salesforce.Marketingcloud;
using Com.Salesforce.Marketingcloud.Sfmcsdk;
using Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Push;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Helpers;

namespace Sportsbook.Native.MarketingCloud;

/// <summary>
/// Starts the Marketing Cloud SDK with the config's Salesforce entry for the current environment,
/// and hands the SDK the player's contact key whenever sign-in loads one. MainActivity calls Init
/// on every OnCreate; the SDK is configured once per process, so later calls do nothing.
/// </summary>
public static class MCInitializer
{
    private static bool initialized;

    #region Methods
    public static void Init(Activity activity)
    {
        try
        {
            var salesforce = ConfigHelper.Static.Config.Salesforce?.Current;
            if (initialized || salesforce == null)
                return;

            initialized = true;

            // Location covers the proximity (beacon) messages; geofences have their own flag.
            var pushConfig = new MarketingCloudConfig.Builder()
                .SetApplicationId(salesforce.AppId)
                .SetAccessToken(salesforce.AccessToken)
                .SetMarketingCloudServerUrl(salesforce.ServerUrl)
                .SetMid(salesforce.MID)
                .SetSenderId(salesforce.SenderId)
                .SetAnalyticsEnabled(salesforce.PushAnalytics)
                .SetInboxEnabled(salesforce.Inbox)
                .SetGeofencingEnabled(salesforce.GeofencingEnabled)
                .SetDelayRegistrationUntilContactKeyIsSet(salesforce.DelayRegistrationUntilContactKeyIsSet)
                .SetPiAnalyticsEnabled(salesforce.PiAnalyticsEnabled)
                .SetProximityEnabled(salesforce.Location)
                .Build(activity);

            SFMCSdk.Configure(activity, new SFMCSdkModuleConfig.Builder()
                .SetPushModuleConfig(pushConfig)
                .Build());

            // The contact key arrives after sign-in (SolmeDexServiceHelper.LoadMarketCloudContactKey);
            // one loaded before this call is handed over at once.
            SystemResources.Resources.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(SystemResources.Resources.MarketingCloudeData))
                    SetContactKey();
            };
            SetContactKey();
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }

    private static void SetContactKey()
    {
        try
        {
            string contactKey = SystemResources.Resources.MarketingCloudeData?.ContactKey;
            if (string.IsNullOrEmpty(contactKey))
                return;

            SFMCSdk.RequestSdk(new ContactKeySetter(contactKey));
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }
    #endregion

    /// <summary>
    /// The SDK hands itself over once initialised, then its push module once ready; the contact
    /// key is set through the module's registration manager.
    /// </summary>
    private class ContactKeySetter : Java.Lang.Object, ISFMCSdkReadyListener, IPushModuleReadyListener
    {
        private readonly string contactKey;

        public ContactKeySetter(string contactKey)
        {
            this.contactKey = contactKey;
        }

        public void Ready(SFMCSdk sdk)
        {
            try
            {
                sdk.Mp(this);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        public void Ready(PushModuleInterface module)
        {
            try
            {
                module.RegistrationManager.Edit().SetContactKey(contactKey).Commit();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
