/*
 * Android application entry that builds the MAUI app through MauiProgram.CreateMauiApp; the handle
 * constructor serves runtime-created instances.
 */
using Android.App;
using Android.Runtime;

namespace Sportsbook.Native;

[Application]
public class MainApplication : MauiApplication
{
    public MainApplication(IntPtr handle, JniHandleOwnership ownership) : base(handle, ownership) { }

    protected override Microsoft.Maui.Hosting.MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
