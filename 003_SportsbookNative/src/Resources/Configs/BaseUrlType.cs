/*
 * Lists the base addresses the app can target, such as login and sports APIs.
 */
namespace Sportsbook.Native.Resources.Configs;

public enum BaseUrlType
{
    Login,
    Compte,
    Inscription,
    SportsApi,
    WebSite,
	Entreprise,
	Communaute,
    GeoBlocking,
    SportsPage,
    RenvavexApi,
    RenvavexPoker
}
