/*
 * A page that shows a web view, takes its title, address, cookie flag and origin from navigation
 * query parameters, and runs JavaScript strings broadcast as EvaluateJavaScript messages.
 */
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using Microsoft.Maui.Controls;
using static Sportsbook.Native.Resources.Classes.ReferenceMessenger;

namespace Sportsbook.Native.Pages.Common;

[QueryProperty(nameof(Title), nameof(Title))]
[QueryProperty(nameof(Url), nameof(Url))]
[QueryProperty(nameof(InitCookies), nameof(InitCookies))]
[QueryProperty(nameof(OpenFrom), nameof(OpenFrom))]
public partial class WebViewPage
{
    public string Url { get; set; }
    public bool? InitCookies { get; set; }
    public string OpenFrom { get; set; }
    public bool Inited { get; set; }

    public WebViewPage()
    {
        InitializeComponent();

        // The messenger holds the page only weakly, so registering here does not keep it alive;
        // each message is sent to the main dispatcher so the web view is touched on the UI thread.
        WeakReferenceMessenger.Default.Register<EvaluateJavaScript>(this, (recipient, message) =>
        {
            Application.Current.Dispatcher.Dispatch(() =>
            {
                try
                {
                    // Null or empty scripts are skipped, and any exception is logged rather than
                    // rethrown.
                    if(!string.IsNullOrEmpty(message.Value))
                        MainWebView.EvaluateJavaScriptCommand?.Execute(message.Value);
                }
                catch (Exception ex)
                {
                    Sportsbook.Native.Resources.Classes.SystemResources.LogError(ex);
                }
            });
        });
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
    }
}
