/*
 * Builds the web addresses for account, login, registration, sports API, legal and help pages.
 * GetUrl picks a base through GetBaseUrl, which chooses production or development constants from
 * SystemResources.Resources.MainEnvironment, and for login also checks the biometrics flag in
 * ConfigHelper's config. It then appends a path and query. Most account queries reuse
 * AdditionalParameters, whose clientApi comes from GetClientApiId per device platform. Statistics
 * and livescore addresses end with Settings.CurrentLanguage.
 */
using Microsoft.Maui.Devices;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.Helpers;
using Environment = System.Environment;

namespace Sportsbook.Native.Resources.Configs;

public static class SolmeDexStaticData
{
	public const string BaseWebSiteUrl = "https://www.turf-operator.example/";
	public const string BaseEntrepriseUrl = "https://entreprise.turf-operator.example/";
	public const string BaseCommunauteUrl = "https://www.turf-operator.example/turf/faq/";

	/// <summary>
	/// Prod and dev pairs from here on are chosen by GetBaseUrl according to the main environment.
	/// </summary>
	public const string BaseCompteProdUrl = "https://compte.turf-operator.example/";
	public const string BaseCompteDevUrl = "https://test.compte.turf-operator.example/";

	public const string BaseLoginProdUrl = "https://login.turf-operator.example/sport";
	public const string BiometricsLoginProdUrl = "https://login.turf-operator.example/new/sport";
	public const string BaseLoginDevUrl = "https://test.login.turf-operator.example/sport";
	public const string BiometricsLoginDevUrl = "https://test.login.turf-operator.example/new/sport";

	/// <summary>
	/// Both constants hold the same address, and GetBaseUrl returns the prod one in both
	/// environments.
	/// </summary>
	public const string BaseGeoBlockingProdUrl = "https://connect.awl.turf-operator.example/geoblocage";
	public const string BaseGeoBlockingDevUrl = "https://connect.awl.turf-operator.example/geoblocage";

	public const string BaseInscriptionProdUrl = "https://inscription.turf-operator.example/";
	public const string BaseInscriptionDevUrl = "https://test.inscription.turf-operator.example/";

	public const string BaseSportsApiProdUrl = "https://sports.turf-operator.example/";
	public const string BaseSportsApiDevUrl = "https://sports-api.sport-test.turf-operator.example/";

	public const string GamblingInvolvesUrl = "https://www.joueurs-info-service.fr/";

	public const string RenvavexBannerIosUrl = "https://apps.apple.com/fr/app/turf-app/id000000001";
	public const string RenvavexPokerBannerIosUrl = "https://apps.apple.com/fr/app/poker-app/id000000002";
	public const string RenvavexBannerAndroidUrl = "https://play.google.com/store/apps/details?id=com.example.turf";
	public const string RenvavexPokerBannerAndroidUrl = "https://play.google.com/store/apps/details?id=com.example.poker";

	/// <summary>
	/// Private; reachable only through the language-suffixed getters at the end of the class.
	/// </summary>
	private const string RenvavexStatisticsUrl = "https://s5.sir.sportradar.com/turfoperator/";
	private const string RenvavexLivescoreUrl = "https://lsdev.sir.sportradar.com/turfoperator/";
	
	public const string RenvavexFavoritesUrl = "";

	public const string BaseSportsPageProdUrl = "https://parisportif.turf-operator.example";
	public const string BaseSportsPageDevUrl = "https://sports-page.sport-test.turf-operator.example";

	public const string BaseRenvavexApiProdUrl = "https://connect.awl.turf-operator.example";
	public const string BaseRenvavexApiDevUrl = "https://connect-pp.awl.turf-operator.example";

	public const string BaseRenvavexPokerProdUrl = "https://poker-cdn.turf-operator.example/standalone/index.html";
	public const string BaseRenvavexPokerDevUrl = "https://poker-cdn.tst.turf-operator.example/standalone/index.html";
	
