// Starts the app once for the tests that need it, as examples/Host does: the operator's backend
// stand-in on this machine (the app's HTTPS calls reach it through its proxy), the device stand-in,
// then MainApplication and MainActivity as Android creates them, on the phone's main thread.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Runtime;
using Device;
using Microsoft.Maui.Dispatching;
using SolmeDexServer;
using Sportsbook.Native;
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
}

[CollectionDefinition("App")]
public sealed class AppCollection : ICollectionFixture<PhoneFixture>
{
}
