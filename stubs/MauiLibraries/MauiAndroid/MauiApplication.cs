// Stands in for MAUI's Android-only Microsoft.Maui.MauiApplication: the Android application that, when the
// phone creates it (OnCreate), builds the MauiApp, makes the app's MauiContext (its services, with the
// phone's animation manager, Device.Phone.Animations, for the animations) and creates the app (its
// IApplication) with a handler in that context, as MAUI's Android base does.
using System;
using Android.Runtime;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui
{
    public abstract class MauiApplication : global::Android.App.Application, IPlatformApplication
    {
        protected MauiApplication(IntPtr handle, JniHandleOwnership ownership) : base(handle, ownership)
        {
            Current = this;
            IPlatformApplication.Current = this;
        }

        public static MauiApplication Current { get; private set; }

        public IServiceProvider Services { get; protected set; }

        public IApplication Application { get; protected set; }

        /// <summary>The app's MauiContext: its windows and controls get their handlers in it.</summary>
        internal IMauiContext Context { get; private set; }

        protected abstract MauiApp CreateMauiApp();

        public override void OnCreate()
        {
            var mauiApp = CreateMauiApp();
            Services = mauiApp.Services;
            Context = new MauiContext(new PhoneServices(Services));
            Application = Services.GetRequiredService<IApplication>();
            var handler = new AndroidApplicationHandler(this);
            handler.SetMauiContext(Context);
            Application.Handler = handler;
            base.OnCreate();
        }

        /// <summary>The app's services, with animations timed by the phone's frames on its main thread.</summary>
        sealed class PhoneServices(IServiceProvider services) : IServiceProvider
        {
            public object GetService(Type serviceType) =>
                serviceType == typeof(IAnimationManager) ? global::Device.Phone.Current.Animations : services.GetService(serviceType);
        }

        /// <summary>The app's handler: its platform element is this Android application.</summary>
        sealed class AndroidApplicationHandler(MauiApplication application) : Handlers.ApplicationHandler
        {
            protected override object CreatePlatformElement() => application;
        }
    }
}
