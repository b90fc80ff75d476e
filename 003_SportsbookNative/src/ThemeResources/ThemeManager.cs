/*
 * Swaps the app's theme resource dictionary at runtime and restores the saved choice at start-up.
 * LoadTheme turns an unspecified saved theme into the system's requested theme, stores it, then
 * hands it to ChangeTheme. ChangeTheme removes any merged dictionary whose type name matches
 * either configured theme source, records the selection and merges the matching dictionary. Both
 * methods log exceptions instead of throwing them.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Helpers;
using Settings = Sportsbook.Native.Resources.Classes.Settings;

namespace Sportsbook.Native.ThemeResources
{
    public class ThemeManager
    {
        public static void ChangeTheme(AppTheme theme)
        {
            try
            {
                var resources = Application.Current!.Resources.MergedDictionaries;
                if (resources != null)
                {
                    // Only the previous theme dictionary is replaced; the language, colour and
                    // style dictionaries that App.xaml merges stay.
                    var config = ConfigHelper.Static.Config;
                    // ToList copies the matches first, because removing from the collection while
                    // enumerating it would throw. Matching both sources also removes any stray
                    // duplicate.
                    foreach (var previous in resources.Where(d => d.GetType().FullName == config.LightThemeSource || d.GetType().FullName == config.DarkThemeSource).ToList())
                        resources.Remove(previous);

                    // The raw value is stored even for Unspecified, although that case still loads
                    // the light dictionary below.
                    Settings.SelectedTheme = (int)theme;

                    if (theme == AppTheme.Light)
                    {
                        resources.Add(ConfigHelper.Static.Config.LightTheme);
                    }
                    else if (theme == AppTheme.Dark)
                    {
                        resources.Add(ConfigHelper.Static.Config.DarkTheme);
                    }
                    else
                    {
                        resources.Add(ConfigHelper.Static.Config.LightTheme);
                    }
                }
            }
            catch (Exception e)
            {
                e.LogError();
            }
        }

        public static void LoadTheme()
        {
            try
            {
                // Runs only while nothing has been chosen. If the system reports Dark, Dark is
                // stored and passed on, and this branch is skipped from then on.
                if (Settings.SelectedTheme == (int)AppTheme.Unspecified)
                {
                    Settings.SelectedTheme = (int)Application.Current!.RequestedTheme;
                }
                ChangeTheme((AppTheme)Settings.SelectedTheme);
            }
            catch (Exception e)
            {
                e.LogError();
            }
        }
    }
}
