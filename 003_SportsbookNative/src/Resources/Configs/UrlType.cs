/*
 * Lists the specific destinations the app can open: account actions such as deposit and
 * withdrawal, legal and help pages, promotions and geo-blocking.
 */
namespace Sportsbook.Native.Resources.Configs;

public enum UrlType
{
    Login,
    Logout,
    Registration,
    Deposit,
    Withdraw,
    ChangePassword,
    PersonalInfo,
    Balance,
    Adjust,
    LegalInformation,
    ResponsibleGaming,
    ContactUs,
    PrivacyPolicy,
    NotificationSettings,
    TransactionHistory,
    FAQ,
    GamblingInvolves,
    Promo,
    GeoBlocking,
    PlayerMessage,
    MarketingCloudContactKey,
    PokerDeposit
}
