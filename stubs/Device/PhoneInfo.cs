// Stands in for what the phone tells MAUI Essentials about itself and the installed app: DeviceInfo
// (an Android phone), DeviceDisplay (its screen), AppInfo (the installed package, the system theme,
// the settings screen) and VersionTracking (the installed version). Values come from the Phone a
// host or test sets; nothing is kept between runs, so each run is the first launch.
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;

namespace Device
{
    sealed class PhoneDeviceInfo : IDeviceInfo
    {
        public string Model => "Phone";

        public string Manufacturer => "Android";

        public string Name => "Phone";

        public string VersionString => "14";

        public Version Version => new(14, 0);

        public DevicePlatform Platform => DevicePlatform.Android;

        public DeviceIdiom Idiom => DeviceIdiom.Phone;

        public DeviceType DeviceType => DeviceType.Physical;
    }

    sealed class PhoneDisplay : IDeviceDisplay
    {
        readonly Phone phone;

        public PhoneDisplay(Phone phone) => this.phone = phone;

        public bool KeepScreenOn { get; set; }

        public DisplayInfo MainDisplayInfo => phone.Display;

        public event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged;
    }

    sealed class PhoneAppInfo : IAppInfo
    {
        readonly Phone phone;

        public PhoneAppInfo(Phone phone) => this.phone = phone;

        // The package is the running app's assembly.
        public string PackageName => Microsoft.Maui.Controls.Application.Current?.GetType().Assembly.GetName().Name;

        public string Name => PackageName;

        public string VersionString => phone.AppVersion;

        public Version Version => Version.TryParse(phone.AppVersion, out var version) ? version : new Version();

        public string BuildString => phone.AppBuild;

        /// <summary>Opens the app's page in the phone's settings: recorded as "Settings".</summary>
        public void ShowSettingsUI() => phone.Record("Settings", PackageName);

        public AppTheme RequestedTheme => phone.RequestedTheme;

        public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;

        public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
    }

    sealed class PhoneVersionTracking : IVersionTracking
    {
        readonly Phone phone;

        public PhoneVersionTracking(Phone phone) => this.phone = phone;

        public void Track() { }

        public bool IsFirstLaunchEver => true;

        public bool IsFirstLaunchForCurrentVersion => true;

        public bool IsFirstLaunchForCurrentBuild => true;

        public string CurrentVersion => phone.AppVersion;

        public string CurrentBuild => phone.AppBuild;

        public string PreviousVersion => null;

        public string PreviousBuild => null;

        public string FirstInstalledVersion => CurrentVersion;

        public string FirstInstalledBuild => CurrentBuild;

        public IReadOnlyList<string> VersionHistory => [CurrentVersion];

        public IReadOnlyList<string> BuildHistory => [CurrentBuild];

        public bool IsFirstLaunchForVersion(string version) => version == CurrentVersion;

        public bool IsFirstLaunchForBuild(string build) => build == CurrentBuild;
    }
}
