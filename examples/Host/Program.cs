// The phone's part of the app's start, and no more, then what the phone shows, as text.
// As Android does: the phone is there (the device stand-in, the operator's backend on the network),
// it creates the application (MainApplication: MauiProgram.CreateMauiApp() and the App), then the
// launcher activity, whose OnCreate sets up Firebase remote config, Adjust, Marketing Cloud and Sentry
// and creates the app's window, which starts the app (OnStart). The app's code runs on the phone's
// main thread. The screen is printed, and again whenever it changes, with every script the app sends
// to a web view (whose pages the phone's web engine loads), until standard input ends; the app's
// timers run meanwhile.
// Usage: dotnet run --project examples/Host
using Android.Runtime;
using Device;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Mopups.Services;
using SolmeDexServer;
using Sportsbook.Native;
using Sportsbook.Native.Resources.Controls;
using WebView = Android.Webkit.WebView;

using var backend = new SolmeDexBackend(SolmeDexData.Load(Path.Combine(AppContext.BaseDirectory, "SolmeDexData.json")));
backend.Start();
backend.UseInThisProcess();

var phone = Phone.Install();
await phone.MainThread.DispatchAsync(() =>
{
    new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
    new MainActivity().PerformCreate(null);
});

var input = Task.Run(() => { while (Console.In.ReadLine() != null) { } });
var shown = "";
var pagesLoaded = new Dictionary<WebView, int>();
var scriptsShown = new Dictionary<WebView, int>();
do
{
    var (screen, scripts) = await phone.MainThread.DispatchAsync(() => (Screen(), WebViews()));
    if (screen != shown)
        Console.Write(shown = screen);
    foreach (var script in scripts)
        Console.WriteLine(script);
}
while (await Task.WhenAny(input, Task.Delay(500)) != input);

// The pages (the root first, the current one last, with what it says), the bottom bar, and the popups over them.
static string Screen()
{
    var shell = Shell.Current;
    var root = ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).Page;
    var pages = new[] { root }.Concat(shell.Navigation.NavigationStack.Skip(1)).Concat(shell.Navigation.ModalStack).ToList();
    var text = $"--\nPages: {string.Join(" > ", pages.Select(p => p.GetType().Name))}\n";
    if (pages.Count > 1)
        text += $"{pages[^1].GetType().Name}: {string.Join(" / ", Texts(pages[^1]))}\n";

    var bar = root.GetVisualTreeDescendants().OfType<CustomBottomNavBar>().FirstOrDefault();
    if (bar?.Items != null)
    {
        var items = bar.Items.Select(i => (i.IsSelected ? $"[{i.Text}]" : i.Text) + (i.Count > 0 ? $" ({i.Count})" : ""));
        text += $"Bottom bar{(Shown(bar) ? "" : " (hidden)")}: {string.Join(" | ", items)}\n";
    }

    foreach (var popup in MopupService.Instance.PopupStack)
        text += $"Popup {popup.GetType().Name}: {string.Join(" / ", Texts(popup))}\n";
    return text;
}

// What a page or popup says: the text of its shown labels and buttons, in order.
static IEnumerable<string> Texts(IVisualTreeElement element) =>
    element.GetVisualTreeDescendants().OfType<VisualElement>().Where(Shown)
        .Select(e => e switch { Label l => l.Text, Button b => b.Text, _ => null })
        .Where(t => !string.IsNullOrWhiteSpace(t));

static bool Shown(VisualElement element) => element.IsVisible && (element.Parent is not VisualElement parent || Shown(parent));

// The web views of the window's pages: the phone loads each page the app asked for (it starts, then
// finishes); returns the scripts sent to them since the last look, with the view that holds each.
List<string> WebViews()
{
    var lines = new List<string>();
    foreach (var control in Application.Current.Windows[0].GetVisualTreeDescendants().OfType<WebViewControl>())
    {
        if (control.Handler?.PlatformView is not WebView web)
            continue;
        var urls = web.LoadedUrls.ToArray();
        foreach (var url in urls.Skip(pagesLoaded.GetValueOrDefault(web)))
            web.ShowPage(url);
        pagesLoaded[web] = urls.Length;

        var scripts = web.EvaluatedScripts;
        foreach (var script in scripts.Skip(scriptsShown.GetValueOrDefault(web)))
            lines.Add($"Script to {Holder(control)} ({web.Url}): {script}");
        scriptsShown[web] = scripts.Count;
    }
    return lines;
}

// The app's view or page that holds a control.
static string Holder(Element element)
{
    do element = element.Parent;
    while (element != null && element.GetType().Assembly != typeof(App).Assembly);
    return element?.GetType().Name;
}
