using System.Net;
using Android.Webkit;
using Java.Interop;
using Microsoft.Maui.Handlers;
using Sportsbook.Native.Platforms.Android.CustomHandlers;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Controls;
using Bitmap = Android.Graphics.Bitmap;
using WebView = Android.Webkit.WebView;

namespace Sportsbook.Native.Platforms;

/// <summary>
/// Android side of WebViewControl: an Android web view with JavaScript and DOM storage on, the
/// `nativeapp` bridge for page messages, the control's local storage script injected as each page
/// starts, its cookies read as each page finishes, and PDF links handed to the control.
/// </summary>
public class WebViewControlHandler : WebViewHandler
{
    public static IPropertyMapper<WebViewControl, WebViewControlHandler> ControlMapper = new PropertyMapper<WebViewControl, WebViewControlHandler>(Mapper)
    {
        [nameof(WebViewControl.Source)] = MapSource,
    };

    public WebViewControlHandler() : base(ControlMapper, CommandMapper)
    {
    }

    private WebViewControl Control => VirtualView as WebViewControl;

    private WebView NativeWebView => PlatformView as WebView;

    #region Handler
    protected override object CreatePlatformView()
    {
        var webView = new WebView(Platform.CurrentActivity);
        webView.Settings.JavaScriptEnabled = true;
        webView.Settings.DomStorageEnabled = true;
        // The page reaches the app through nativeapp.message(...), which exists only for a
        // control that listens to the page's messages. Pages that talk through window messages
        // get a forwarding listener from their view model.
        if (Control?.ListenPostMessages == true)
            webView.AddJavascriptInterface(new JavascriptBridge(this), "nativeapp");
        webView.SetWebViewClient(new ControlWebViewClient(this));
        webView.SetWebChromeClient(new MyWebChromeClient(this));
        return webView;
    }

    protected override void ConnectHandler(object platformView)
    {
        base.ConnectHandler(platformView);
        if (Control != null)
            Control.RequestEvaluateJavaScript += OnRequestEvaluateJavaScript;
    }

    protected override void DisconnectHandler(object platformView)
    {
        if (Control != null)
            Control.RequestEvaluateJavaScript -= OnRequestEvaluateJavaScript;
        base.DisconnectHandler(platformView);
    }

    public static void MapSource(WebViewControlHandler handler, WebViewControl control)
    {
        try
        {
            if (control.Source is not UrlWebViewSource source || string.IsNullOrEmpty(source.Url))
                return;

            // Cleared before loading, so a page such as the login starts without the last
            // session's cookies.
            if (control.CleanSessionCookiesOnLoad)
                CookieManager.Instance.RemoveSessionCookies(null);

            handler.NativeWebView?.LoadUrl(source.Url);
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }
    #endregion

    #region Page events
    private void OnPageStarted(WebView view, string url)
    {
        try
        {
            var control = Control;
            if (control == null)
                return;

            control.WebViewNavigating(url);

            // Injected as the page starts, so the local storage values and the listeners are in
            // place before the page's own scripts read them.
            string script = control.LoadLocalStorage();
            if (!string.IsNullOrEmpty(script))
                view.EvaluateJavascript(script, null);
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }

    private void OnPageFinished(string url)
    {
        try
        {
            var control = Control;
            if (control == null)
                return;

            // Read before Navigated runs, so its command sees the cookies this page set.
            if (!string.IsNullOrEmpty(control.CookiesUrl))
                control.CurrentCookies = GetCookies(control.CookiesUrl, control.CookieNames);

            control.WebViewNavigated(url);
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }

    /// <summary>
    /// The web view cannot show a PDF, so PDF links go to the control's OpenPdfCommand instead of
    /// loading.
    /// </summary>
    private bool ShouldOverrideUrlLoading(string url)
    {
        try
        {
            if (Uri.TryCreate(url, UriKind.Absolute, out var uri) && uri.AbsolutePath.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
            {
                Control?.OpenPdf(url);
                return true;
            }
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }

        return false;
    }

    private void OnRequestEvaluateJavaScript(object sender, EvaluateJavaScriptAsyncRequest request)
    {
        try
        {
            NativeWebView?.EvaluateJavascript(request.Script, new JavascriptResult(request));
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }
    #endregion

    #region Methods
    /// <summary>
    /// The cookies the web view holds for each of the comma-separated URLs; with cookie names
    /// given, only those.
    /// </summary>
    private static List<Cookie> GetCookies(string cookiesUrl, string cookieNames)
    {
        var options = StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries;
        var names = cookieNames?.Split(',', options) ?? Array.Empty<string>();
        var cookies = new List<Cookie>();

        foreach (var url in cookiesUrl.Split(',', options))
        {
            // The cookie header has the form "name1=value1; name2=value2", or is null when none.
            string header = CookieManager.Instance.GetCookie(url);
            if (string.IsNullOrEmpty(header))
                continue;

            foreach (var pair in header.Split(';', options))
            {
                int separator = pair.IndexOf('=');
                if (separator <= 0)
                    continue;

                string name = pair.Substring(0, separator);
                if (names.Length == 0 || names.Contains(name))
                    cookies.Add(new Cookie(name, pair.Substring(separator + 1)));
            }
        }

        return cookies;
    }
    #endregion

    #region Platform classes
    private class ControlWebViewClient : WebViewClient
    {
        private readonly WebViewControlHandler handler;

        public ControlWebViewClient(WebViewControlHandler handler)
        {
            this.handler = handler;
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
            handler.OnPageStarted(view, url);
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            handler.OnPageFinished(url);
        }

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return handler.ShouldOverrideUrlLoading(url);
        }
    }

    /// <summary>
    /// The page's `nativeapp` object. The page calls it on the web view's JavaScript thread, so the
    /// message is handed to the control on the main thread.
    /// </summary>
    private class JavascriptBridge : Java.Lang.Object
    {
        private readonly WebViewControlHandler handler;

        public JavascriptBridge(WebViewControlHandler handler)
        {
            this.handler = handler;
        }

        [JavascriptInterface]
        [Export("message")]
        public void Message(string data)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    handler.Control?.InvokeAction(data);
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }
    }

    /// <summary>
    /// Completes the control's evaluation request with the script's result.
    /// </summary>
    private class JavascriptResult : Java.Lang.Object, IValueCallback
    {
        private readonly EvaluateJavaScriptAsyncRequest request;

        public JavascriptResult(EvaluateJavaScriptAsyncRequest request)
        {
            this.request = request;
        }

        public void OnReceiveValue(Java.Lang.Object value)
        {
            request.TrySetResult(value?.ToString());
        }
    }
    #endregion
}
