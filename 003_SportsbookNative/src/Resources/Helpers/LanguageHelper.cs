/*
 * Selects and switches the UI culture through the localization manager resolved from
 * ServiceHelper, and reads the supported languages from the shared config. LoadLanguage picks a
 * culture by priority: a language the user changed, then CurrentLanguage when no default is set,
 * otherwise the lower-cased default. ChangeLanguage applies and saves a language, and
 * GetCurrentLanguage matches the saved code against the config list by Alpha2Code. GetString falls
 * back to the key itself when no translation is found.
 */
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Configs;
using System.Globalization;

namespace Sportsbook.Native.Resources.Helpers
{
    public static class LanguageHelper
    {
        public static void LoadLanguage()
        {
            // Resolved outside the try block, so a failure to get the service reaches the caller
            // instead of being logged.
            var localize = ServiceHelper.GetService<LocalizationResourceManager.Maui.ILocalizationResourceManager>();
            try
            {
                //change language
                if (Settings.LanguageIsChanged)
                {
                    //Selected language from settings
                    localize.CurrentCulture = CultureInfo.GetCultureInfo(Settings.CurrentLanguage);
                }
                else if (string.IsNullOrEmpty(Settings.DefaultLanguage))
                {
                    localize.CurrentCulture = CultureInfo.GetCultureInfo(Settings.CurrentLanguage);
                }
                else
                {
                    // An unknown culture name makes GetCultureInfo throw; the error is logged and
                    // the culture stays unchanged.
                    localize.CurrentCulture = CultureInfo.GetCultureInfo(Settings.DefaultLanguage.ToLower());
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        public static void ChangeLanguage(LanguageConfig lang)
        {
            var localize = ServiceHelper.GetService<LocalizationResourceManager.Maui.ILocalizationResourceManager>();
            try
            {
                // A null language is ignored and nothing is saved.
                if (lang is null)
                {
                    return;
                }
                // The culture is applied before saving, so an invalid code throws here and
                // Settings.CurrentLanguage keeps its old value.
                localize.CurrentCulture = CultureInfo.GetCultureInfo(lang.Alpha2Code);
                Settings.CurrentLanguage = lang.Alpha2Code;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        public static System.Collections.ObjectModel.ObservableCollection<LanguageConfig> GetLanguages()
        {
            // Returns the config's own collection, so changes made to it are seen by every other
            // reader of the config.
            return ConfigHelper.Static.Config.SupportedLanguages;
        }
        public static LanguageConfig GetCurrentLanguage()
        {
            try
            {
                var languages = ConfigHelper.Static.Config.SupportedLanguages;
                // Yields null when no supported language has the saved code.
                var currentLanguage = languages.FirstOrDefault(s => s.Alpha2Code == Settings.CurrentLanguage);
                return currentLanguage;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
            return null;
        }
        public static string GetString(string key)
        {
            try
            {
                var localize = ServiceHelper.GetService<LocalizationResourceManager.Maui.ILocalizationResourceManager>();
                // A null or empty key returns an empty string without a lookup.
                if (string.IsNullOrEmpty(key))
                {
                    return "";
                }
                var result = localize.GetValue(key);
                // A missing translation returns the key, so GetString("Bet") with no entry shows
                // "Bet".
                if (string.IsNullOrEmpty(result))
                {
                    return key;
                }
                return result;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
                return key;
            }
        }
    }
}
