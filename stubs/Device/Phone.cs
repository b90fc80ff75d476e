// Stands in for the Android phone under MAUI Essentials: what MAUI's Android platform layer installs
// before the app starts. Install() puts the phone's services into MAUI's static entry points
// (Preferences, SecureStorage, VersionTracking, DeviceInfo, DeviceDisplay, AppInfo, FileSystem,
// Browser, Launcher, Share, MainThread and the dispatcher); their setters are internal, so they are
// reached by reflection. A host or a test sets the phone's answers and reads what the app asked for
// here. MAUI's Permissions has no such entry point (each permission class answers for itself), so
// its answers are patched in (PhonePermissions.cs).
using System.Collections.Concurrent;
using System.Reflection;
using Microsoft.Maui.Animations;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Storage;

namespace Device
{
    /// <summary>
    /// One thing the app asked the phone to open or share, in the order asked: the service
    /// ("Browser", "Launcher", "Share", "Settings"), its target (a URL, a file or the shared text)
    /// and how (the browser's launch mode, the share's title).
    /// </summary>
    public sealed record Opened(string Service, string Target, string How = null);

    public sealed class Phone
    {
        #region Install

        /// <summary>The phone installed in this process, or null before Install.</summary>
        public static Phone Current { get; private set; }

        /// <summary>
        /// Installs the phone into MAUI once per process and returns it; later calls return the same
        /// phone, as MAUI's entry points are static.
        /// </summary>
        public static Phone Install()
        {
            lock (installing)
            {
                if (Current != null) return Current;

                var phone = new Phone();
                SetInternal(typeof(Preferences), "SetDefault", new PhonePreferences());
                SetInternal(typeof(SecureStorage), "SetDefault", new PhoneSecureStorage());
                SetInternal(typeof(VersionTracking), "SetDefault", new PhoneVersionTracking(phone));
                SetInternal(typeof(AppInfo), "SetCurrent", new PhoneAppInfo(phone));
                SetInternal(typeof(DeviceInfo), "SetCurrent", new PhoneDeviceInfo());
                SetInternal(typeof(DeviceDisplay), "SetCurrent", new PhoneDisplay(phone));
                SetInternal(typeof(FileSystem), "SetCurrent", new PhoneFileSystem());
                SetInternal(typeof(Browser), "SetDefault", new PhoneBrowser(phone));
                SetInternal(typeof(Launcher), "SetDefault", new PhoneLauncher(phone));
                SetInternal(typeof(Share), "SetDefault", new PhoneShare(phone));

                var mainThread = phone.mainThread;
                SetInternal(typeof(MainThread), "SetCustomImplementation",
                    new Func<bool>(() => !mainThread.IsDispatchRequired),
                    new Action<Action>(action => mainThread.Dispatch(action)));
                DispatcherProvider.SetCurrent(mainThread);
                PhonePermissions.Install();

                return Current = phone;
            }
        }

        static readonly object installing = new();

        static void SetInternal(Type type, string method, params object[] args) =>
            type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)!.Invoke(null, args);

        #endregion

        #region Answers a host or test sets

        /// <summary>The installed app's version (VersionTracking.CurrentVersion, AppInfo.VersionString).</summary>
        public string AppVersion { get; set; } = "1.0";

        /// <summary>The installed app's build number (VersionTracking.CurrentBuild, AppInfo.BuildString).</summary>
        public string AppBuild { get; set; } = "1";

        /// <summary>The phone's system theme (AppInfo.RequestedTheme).</summary>
        public AppTheme RequestedTheme { get; set; } = AppTheme.Light;

        /// <summary>The screen in physical pixels and its density (DeviceDisplay.MainDisplayInfo).</summary>
        public DisplayInfo Display { get; set; } = new(1080, 2400, 2.625, DisplayOrientation.Portrait, DisplayRotation.Rotation0);

        /// <summary>
        /// URI schemes that an installed app opens, for example "fb". Launcher opens these and web
        /// addresses (the browser); anything else has no app to open it.
        /// </summary>
        public HashSet<string> InstalledAppSchemes { get; } = new(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// What the user answers when the app requests a permission, by MAUI permission class, for
        /// example [typeof(Permissions.Camera)] = PermissionStatus.Granted; unset answers Denied.
        /// </summary>
        public ConcurrentDictionary<Type, PermissionStatus> Permissions { get; } = new();

        #endregion

        #region What the app asked for

        readonly List<Type> permissionRequests = new();

        /// <summary>The permission classes the app requested, oldest first.</summary>
        public IReadOnlyList<Type> PermissionRequests
        {
            get { lock (permissionRequests) return permissionRequests.ToArray(); }
        }

        internal void RecordPermissionRequest(Type permission)
        {
            lock (permissionRequests) permissionRequests.Add(permission);
        }

        readonly List<Opened> opened = new();

        /// <summary>What the app opened or shared, oldest first.</summary>
        public IReadOnlyList<Opened> Opened
        {
            get { lock (opened) return opened.ToArray(); }
        }

        internal void Record(string service, string target, string how = null)
        {
            lock (opened) opened.Add(new Opened(service, target, how));
        }

        #endregion

        #region Main thread and animations

        readonly MainThreadDispatcher mainThread;

        /// <summary>The phone's main (UI) thread: work dispatched here runs in order on one thread.</summary>
        public IDispatcher MainThread => mainThread;

        /// <summary>
        /// The animation manager for the MauiContext the host gives the app; its ticker fires on the
        /// main thread, so animated values change there.
        /// </summary>
        public IAnimationManager Animations { get; }

        #endregion

        Phone()
        {
            mainThread = new MainThreadDispatcher();
            Animations = new AnimationManager(new MainThreadTicker(mainThread));
        }
    }
}
