/*
 * Bridges a Google Play Services task's completion into a .NET TaskCompletionSource, so Firebase
 * Remote Config work can be awaited. A cancelled task or a failed one is passed on as cancellation
 * or as an exception. After success, the force-update value is read from Remote Config and its
 * update check is run. Any error is logged and not rethrown.
 */
using Android.Gms.Tasks;
using Firebase.RemoteConfig;
using Java.Lang;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Helpers;
using System;
using System.Threading.Tasks;

namespace Sportsbook.Native.Platforms.Android;

public class FirebaseRemoteConfigListener : Java.Lang.Object, IOnCompleteListener
{
    private readonly TaskCompletionSource<Java.Lang.Object> taskCompletionSource;

    public FirebaseRemoteConfigListener(TaskCompletionSource<Java.Lang.Object> tcs)
    {
        taskCompletionSource = tcs;
    }

    public void OnComplete(global::Android.Gms.Tasks.Task task)
    {
        try
        {
            if (task.IsCanceled)
                taskCompletionSource.SetCanceled();
            else if (task.IsSuccessful)
            {
                // The waiting code is completed before the update check, so an error in that check
                // is only logged and never reaches the awaiter.
                taskCompletionSource.SetResult(task.Result);

                // The key name comes from the app configuration, and its value is read from the
                // Remote Config data just fetched.
                var appForceUpdateKey = ConfigHelper.Static.Config.FirebaseRemoteConfig.AppForceUpdateKey;
                var appForceUpdate = FirebaseRemoteConfig.Instance.GetString(appForceUpdateKey);

                appForceUpdate.CheckAppUpdate();
            }
            else
            {
                taskCompletionSource.SetException(task.Exception);
            }
        }
        catch (System.Exception e)
        {
            e.LogError();
        }
    }
}
