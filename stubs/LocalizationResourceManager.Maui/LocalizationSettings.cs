// Stands in for LocalizationResourceManager.Maui's builder set-up: the settings the app gives and
// the extension that registers the manager as a singleton.
using System;
using System.Collections.Generic;
using System.Resources;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

namespace LocalizationResourceManager.Maui
{
    public class LocalizationSettings
    {
        internal List<ResourceManager> Resources { get; } = new List<ResourceManager>();

        internal bool RestoreCulture { get; private set; }

        /// <summary>Adds a resource to look strings up in; earlier ones are asked first.</summary>
        public void AddResource(ResourceManager resource)
        {
            ArgumentNullException.ThrowIfNull(resource);
            Resources.Add(resource);
        }

        /// <summary>Whether the last culture set is kept and applied again on the next start.</summary>
        public void RestoreLatestCulture(bool restore) => RestoreCulture = restore;
    }

    public static class AppBuilderExtensions
    {
        public static MauiAppBuilder UseLocalizationResourceManager(this MauiAppBuilder builder, Action<LocalizationSettings> configure)
        {
            var settings = new LocalizationSettings();
            configure?.Invoke(settings);
            var manager = new LocalizationResourceManager(settings.Resources, settings.RestoreCulture);
            LocalizationResourceManager.Current = manager;
            builder.Services.AddSingleton<ILocalizationResourceManager>(manager);
            return builder;
        }
    }
}