	/// <summary>
	/// One string naming two cookies separated by a comma, not a single cookie name.
	/// </summary>
	public const string UserTokenCookieName = "usertoken,authtoken";

	/// <summary>
	/// Built once at type initialization, so clientApi stays fixed for the process; on Android it
	/// reads "?typeCompte=2010&amp;clientApi=79". Because it starts with "?", GetUrl appends any
	/// further parameters with "&amp;".
	/// </summary>
	public static string AdditionalParameters = $"?typeCompte=2010&clientApi={GetClientApiId()}";

	public static string GetUrl(UrlType urlType)
	{
		// The sports page base for the current environment. It serves as redirectionUrl for Login
		// and Registration and as the prefix for Promo, and it is computed even when the chosen
		// case does not use it.
		var baseUrl = GetBaseUrl(BaseUrlType.SportsPage);

		return urlType switch
		{
			UrlType.GeoBlocking => $"{GetBaseUrl(BaseUrlType.GeoBlocking)}/{DeviceInfo.Platform.ToString().ToLowerInvariant()}",
			UrlType.Login =>
				$"{GetBaseUrl(BaseUrlType.Login)}{AdditionalParameters}&app=true&biometric=true&redirectionUrl={baseUrl}",
			UrlType.Logout => $"{GetBaseUrl(BaseUrlType.SportsApi)}sportsbook/rest/oauth2/logout",
			UrlType.Registration => $"{GetBaseUrl(BaseUrlType.Inscription)}{AdditionalParameters}&codePromo=SPORT&redirectionUrl={baseUrl}",
			UrlType.Deposit => $"{GetBaseUrl(BaseUrlType.Compte)}approvisionnement{AdditionalParameters}",
			UrlType.Withdraw => $"{GetBaseUrl(BaseUrlType.Compte)}retrait{AdditionalParameters}",
			UrlType.ChangePassword => $"{GetBaseUrl(BaseUrlType.Compte)}gerer/code-conf{AdditionalParameters}",
			UrlType.PersonalInfo => $"{GetBaseUrl(BaseUrlType.Compte)}gerer/profil{AdditionalParameters}",
			UrlType.Balance => $"{GetBaseUrl(BaseUrlType.SportsApi)}sportsbook/rest/v2/players/isPlayerAuthenticated",
			UrlType.Adjust => $"{GetBaseUrl(BaseUrlType.Inscription)}?typeCompte=2010&codePromo=sport&clientApi={GetClientApiId()}{(DeviceInfo.Platform == DevicePlatform.Android ? "&AAID=" : "&IDFA=")}{(DeviceInfo.Platform == DevicePlatform.Android ? SystemResources.Resources.AdjustAAID : SystemResources.Resources.AdjustIDFA)}&adjust_id={SystemResources.Resources.AdjustIDFA}",
			UrlType.LegalInformation => $"{GetBaseUrl(BaseUrlType.WebSite)}turf/informations-legales/?mode=webview",
			UrlType.ResponsibleGaming => $"{GetBaseUrl(BaseUrlType.Entreprise)}jeu-responsable/",
			UrlType.ContactUs => $"{GetBaseUrl(BaseUrlType.WebSite)}turf/contact/?mode=webview",
			UrlType.PrivacyPolicy => $"{GetBaseUrl(BaseUrlType.WebSite)}turf/informations-legales/?mode=webview",
			UrlType.NotificationSettings => $"{GetBaseUrl(BaseUrlType.Compte)}gerer/mes-preferences{AdditionalParameters}",
			UrlType.TransactionHistory => $"{GetBaseUrl(BaseUrlType.Compte)}paris{AdditionalParameters}",
			UrlType.FAQ => GetBaseUrl(BaseUrlType.Communaute) ?? "",
			UrlType.GamblingInvolves => GamblingInvolvesUrl,
			UrlType.PlayerMessage => $"{GetBaseUrl(BaseUrlType.SportsApi)}sportsbook/rest/v2/players/current/message",
			UrlType.MarketingCloudContactKey => $"{GetBaseUrl(BaseUrlType.RenvavexApi)}/account/client/78/preference/alerting/id",
			UrlType.Promo => $"{baseUrl}/home/promotions",
			UrlType.PokerDeposit => $"{GetBaseUrl(BaseUrlType.Inscription)}?origin=sport&clientApi={GetClientApiId()}&typeCompte=2010#/widget-deposit",
			_ => string.Empty
		};
	}

