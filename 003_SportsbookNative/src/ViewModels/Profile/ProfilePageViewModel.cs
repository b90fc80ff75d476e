/*
 * Backs the profile screen: it loads the account balance when created and on refresh, toggles
 * whether the amount is shown, signs out, and opens account pages. Each page command passes true,
 * a URL looked up by type, and a page name to SystemResources.OpenWebView. Balance loading is
 * skipped unless the user is authorized and online.
 */
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Configs;
using Sportsbook.Native.Resources.Helpers;

namespace Sportsbook.Native.ViewModels.Profile
{
    /// <summary>
    /// Profile screen. Each account command opens a web view page for a URL from
    /// SolmeDexStaticData, keyed by the page name passed alongside.
    /// </summary>
    public class ProfilePageViewModel : BaseViewModel
    {
        public ProfilePageViewModel()
        {
            Title = LanguageHelper.GetString("Profile");
            LoadBalance();
        }

        /// <summary>
        /// Being async void, this returns to the constructor or RefreshCommand at its first await
        /// and finishes later. Exceptions are logged here rather than reaching the caller.
        /// </summary>
        private async void LoadBalance()
        {
            try
            {
                // Skipped entirely when unauthorized or offline, which leaves IsBusy untouched.
                if (!SystemResources.Resources.IsAuthorized || !HasInternet)
                    return;

                IsBusy = true;
                await LoadServiceDataHelper.LoadBalance();
                IsBusy = false;
            }
            catch (Exception ex) { SystemResources.LogError(ex); }
        }

        /// <summary>
        /// Flips the ShowBalanceAmount setting and raises change notices for both CurrentBalance
        /// and ShowBalanceAmount, so bindings to either re-read their values. Pressing it twice
        /// restores the original state.
        /// </summary>
        public Command ShowAmountCommand
        {
            get
            {
                return new Command(() =>
                {
                    Settings.ShowBalanceAmount = !Settings.ShowBalanceAmount;
                    OnPropertyChanged(nameof(CurrentBalance));
                    OnPropertyChanged(nameof(ShowBalanceAmount));
                });
            }
        }

        /// <summary>
        /// Each command getter here builds a new Command on every read; the command itself only
        /// opens the looked-up URL.
        /// </summary>
        public Command ResponsibleGamingCommand
        {
            get
            {
                return new Command(() =>
                {
                    SystemResources.OpenWebView(true,
                        SolmeDexStaticData.GetUrl(UrlType.ResponsibleGaming), "ResponsibleGaming");
                });
            }
        }

        /// <summary>
        /// Unlike most page commands here, this one and ChangePasswordCommand log a failure in URL
        /// lookup or opening instead of letting it propagate.
        /// </summary>
        public Command TransactionHistoryCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        SystemResources.OpenWebView(true,
                            SolmeDexStaticData.GetUrl(UrlType.TransactionHistory), "TransactionHistory");
                    }
                    catch (Exception ex) { SystemResources.LogError(ex); }
                });
            }
        }

        /// <summary>
        /// The player's bonuses are shown on the sportsbook's promotions page.
        /// </summary>
        public Command MyBonusesCommand
        {
            get
            {
                return new Command(() =>
                {
                    SystemResources.OpenWebView(true,
                        SolmeDexStaticData.GetUrl(UrlType.Promo), "MyBonuses");
                });
            }
        }

        public Command PersonalInformationCommand
        {
            get
            {
                return new Command(() =>
                {
                    SystemResources.OpenWebView(true,
                        SolmeDexStaticData.GetUrl(UrlType.PersonalInfo), "PersonalInformation");
                });
            }
        }

        /// <summary>
        /// Sign-out is left entirely to CoreClientHelper; nothing in this view model is reset here.
        /// </summary>
        public Command LogoutCommand
        {
            get
            {
                return new Command(() =>
                {
                    CoreClientHelper.SignOut();
                });
            }
        }

        public Command ChangePasswordCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        SystemResources.OpenWebView(true,
                         SolmeDexStaticData.GetUrl(UrlType.ChangePassword), "ChangePassword");
                    }
                    catch (Exception ex) { SystemResources.LogError(ex); }
                });
            }
        }

        /// <summary>
        /// Re-runs the same guarded load, so refreshing while unauthorized or offline does nothing.
        /// </summary>
        public Command RefreshCommand
        {
            get
            {
                return new Command(() =>
                {
                    LoadBalance();
                });
            }
        }

        /// <summary>
        /// Deposits and withdrawals are handled by the web page; this command, like
        /// WithdrawCommand, only opens it.
        /// </summary>
        public Command DepositCommand
        {
            get
            {
                return new Command(() =>
                {
                    SystemResources.OpenWebView(true,
                        SolmeDexStaticData.GetUrl(UrlType.Deposit), "Deposit");
                });
            }
        }

        public Command WithdrawCommand
        {
            get
            {
                return new Command(() =>
                {
                    SystemResources.OpenWebView(true,
                        SolmeDexStaticData.GetUrl(UrlType.Withdraw), "Withdraw");
                });
            }
        }

        public Command LegalInformationCommand
        {
            get
            {
                return new Command(() =>
                {
                    SystemResources.OpenWebView(true,
                         SolmeDexStaticData.GetUrl(UrlType.LegalInformation), "LegalInformation");
                });
            }
        }

        public Command ContactUsCommand
        {
            get
            {
                return new Command(() =>
                {
                    SystemResources.OpenWebView(true,
                        SolmeDexStaticData.GetUrl(UrlType.ContactUs), "ContactUs");
                });
            }
        }

        /// <summary>
        /// No page command here checks authorization, so these pages open whether or not the user
        /// is signed in.
        /// </summary>
        public Command PrivacyPolicyCommand
        {
            get
            {
                return new Command(() =>
                {
                    SystemResources.OpenWebView(true,
                        SolmeDexStaticData.GetUrl(UrlType.PrivacyPolicy), "PrivacyPolicy");
                });
            }
        }
    }
}
