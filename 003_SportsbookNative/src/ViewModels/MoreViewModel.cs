/*
 * Backs the menu page: it holds the theme, language, biometrics and tracking choices, loads footer
 * data from an embedded JSON resource, and turns taps into navigation. Choices are read from and
 * written back to Settings. A Settings.OnSettingsChanged subscription reloads the footer and the
 * biometric title when the language changes, and refreshes the biometrics toggle when that setting
 * is changed elsewhere. Link commands take one of three routes: a NavBarItemClick message through
 * ReferenceMessenger for pages inside the sportsbook, SystemResources.OpenWebView for pages shown
 * in the app, or Launcher and Browser for external apps and sites. GetUrlFromLinkItem builds full
 * footer addresses and needs SolmeDexFooter to be loaded first.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Timers;

using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Sportsbook.Native.Platforms.Android;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Configs;
using Sportsbook.Native.Resources.Controls;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.Helpers;
using Sportsbook.Native.ThemeResources;
using Sportsbook.Native.Views;

namespace Sportsbook.Native.ViewModels
{
    public class MoreViewModel : BaseViewModel
    {
        #region Fields
        private ObservableCollection<CustomSegmentedControlItem> _languageList;
        private CustomSegmentedControlItem _selectedLanguage;
        private bool _isDarkTheme;
        private bool _isBiometricAuthActive;
        private bool _isBiometricAuthEnabled;
        private string _biometricText;
        /// <summary>
        /// Parsed footer data; it stays null if the first load fails.
        /// </summary>
        private SolmeDexFooterObject _solmeDexFooter;
        #endregion

        #region Constructor
        public MoreViewModel()
        {
            try
            {
                // The switch mirrors the stored theme; the stored int is compared with
                // AppTheme.Dark cast to int.
                IsDarkTheme = Settings.SelectedTheme == (int)AppTheme.Dark;
                // The biometrics toggle shows the stored choice and can be used only when the
                // config enables biometrics.
                IsBiometricAuthActive = Settings.BiometricsEnabled;
                // A null Biometrics config counts as disabled, which leaves the toggle unusable.
                IsBiometricAuthEnabled = MainConfig.Biometrics?.Enabled == true;
                BiometricText = LanguageHelper.GetString("AndroidBiometricsTitle");
                // Loading sets SelectedLanguage, whose setter calls ChangeLanguage; the current
                // language is the one selected, so nothing is changed.
                LoadLanguages();
                // Both the footer and the biometric title depend on the language, so they are
                // reloaded on a language change. A BiometricsEnabled change made elsewhere moves
                // the toggle here.
                Settings.OnSettingsChanged += (name) =>
                {
                    if (name == "CurrentLanguage")
                    {
                        LoadRenvavexFooter();
                        BiometricText = LanguageHelper.GetString("AndroidBiometricsTitle");
                    }
                    else if (name == nameof(Settings.BiometricsEnabled))
                    {
                        IsBiometricAuthActive = Settings.BiometricsEnabled;
                    }
                };
                // Loaded after the subscription is in place; the handler above reloads it on later
                // language changes.
                LoadRenvavexFooter();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        #endregion

        #region Public Properties

        public ObservableCollection<CustomSegmentedControlItem> LanguageList
        {
            get
            {
                return _languageList;
            }
            set
            {
                _languageList = value;
                OnPropertyChanged();
            }
        }
        public CustomSegmentedControlItem SelectedLanguage
        {
            get
            {
                return _selectedLanguage;
            }
            // Every assignment, including the one in LoadLanguages, goes through ChangeLanguage,
            // which applies only a language that differs from Settings.CurrentLanguage.
            set
            {
                _selectedLanguage = value;
                OnPropertyChanged();
                ChangeLanguage();
            }
        }
        public bool IsDarkTheme
        {
            get
            {
                return _isDarkTheme;
            }
            set
            {
                _isDarkTheme = value;
                OnPropertyChanged();
            }
        }
        public bool IsBiometricAuthActive
        {
            get
            {
                return _isBiometricAuthActive;
            }
            set
            {
                _isBiometricAuthActive = value;
                OnPropertyChanged();
            }
        }
        public bool IsBiometricAuthEnabled
        {
            get
            {
                return _isBiometricAuthEnabled;
            }
            set
            {
                _isBiometricAuthEnabled = value;
                OnPropertyChanged();
            }
        }
        public string BiometricText
        {
            get
            {
                return _biometricText;
            }
            set
            {
                _biometricText = value;
                OnPropertyChanged();
            }
        }
        public SolmeDexFooterObject SolmeDexFooter
        {
            get
            {
                return _solmeDexFooter;
            }

            set
            {
                _solmeDexFooter = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Has no backing field: the value lives in Settings.IsTrackingAllowed, and the setter
        /// stores the value before raising the change.
        /// </summary>
        public bool AllowTraking
        {
            get
            {
                return Settings.IsTrackingAllowed;
            }
            set
            {
                Settings.IsTrackingAllowed = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Methods
        private void LoadLanguages()
        {
            try
            {
                var languageList = LanguageHelper.GetLanguages();
                // Each language becomes a segment: TextKey holds SystemResources.PascalCase of its
                // Alpha3Code, UniqueId holds its Alpha2Code, and only the entry matching
                // Settings.CurrentLanguage is marked selected.
                LanguageList = languageList.Select(s => new CustomSegmentedControlItem()
                {
                    TextKey = SystemResources.PascalCase(s.Alpha3Code),
                    UniqueId = s.Alpha2Code,
                    IsSelected = Settings.CurrentLanguage == s.Alpha2Code
                }).ToObservable();

                // Null when no entry matches the current language; the setter still runs, and
                // ChangeLanguage returns at once.
                SelectedLanguage = LanguageList.FirstOrDefault(s => s.IsSelected);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private void ChangeLanguage()
        {
            try
            {
                if (SelectedLanguage == null)
                {
                    return;
                }

                var languageList = LanguageHelper.GetLanguages();
                // The segment is matched back to a language by comparing the lowercased Alpha3Code
                // with the lowercased TextKey, so the casing that PascalCase applied does not
                // matter.
                var language = languageList.FirstOrDefault(s => s.Alpha3Code.ToLower() == SelectedLanguage.TextKey.ToLower());
                // Only a real change reaches LanguageHelper.ChangeLanguage, so selecting the
                // current segment again does nothing.
                if (Settings.CurrentLanguage != language.Alpha2Code)
                {
                    LanguageHelper.ChangeLanguage(language);
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private void LoadRenvavexFooter()
        {
            try
            {
                // The resource name is built from the name of the assembly that holds MainPage
                // plus the folder path, so the JSON must be embedded in that assembly.
                var assembly = typeof(MainPage).GetTypeInfo().Assembly;
                // GetManifestResourceStream returns null for an unknown name. StreamReader then
                // throws ArgumentNullException, the catch logs it, and SolmeDexFooter keeps its
                // earlier value.
                var stream = assembly.GetManifestResourceStream($"{assembly.GetName().Name}.Resources.Configs.Renvavex_Footer.json");
                using (var reader = new StreamReader(stream))
                {
                    var json = reader.ReadToEnd();
                    SolmeDexFooter = JsonConvert.DeserializeObject<SolmeDexFooterObject>(json, new JsonSerializerSettings
                    {
                        Error = (sender, error) =>
                        {
                            // Every deserialization error is marked handled, so a bad member is
                            // skipped and the rest of the object still loads instead of the whole
                            // parse failing.
                            error.ErrorContext.Handled = true;
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private string GetUrlFromLinkItem(LinkItem linkItem)
        {
            // baseUrlId 0 marks a link that is already complete and is used as it is.
            if (linkItem.baseUrlId == 0)
            {
                return linkItem.link;
            }
            // Other ids pick an entry from the footer's baseUrls, and its base is joined to the
            // link by plain concatenation with no separator added: a base ending in "/a" and the
            // link "/b" give "/a/b".
            var baseUrl = SolmeDexFooter.baseUrls.FirstOrDefault(s => s.id == linkItem.baseUrlId);
            if (baseUrl != null)
            {
                // Production uses the prod base and Development the stg base.
                if (SystemResources.Resources.MainEnvironment == EnvironmentType.Production)
                {
                    return baseUrl.prod + linkItem.link;
                }
                else if (SystemResources.Resources.MainEnvironment == EnvironmentType.Development)
                {
                    return baseUrl.stg + linkItem.link;
                }
            }

            // An unknown id, or any other environment, yields an empty string, and the callers
            // pass that on to OpenWebView.
            return "";
        }

        #endregion

        #region Commands

        public Command DarkThemeToggledCommand
        {
            get
            {
                // Applies the theme that matches the current value of IsDarkTheme.
                return new Command(() =>
                {
                    try
                    {
                        if (IsDarkTheme)
                        {
                            ThemeManager.ChangeTheme(AppTheme.Dark);
                        }
                        else
                        {
                            ThemeManager.ChangeTheme(AppTheme.Light);
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command PromoCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        // Goes to the promotions path under the Home item. MainPageViewModel
                        // handles a NavBarItemClick message by selecting that item and sending the
                        // path on; it drops a click on the item already shown or one within 500 ms
                        // of the last accepted click.
                        ReferenceMessenger.SendNavBarItemClick(NavBarItemTypeEnum.Home, "/home/promotions");
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command FAQCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        // FAQ and contact pages come from SolmeDexStaticData and open in the
                        // in-app web view under a fixed title.
                        SystemResources.OpenWebView(true, SolmeDexStaticData.GetUrl(UrlType.FAQ), "Faq");
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command ContactUsCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        SystemResources.OpenWebView(true, SolmeDexStaticData.GetUrl(UrlType.ContactUs), "ContactUs");
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command RulesCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        // When MenuRules is null, a null URL is passed to OpenWebView.
                        SystemResources.OpenWebView(true, MainConfig.MenuRules?.Url, "Rules");
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        /// <summary>
        /// Runs after the toggle has flipped IsBiometricAuthActive. Turning it on is kept only when
        /// the phone then recognises the player; the result is stored for the login page.
        /// </summary>
        public Command BiometricAuthCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        // Only turning the switch on asks for a biometric check, with a localized
                        // title and description; a failed or cancelled check turns the switch back
                        // off.
                        if (IsBiometricAuthActive)
                        {
                            var result = await Maui.Biometric.BiometricAuthentication.Current.AuthenticateAsync(
                                new Maui.Biometric.Abstractions.AuthenticationRequest(LanguageHelper.GetString("AndroidBiometricsTitle"), LanguageHelper.GetString("AndroidBiometricsDescription")));
                            IsBiometricAuthActive = result.Authenticated;
                        }

                        // Turning the switch off is stored without any prompt.
                        Settings.BiometricsEnabled = IsBiometricAuthActive;
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command SocialNetworkCommand
        {
            get
            {
                return new Command(async (item) =>
                {
                    try
                    {
                        if (item != null)
                        {
                            if (item is LinkItem link)
                            {
                                bool result = false;
                                // The app link is tried first with Launcher.TryOpenAsync, which
                                // returns false when no app can open it; after that the web link
                                // opens in the browser. A malformed appLink makes the Uri
                                // constructor throw, so the catch logs it and the browser is not
                                // opened.
                                if (!string.IsNullOrEmpty(link.appLink))
                                {
                                    result = await Launcher.TryOpenAsync(new Uri(link.appLink));
                                }
                                if (!result)
                                {
                                    // Also reached when appLink is empty, so every valid LinkItem
                                    // ends with at least a browser attempt.
                                    await Browser.OpenAsync(link.link);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command LegalTermsItemCommand
        {
            get
            {
                return new Command((item) =>
                {
                    try
                    {
                        if (item != null)
                        {
                            if (item is Link link)
                            {
                                // Only the first of a Link's linkItem entries is used; an empty
                                // list does nothing.
                                var linkItem = link.linkItem.FirstOrDefault();
                                if (linkItem != null)
                                {
                                    // A redirectInSports link is treated as a path inside the
                                    // sportsbook and sent to the Home item; any other link opens
                                    // in the web view under link.name.
                                    if (linkItem.redirectInSports)
                                    {
                                        ReferenceMessenger.SendNavBarItemClick(NavBarItemTypeEnum.Home,
                                                                               linkItem.link);
                                    }
                                    else
                                    {
                                        SystemResources.OpenWebView(true, GetUrlFromLinkItem(linkItem), link.name);
                                    }
                                }

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command LegalImageItemCommand
        {
            get
            {
                return new Command((item) =>
                {
                    try
                    {
                        if (item != null)
                        {
                            if (item is LegalImage link)
                            {
                                // Image links are opened as given, without resolving a base URL.
                                SystemResources.OpenWebView(true, link.link, link.name);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }
        public Command ContactInfoCommand
        {
            get
            {
                return new Command((item) =>
                {
                    try
                    {
                        if (item != null)
                        {
                            if (item is Contactinfo info)
                            {
                                // Contact entries go through GetUrlFromLinkItem, so an id of 0
                                // opens info.linkItem.link directly.
                                SystemResources.OpenWebView(true, GetUrlFromLinkItem(info.linkItem), info.name);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command StatisticsCommand
        {
            get
            {
                // The command parameter is ignored; the address comes from SolmeDexStaticData.
                return new Command((item) =>
                {
                    try
                    {
                        SystemResources.OpenWebView(true, SolmeDexStaticData.GetRenvavexStatisticsUrl(), "Statistics");
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command DraftsCommand
        {
            get
            {
                return new Command((item) =>
                {
                    try
                    {
                        // Drafts are a path under the MyBets item rather than Home, so that item
                        // is selected and the path is passed to the sportsbook.
                        ReferenceMessenger.SendNavBarItemClick(NavBarItemTypeEnum.MyBets, "/home/history/drafts");
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command FavoritesCommand
        {
            get
            {
                return new Command((item) =>
                {
                    try
                    {
                        // Favorites open as a path under the Home item.
                        ReferenceMessenger.SendNavBarItemClick(NavBarItemTypeEnum.Home, "/home/shortlist");
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command RenvavexBannerCommand
        {
            get
            {
                return new Command(async (item) =>
                {
                    try
                    {
                        // IsIos decides which store page opens; BrowserLaunchMode.External opens
                        // it outside the app rather than in an in-app browser.
                        if (IsIos)
                        {
                            await Browser.OpenAsync("https://apps.apple.com/fr/app/renvavex-fr-pari-hippique-turf/id369344998", BrowserLaunchMode.External);
                        }
                        else
                        {
                            await Browser.OpenAsync("https://play.google.com/store/apps/details?id=fr.renvavex.hippique", BrowserLaunchMode.External);
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }
        
        public Command RenvavexPokerBannerCommand
        {
            get
            {
                return new Command(async (item) =>
                {
                    try
                    {
                        // Uses the same platform choice and external launch as
                        // RenvavexBannerCommand, with another pair of store pages.
                        if (IsIos)
                        {
                            await Browser.OpenAsync("https://apps.apple.com/fr/app/renvavex-poker-spins-et-cash-game/id662106709", BrowserLaunchMode.External);
                        }
                        else
                        {
                            await Browser.OpenAsync("https://play.google.com/store/apps/details?id=fr.renvavex.poker", BrowserLaunchMode.External);
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command AnjTextCommand
        {
            get
            {
                return new Command((item) =>
                {
                    try
                    {
                        if (item != null)
                        {
                            // Only a string parameter is opened; the string itself is the URL,
                            // shown under a fixed page title.
                            if (item is string link)
                            {
                                SystemResources.OpenWebView(true, link, "Accueil | ANJ");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }
        
        #endregion
    }
}
