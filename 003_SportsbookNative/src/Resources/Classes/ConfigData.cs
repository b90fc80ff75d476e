/*
 * Holds the fixed endpoints and page paths for the sportsbook web content. These are the base
 * service, auth proxy and origin addresses, a configuration endpoint built from the private Server
 * value, and relative section paths that each begin with a slash.
 */
using Microsoft.Maui.Devices;


namespace Sportsbook.Native.Resources.Classes;

public static class ConfigData
{
    private static readonly string Server = "qa";

    public static string BaseUrl = "https://coreapi.betting-operator.example/WebsiteService";

    public static string AuthProxyBaseUrl = "https://authproxy.betting-operator.example";

    public static string BaseOriginUrl = "https://newsite.betting-operator.example";
    /// <summary>
    /// Computed on every read, so assigning a new BaseOriginUrl at runtime changes BaseWebUrl as
    /// well.
    /// </summary>
    public static string BaseWebUrl => BaseOriginUrl;
    public const string BaseJumioUrl = "cbs/website/api/user/eligible_campaigns";

    /// <summary>
    /// Interpolated once during static initialization. Server is declared earlier, so it already
    /// holds "qa" here, and the host becomes websiteapi.platformqa.example.
    /// </summary>
    public static string ConfigurationUrl = $"https://websiteapi.platform{Server}.example/api/v2/configurations/napp";

    public const string SBHomePageUrl = "/home/wrapper/dashboard";
    public const string SBSportsPageUrl = "/home/wrapper/sports";
    public const string SBLivePageUrl = "/home/inplay";
    public const string SBMyBetsPageUrl = "/home/history";
    public const string SBMyBetsHistoryDetailPageUrl = "/historydetail";
    public const string SBPromosPageUrl = "/home/promotions";
} 