	/// <summary>
	/// Returns the production constant or the development constant for the requested base. Login
	/// switches to the "/new/sport" address when biometrics are enabled in config.
	/// </summary>
	public static string GetBaseUrl(BaseUrlType baseUrlType)
	{
		if (SystemResources.Resources.MainEnvironment == EnvironmentType.Production)
		{
			return baseUrlType switch
			{
				BaseUrlType.GeoBlocking => BaseGeoBlockingProdUrl,
				BaseUrlType.Login => ConfigHelper.Static.Config.Biometrics.Enabled ? BiometricsLoginProdUrl : BaseLoginProdUrl,
				BaseUrlType.Compte => BaseCompteProdUrl,
				BaseUrlType.Inscription => BaseInscriptionProdUrl,
				BaseUrlType.SportsApi => BaseSportsApiProdUrl,
				BaseUrlType.WebSite => BaseWebSiteUrl,
				BaseUrlType.Entreprise => BaseEntrepriseUrl,
				BaseUrlType.Communaute => BaseCommunauteUrl,
				BaseUrlType.SportsPage => BaseSportsPageProdUrl,
				BaseUrlType.RenvavexApi => BaseRenvavexApiProdUrl,
				BaseUrlType.RenvavexPoker => BaseRenvavexPokerProdUrl,
				_ => string.Empty
			};
		}

		// Website, entreprise, communaute and geoblocking resolve to the same addresses as in
		// production.
		if (SystemResources.Resources.MainEnvironment == EnvironmentType.Development)
		{
			return baseUrlType switch
			{
				BaseUrlType.GeoBlocking => BaseGeoBlockingProdUrl,
				BaseUrlType.Login => ConfigHelper.Static.Config.Biometrics.Enabled ? BiometricsLoginDevUrl : BaseLoginDevUrl,
				BaseUrlType.Compte => BaseCompteDevUrl,
				BaseUrlType.Inscription => BaseInscriptionDevUrl,
				BaseUrlType.SportsApi => BaseSportsApiDevUrl,
				BaseUrlType.WebSite => BaseWebSiteUrl,
				BaseUrlType.Entreprise => BaseEntrepriseUrl,
				BaseUrlType.Communaute => BaseCommunauteUrl,
				BaseUrlType.SportsPage => BaseSportsPageDevUrl,
				BaseUrlType.RenvavexApi => BaseRenvavexApiDevUrl,
				BaseUrlType.RenvavexPoker => BaseRenvavexPokerDevUrl,
				_ => string.Empty
			};
		}

		// Any environment other than Production or Development yields an empty base, so GetUrl
		// results for it are bare paths and queries without a host.
		return string.Empty;
	}

	/// <summary>
	/// Android gives 79, iOS gives 80, and any other platform gives 0. The value feeds the
	/// clientApi query parameter.
	/// </summary>
	private static int GetClientApiId()
	{
		if (DeviceInfo.Platform == DevicePlatform.Android)
		{
			return 79;
		}
		else if (DeviceInfo.Platform == DevicePlatform.iOS)
		{
			return 80;
		}

		return 0;
	}

	public static string GetRenvavexStatisticsUrl()
	{
		// The language is appended with no separator, and the base ends with "/", so a current
		// language whose text is "fr" produces ".../turfoperator/fr".
		return RenvavexStatisticsUrl + Settings.CurrentLanguage;
	}
	
	public static string GetRenvavexLivescoreUrl()
	{
		return RenvavexLivescoreUrl + Settings.CurrentLanguage;
	}
}
