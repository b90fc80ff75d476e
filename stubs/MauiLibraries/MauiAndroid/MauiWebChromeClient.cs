// Stands in for MAUI's Android-only Microsoft.Maui.Platform.MauiWebChromeClient: the chrome client MAUI gives
// a web view; here it adds nothing to the web view stand-in's WebChromeClient.
using Microsoft.Maui.Handlers;

namespace Microsoft.Maui.Platform
{
    public class MauiWebChromeClient : global::Android.Webkit.WebChromeClient
    {
        public MauiWebChromeClient(IWebViewHandler handler)
        {
        }
    }
}
