/*
 * Keeps app and user settings in MAUI Preferences as static properties, so values persist between
 * runs and are shared across the app. Each accessor builds its storage key from its own property
 * name through GetPropertyKey, so a property's getter and setter always use the same entry. A
 * getter returns its stated default until the setter has run once. Every setter stores the value
 * first and then raises OnSettingsChanged with the property name, so a handler that reads the
 * setting back sees the new value. Renaming a property changes its key, and values saved under the
 * old name are then no longer read.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.Storage;

namespace Sportsbook.Native.Resources.Classes
{
    public class Settings
    {
        /// <summary>
        /// Static event: handlers receive the name of the changed property, such as
        /// "CurrentLanguage", and stay referenced until they unsubscribe.
        /// </summary>
        public static event Action<string> OnSettingsChanged;

        /// <summary>
        /// Called without an argument, the compiler fills in the caller's member name, so inside
        /// the SelectedTheme setter handlers get "SelectedTheme". Passing a name explicitly raises
        /// the event for that name without storing anything.
        /// </summary>
        public static void RaiseOnSettingsChanged([CallerMemberName] string name = default)
        {
            OnSettingsChanged?.Invoke(name);
        }

        /// <summary>
        /// Appends "_Key" to the caller's name. Called from either accessor of UserCurrencyId it
        /// yields "UserCurrencyId_Key", so both accessors use one Preferences entry.
        /// </summary>
        private static string GetPropertyKey([CallerMemberName] string name = default)
        {
            var key = name + "_Key";
            return key;
        }

        public static int SelectedTheme
        {
            // Reads 0 while no theme has been stored.
            get => Preferences.Get(GetPropertyKey(), 0);
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }

        public static string CurrentLanguage
        {
            // Falls back to "fr" until a language has been stored. DefaultLanguage uses the same
            // fallback under its own key.
            get => Preferences.Get(GetPropertyKey(), "fr");
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
                // Assigning any language, even the current one, also stores LanguageIsChanged as
                // true. Subscribers therefore get two events in a row: "CurrentLanguage", then
                // "LanguageIsChanged". The flag stays true until some code sets it back to false.
                LanguageIsChanged = true;
            }
        }

        public static bool LanguageIsChanged
        {
            get => Preferences.Get(GetPropertyKey(), default(bool));
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }

        public static int BiometricAuthentication
        {
            get => Preferences.Get(GetPropertyKey(), 0);
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }

        public static bool BiometricsEnabled
        {
            get => Preferences.Get(GetPropertyKey(), default(bool));
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }

        public static int UserCurrencyId
        {
            get => Preferences.Get(GetPropertyKey(), default(int));
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }

        public static int MinAgeForRegistration
        {
            get => Preferences.Get(GetPropertyKey(), default(int));
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }

        public static string DefaultLanguage
        {
            get => Preferences.Get(GetPropertyKey(), "fr");
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }

        public static bool UserCanChangeAddress
        {
            get => Preferences.Get(GetPropertyKey(), default(bool));
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }

        public static bool UserCanChangeEmail
        {
            get => Preferences.Get(GetPropertyKey(), default(bool));
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }
        
        public static bool UserCanChangeMobile
        {
            get => Preferences.Get(GetPropertyKey(), default(bool));
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }

        public static bool UserCanChangeCurrency
        {
            get => Preferences.Get(GetPropertyKey(), default(bool));
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }


        public static int OtpLength
        {
            get => Preferences.Get(GetPropertyKey(), 0);
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }

        public static bool IsTrackingAllowed
        {
            get => Preferences.Get(GetPropertyKey(), default(bool));
            set
            {
                Preferences.Set(GetPropertyKey(), value);

                RaiseOnSettingsChanged();
            }
        }

        public static bool IsTrackingModalShowed
        {
            get => Preferences.Get(GetPropertyKey(), default(bool));
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }

        public static bool ShowBalanceAmount
        {
            // Defaults to true when nothing is stored, unlike most flags here, which default to
            // false.
            get => Preferences.Get(GetPropertyKey(), true);
            set
            {
                Preferences.Set(GetPropertyKey(), value);

                RaiseOnSettingsChanged();
            }
        }

        public static string PushToken
        {
            // Returns an empty string, not null, while no token has been stored.
            get => Preferences.Get(GetPropertyKey(), string.Empty);
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }

        public static bool IsFirstLoad
        {
            // Reads true until something stores false.
            get => Preferences.Get(GetPropertyKey(), true);
            set
            {
                Preferences.Set(GetPropertyKey(), value);
                RaiseOnSettingsChanged();
            }
        }
    }
}
