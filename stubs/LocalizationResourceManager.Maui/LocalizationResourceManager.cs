// Stands in for LocalizationResourceManager.Maui's manager: looks strings up in the app's resource
// managers for the current culture, tells bindings when the culture changes, and can keep the last
// culture set across starts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using Microsoft.Maui.Storage;

namespace LocalizationResourceManager.Maui
{
    public interface ILocalizationResourceManager : INotifyPropertyChanged
    {
        CultureInfo CurrentCulture { get; set; }

        string GetValue(string text);
    }

    internal class LocalizationResourceManager : ILocalizationResourceManager
    {
        // Preferences key under which the last culture set is kept when restoring is on.
        private const string CultureKey = "LocalizationResourceManager.CurrentCulture";

        private readonly List<ResourceManager> _resources;
        private readonly bool _restoreLatestCulture;
        private CultureInfo _currentCulture = CultureInfo.CurrentUICulture;
        private bool _restorePending;

        internal LocalizationResourceManager(List<ResourceManager> resources, bool restoreLatestCulture)
        {
            _resources = resources;
            _restoreLatestCulture = restoreLatestCulture;
            _restorePending = restoreLatestCulture;
        }

        /// <summary>
        /// The manager that TranslateExtension bindings follow: the one the app's builder made last,
        /// or an empty one before that.
        /// </summary>
        internal static LocalizationResourceManager Current { get; set; } =
            new LocalizationResourceManager(new List<ResourceManager>(), false);

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When restoring is on, the first read gives the culture kept from the last run (Preferences
        /// is read then, not when the app is built), and each change is kept for the next run.
        /// </summary>
        public CultureInfo CurrentCulture
        {
            get
            {
                RestoreCulture();
                return _currentCulture;
            }
            set
            {
                ArgumentNullException.ThrowIfNull(value);
                _restorePending = false;
                if (Equals(_currentCulture, value))
                    return;
                _currentCulture = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentCulture)));
                if (_restoreLatestCulture)
                    Preferences.Default.Set(CultureKey, value.Name);
            }
        }

        /// <summary>The text for the key in the current culture from the first resource that has it, else null.</summary>
        public string GetValue(string text)
        {
            var culture = CurrentCulture;
            foreach (var resource in _resources)
            {
                var value = resource.GetString(text, culture);
                if (value != null)
                    return value;
            }
            return null;
        }

        private void RestoreCulture()
        {
            if (!_restorePending)
                return;
            _restorePending = false;
            var name = Preferences.Default.Get(CultureKey, (string)null);
            if (!string.IsNullOrEmpty(name))
                CurrentCulture = CultureInfo.GetCultureInfo(name);
        }
    }
}
