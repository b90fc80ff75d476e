// Stands in for MAUI's Android-only Microsoft.Maui.MauiAppCompatActivity: the activity that hosts the app. On
// creation it becomes Platform.CurrentActivity and creates the app's window in the app's MauiContext, as in
// MAUI; the window's creation starts the app (OnStart), a stop and a restart put it to sleep and resume it.
// The phone shows the window's pages: a shell's content pages are made, and the controls for which the app
// registered its own handlers (its web views, its pull to refresh) get them and so their Android views; MAUI's
// own handlers have no platform view on plain net10.0, where nothing is drawn.
using System.Linq;
using Android.OS;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;

namespace Microsoft.Maui
{
    public class MauiAppCompatActivity : global::Android.App.Activity
    {
        IWindow window;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ApplicationModel.Platform.Init(this, savedInstanceState);
            base.OnCreate(savedInstanceState);

            var context = MauiApplication.Current.Context;
            var window = (Window)MauiApplication.Current.Application.CreateWindow(new ActivationState(context));
            var handler = new AndroidWindowHandler(this);
            handler.SetMauiContext(context);
            window.Handler = handler;
            window.DescendantAdded += (_, e) => Show(e.Element, context);
            foreach (var element in window.GetVisualTreeDescendants().OfType<Element>())
                Show(element, context);
            this.window = window;
            ((IWindow)window).Created();
        }

        // As MAUI's Android lifecycle: a stop puts the app to sleep (OnSleep), a restart after it resumes it (OnResume).
        protected override void OnStop()
        {
            base.OnStop();
            window?.Stopped();
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            window?.Resumed();
        }

        static void Show(Element element, IMauiContext context)
        {
            if (element is ShellContent content)
                ((IShellContentController)content).GetOrCreateContent();
            if (element is IView { Handler: null } view && context.Handlers.GetHandlerType(element.GetType()) is { } type
                && type.Assembly != typeof(IView).Assembly && type.Assembly != typeof(Element).Assembly)
                view.ToHandler(context);
        }

        /// <summary>The window's handler: its platform element is this activity.</summary>
        sealed class AndroidWindowHandler(MauiAppCompatActivity activity) : Handlers.WindowHandler
        {
            protected override object CreatePlatformElement() => activity;
        }
    }
}
