/*
 * Holds the app's branding, login, theme, menu and third-party service settings. Several values
 * are stored as strings and turned into MAUI types each time their computed property is read:
 * colours through Color.FromArgb, margins through GetMargin, layout options through
 * GetLayoutOptions, and theme dictionaries by creating an instance of a named type. SentryConfig,
 * DomainConfig and SalesforceConfig each expose a Current property. It picks the production or
 * non-production entry from SystemResources.Resources.MainEnvironment on every read, and
 * SalesforceConfig also checks the device platform.
 */
using Microsoft.Maui.Controls.Xaml;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Controls;
using Sportsbook.Native.Resources.CustomObjects;
using System.Collections.ObjectModel;

namespace Sportsbook.Native.Resources.Configs;
public class BaseConfig
{
    //login
    public ImageSource? SportLogo { get; set; }
    public bool HasForbiden18y { get; set; }
    public string? Forbiden18yUrl { get; set; }
    public string? SportLogoColorLightSource { get; set; }
    /// <summary>
    /// Only the source string is stored. Color.FromArgb parses it again on every read, and the dark
    /// colour below works the same way.
    /// </summary>
    public Color? SportLogoColorLight => Color.FromArgb(SportLogoColorLightSource);
    public string? SportLogoColorDarkSource { get; set; }
    public Color? SportLogoColorDark => Color.FromArgb(SportLogoColorDarkSource);
    public double SportLogoHeight { get; set; }
    public double SportLogoWidth { get; set; }
    public string? SportLogoMarginSource { get; set; }
    /// <summary>
    /// GetMargin runs on every read, so a malformed source throws when a view reads the margin, not
    /// when the config is loaded.
    /// </summary>
    public Thickness SportLogoMargin => GetMargin(SportLogoMarginSource);
    public string? SportLogoHorizontalOptionsSource { get; set; }
    /// <summary>
    /// Unknown or null sources fall back to Start inside GetLayoutOptions rather than throwing.
    /// </summary>
    public LayoutOptions SportLogoHorizontalOptions => GetLayoutOptions(SportLogoHorizontalOptionsSource);
    public bool GamblingInvolvesPanelVisible { get; set; }

    //general
    public string? LightThemeSource { get; set; }
    /// <summary>
    /// Each read goes through GetInstance and builds a new dictionary, so two reads return two
    /// distinct instances.
    /// </summary>
    public ResourceDictionary? LightTheme => GetInstance(LightThemeSource);
    public string? DarkThemeSource { get; set; }

    public ResourceDictionary? DarkTheme => GetInstance(DarkThemeSource);

    public ObservableCollection<NavBarItem>? NavBarItems { get; set; }
    public ObservableCollection<LanguageConfig>? SupportedLanguages { get; set; }
    public SentryConfig? Sentry { get; set; }
    public DomainConfig? Domain { get; set; }
    public Adjust? Adjust { get; set; }
    public FirebaseRemoteConfig? FirebaseRemoteConfig { get; set; }
    public bool HasProfileVerification { get; set; }
    public bool HasProfileMyBonuses { get; set; }
    public bool HasProfileResponsibleGaming { get; set; }
    public bool HasProfileTelephoneCode { get; set; }
    public bool HasProfileHighSecurity { get; set; }
    public bool HasProfileInfoGroup { get; set; }
    public string? RegistrationTitle { get; set; }
    public string? ProfileUrl { get; set; }
    public ObservableCollection<CurrencyConfig>? Currencies { get; set; }

    public bool HasMenuSearch { get; set; }
    public MenuItem? MenuStatistics { get; set; }
    public MenuItem? MenuDrafts { get; set; }
    public MenuItem? MenuLivescore { get; set; }
    public MenuItem? MenuFavorites { get; set; }
    public bool HasMenuRenvavexBanners { get; set; }
    public MenuItem? MenuPromo { get; set; }
    public MenuItem? MenuFaq { get; set; }
    public MenuItem? MenuTutorials { get; set; }
    public MenuItem? MenuAboutUs { get; set; }
    public MenuItem? MenuContactUs { get; set; }
    public MenuItem? MenuRules { get; set; }
    public MenuItem? MenuLiveSupport { get; set; }
    public bool HasMenuLanguages { get; set; }
    public bool HasMenuTheme { get; set; }
    public bool HasMenuFaceId { get; set; }
    public bool HasMenuOthers { get; set; }
    public MenuItem? MenuPrivacyPolicy { get; set; }
    public MenuItem? MenuTermsOfUse { get; set; }
    public bool HasMenuRenvavexFooter { get; set; }

    public SalesforceConfig? Salesforce { get; set; }

    public BiometricsConfig? Biometrics { get; set; }

    /// <summary>
    /// Type.GetType returns null for a name it cannot resolve, and Activator.CreateInstance then
    /// throws ArgumentNullException. A name without an assembly qualifier is looked up only in the
    /// calling assembly and the core library. A type that is not a ResourceDictionary throws
    /// InvalidCastException at the cast.
    /// </summary>
    private ResourceDictionary GetInstance(string name)
    {
        Type requiredType = Type.GetType(name);
        return (ResourceDictionary)Activator.CreateInstance(requiredType);
    }

