// Starts the app once for the tests that need it, as examples/Host does: the operator's backend
// stand-in on this machine (the app's HTTPS calls reach it through its proxy), the device stand-in,
// then MainApplication and MainActivity as Android creates them, on the phone's main thread.
using System;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using Android.Runtime;
using Device;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using SolmeDexServer;
using Sportsbook.Native;
using Sportsbook.Native.Resources.Controls;
using Sportsbook.Native.ViewModels;
using Xunit;

namespace Sportsbook.Native.Tests;

public sealed class PhoneFixture
{
    public SolmeDexBackend Backend { get; }
    public Phone Phone { get; }
    public MainActivity Activity { get; private set; }

    public PhoneFixture()
    {
        Backend = new SolmeDexBackend(SolmeDexData.Load(Path.Combine(AppContext.BaseDirectory, "SolmeDexData.json")));
        Backend.Start();
        Backend.UseInThisProcess();
        Phone = Phone.Install();
        OnMain(() =>
        {
            new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
            Activity = new MainActivity();
            Activity.PerformCreate(null);
        }).Wait();
    }

    /// <summary>Runs app code on the phone's main thread, as the phone's UI events do.</summary>
    public Task OnMain(Action action) => Phone.MainThread.DispatchAsync(action);

    public Task<T> OnMain<T>(Func<T> func) => Phone.MainThread.DispatchAsync(func);

    public Task OnMain(Func<Task> func) => Phone.MainThread.DispatchAsync(func);

    /// <summary>Waits until the condition, read on the main thread, holds (ten seconds unless told).</summary>
    public async Task Until(Func<bool> condition, string what, int seconds = 10)
    {
        for (var clock = Stopwatch.StartNew(); !await OnMain(condition); await Task.Delay(20))
            if (clock.Elapsed > TimeSpan.FromSeconds(seconds))
                throw new TimeoutException(what);
    }

    // What the phone shows: the page on top, the main page under it, and its bottom bar.
    public static Page Current => Shell.Current.CurrentPage;
    public static MainPage Home => (MainPage)((IShellContentController)Shell.Current.CurrentItem.CurrentItem.CurrentItem).Page;
    public static MainPageViewModel Bar => (MainPageViewModel)Home.BindingContext;
    public static NavBarItem Tab(NavBarItemTypeEnum type) => Bar.NavBarItems.Single(i => i.ItemType == type);
    public static Android.Webkit.WebView SportsbookWeb => (Android.Webkit.WebView)Home.GetVisualTreeDescendants().OfType<Sportsbook.Native.Views.SportsBookView>().Single()
        .GetVisualTreeDescendants().OfType<WebViewControl>().First().Handler.PlatformView;
}

[CollectionDefinition("App")]
public sealed class AppCollection : ICollectionFixture<PhoneFixture>
{
}
