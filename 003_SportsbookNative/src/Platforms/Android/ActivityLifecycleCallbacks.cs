using Android.App;
using Application = Android.App.Application;
using Android.OS;
using Sportsbook.Native.Resources.Classes;

namespace Sportsbook.Native.Platforms.Android;

/// <summary>
/// Tells Adjust when the activity comes to the front and when it leaves, so Adjust counts the
/// sessions. MainActivity registers it once Adjust has started; the other callbacks do nothing.
/// </summary>
public class ActivityLifecycleCallbacks : Java.Lang.Object, Application.IActivityLifecycleCallbacks
{
    #region Lifecycle
    public void OnActivityResumed(Activity activity)
    {
        try
        {
            Com.Adjust.Sdk.Adjust.OnResume();
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }

    public void OnActivityPaused(Activity activity)
    {
        try
        {
            Com.Adjust.Sdk.Adjust.OnPause();
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }

    public void OnActivityCreated(Activity activity, Bundle savedInstanceState) { }

    public void OnActivityDestroyed(Activity activity) { }

    public void OnActivitySaveInstanceState(Activity activity, Bundle outState) { }

    public void OnActivityStarted(Activity activity) { }

    public void OnActivityStopped(Activity activity) { }
    #endregion
}