    private LayoutOptions GetLayoutOptions(string option)
    {
        // Matching is exact and case-sensitive. For example, "center" does not match "Center" and
        // yields Start, as does null.
        switch (option)
        {
            case "Center":
                return LayoutOptions.Center;
            case "CenterAndExpand":
                return LayoutOptions.CenterAndExpand;
            case "End":
                return LayoutOptions.End;
            case "EndAndExpand":
                return LayoutOptions.EndAndExpand;
            case "Fill":
                return LayoutOptions.Fill;
            case "FillAndExpand":
                return LayoutOptions.FillAndExpand;
            case "Start":
                return LayoutOptions.Start;
            case "StartAndExpand":
                return LayoutOptions.StartAndExpand;
            default:
                return LayoutOptions.Start;
        }
    }

    private Thickness GetMargin(string margin)
    {
        // A string with fewer than four parts throws IndexOutOfRangeException. Values are read
        // with the invariant culture, so "1.5" means one and a half on every device.
        var bits = margin.Split(",");
        var invariant = System.Globalization.CultureInfo.InvariantCulture;

        // The parts map in order to left, top, right and bottom. For example, "10,20,10,0" gives
        // left 10, top 20, right 10 and bottom 0. Any parts after the fourth are ignored, and
        // whitespace around a number is accepted by double.Parse.
        return new Thickness(double.Parse(bits[0], invariant), double.Parse(bits[1], invariant), double.Parse(bits[2], invariant), double.Parse(bits[3], invariant));
    }
}

public class LanguageConfig
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public string? Alpha3Code { get; set; }
    public string? Alpha2Code { get; set; }
}

public class MenuItem
{
    public ImageSource? Icon { get; set; }
    public string? Url { get; set; }
    public string? Page { get; set; }
}

public class SentryConfig
{
    public SentryObj? Dev_Sentry { get; set; }

    public SentryObj? Prod_Sentry { get; set; }

    /// <summary>
    /// Production reads Prod_Sentry and every other environment reads Dev_Sentry. The result can be
    /// null if the chosen entry was never set.
    /// </summary>
    public SentryObj? Current
    {
        get
        {
            if (SystemResources.Resources.MainEnvironment == EnvironmentType.Production)
                return Prod_Sentry;
            else
                return Dev_Sentry;
        }
    }
    public PlatformData? Android { get; set; }
    public PlatformData? iOS { get; set; }

}

public class DomainConfig
{
    public string? Dev_Doamin { get; set; }

    public string? Prod_Doamin { get; set; }
    /// <summary>
    /// Chosen the same way as SentryConfig.Current: production uses Prod_Doamin, and any other
    /// environment uses Dev_Doamin.
    /// </summary>
    public string? Current
    {
        get
        {
            if (SystemResources.Resources.MainEnvironment == EnvironmentType.Production)
                return Prod_Doamin;
            else
                return Dev_Doamin;
        }
    }
}

public class Adjust
{
    public string? AppToken { get; set; }
    public int AppSecret1 { get; set; }
    public int AppSecret2 { get; set; }
    public int AppSecret3 { get; set; }
    public int AppSecret4 { get; set; }
    public int AppSecret5 { get; set; }
    public string? BetEventToken { get; set; }
    public string? SignupEventToken { get; set; }
    public string? FirstDepositEventToken { get; set; }
}
public class PlatformData
{
    public bool IsEnabled { get; set; }
    public string? Dsn { get; set; }
}
public class SentryObj
{

    public float? SampleRate { get; set; }
    public double? TracesSampleRate { get; set; }
    public string? Environment { get; set; }
    public bool Debug { get; set; }
}

public class CurrencyConfig
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public string? Symbol { get; set; }

    public string? Abbreviation { get; set; }

    public List<CurrencyPosition> PositionsByLang { get; set; }
}

public class CurrencyPosition
{
    public int LanguageId { get; set; }

    public CurrencyPositionEnum Position { get; set; }
}

public class SalesforceConfig
{
    public SalesforceObj? iOS_Stage_Salesforce { get; set; }

    public SalesforceObj? iOS_Prod_Salesforce { get; set; }

    public SalesforceObj? Android_Stage_Salesforce { get; set; }

    public SalesforceObj? Android_Prod_Salesforce { get; set; }

    /// <summary>
    /// The entry is chosen from two inputs. Production on Android, for example, returns
    /// Android_Prod_Salesforce, and a non-production iOS device returns iOS_Stage_Salesforce.
    /// </summary>
    public SalesforceObj? Current
    {
        get
        {
            if (SystemResources.Resources.MainEnvironment == EnvironmentType.Production)
            {
                if (DeviceInfo.Platform == DevicePlatform.Android)
                    return Android_Prod_Salesforce;
                else if (DeviceInfo.Platform == DevicePlatform.iOS)
                    return iOS_Prod_Salesforce;
            }
            else
            {
                if (DeviceInfo.Platform == DevicePlatform.Android)
                    return Android_Stage_Salesforce;
                else if (DeviceInfo.Platform == DevicePlatform.iOS)
                    return iOS_Stage_Salesforce;
            }

            // Reached on any platform other than Android or iOS, in either environment. The other
            // branches can also return null if their chosen entry is unset.
            return null;
        }
    }
}

public class SalesforceObj
{
    public string? AppId { get; set; }
    public string? AccessToken { get; set; }
    public string? ServerUrl { get; set; }
    public string? MID { get; set; }
    public string? SenderId { get; set; }
    public bool PushAnalytics { get; set; }
    public bool Inbox { get; set; }
    public bool GeofencingEnabled { get; set; }
    public bool DelayRegistrationUntilContactKeyIsSet { get; set; }
    public bool PiAnalyticsEnabled { get; set; }
    public bool Location { get; set; }
}

public class FirebaseRemoteConfig
{
    public string? AppForceUpdateKey { get; set; }
}

public class BiometricsConfig
{
    public bool Enabled { get; set; }
}
