// Stands in for the Android members of MAUI's Microsoft.Maui.ApplicationModel.Platform (CurrentActivity,
// Init, OnRequestPermissionsResult). net10.0's Essentials already holds an empty public Platform class, so
// they are C# extension members of that class, declared in the global namespace so that every caller's
// Platform.X finds them. The permission results handed on are recorded.
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Microsoft.Maui.ApplicationModel;

public static class MauiAndroidPlatform
{
    static readonly List<(int RequestCode, string[] Permissions, Permission[] GrantResults)> permissionResults = new();
    static Activity currentActivity;

    /// <summary>Every permission result the activity handed on, oldest first.</summary>
    public static IReadOnlyList<(int RequestCode, string[] Permissions, Permission[] GrantResults)> PermissionResults
    {
        get { lock (permissionResults) return permissionResults.ToArray(); }
    }

    extension(Platform)
    {
        /// <summary>The activity created last (MauiAppCompatActivity.OnCreate calls Init).</summary>
        public static Activity CurrentActivity => currentActivity;

        public static void Init(Activity activity, Bundle bundle) => currentActivity = activity;

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            lock (permissionResults)
            {
                permissionResults.Add((requestCode, permissions, grantResults));
            }
        }
    }
}
