// Stands in for MAUI's Android-only Microsoft.Maui.MauiAppCompatActivity: the activity that hosts the app. On
// creation it becomes Platform.CurrentActivity, as in MAUI.
using Android.OS;

namespace Microsoft.Maui
{
    public class MauiAppCompatActivity : global::Android.App.Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            ApplicationModel.Platform.Init(this, savedInstanceState);
            base.OnCreate(savedInstanceState);
        }
    }
}
