namespace Sportsbook.Native.Resources.CustomObjects
{
    /// <summary>
    /// The sportsbook API's answer to isPlayerAuthenticated (UrlType.Balance).
    /// </summary>
    public class SolmeDexUserInfoObject
    {
        public long Id { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// In minor units (cents).
        /// </summary>
        public long Balance { get; set; }
        /// <summary>
        /// Matched against CurrencyConfig.Id in the config.
        /// </summary>
        public int Currency { get; set; }
    }

    /// <summary>
    /// The geo-blocking service's answer (UrlType.GeoBlocking).
    /// </summary>
    public class RenvavexGeoBlockingInfoObject
    {
        public bool authorized { get; set; }
    }

    /// <summary>
    /// The account API's answer to UrlType.MarketingCloudContactKey, loaded after sign-in.
    /// </summary>
    public class MarketingCloudeContactKeyObject
    {
        /// <summary>
        /// The player's Marketing Cloud contact key.
        /// </summary>
        public string ContactKey { get; set; }
    }

    /// <summary>
    /// The sportsbook API's answer to UrlType.PlayerMessage.
    /// </summary>
    public class PlayerMessageObject
    {
        public string Message { get; set; }
    }

    /// <summary>
    /// The remote config's update entry (FirebaseRemoteConfig.AppForceUpdateKey), read by
    /// SystemResources.CheckAppUpdate.
    /// </summary>
    public class AppUpdateObject
    {
        /// <summary>
        /// The newest version in the store, such as "1.4.0".
        /// </summary>
        public string AppVersion { get; set; }
        public string AppStoreUrl { get; set; }
    }

    /// <summary>
    /// Navigation parameter handed through SystemResources.PageParam to web view pages.
    /// </summary>
    public class BasePageParamObject
    {
        public string Title { get; set; }
        public string Url { get; set; }
    }
}
