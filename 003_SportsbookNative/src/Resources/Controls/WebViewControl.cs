using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.Helpers;
using System.Net;
using Application = Microsoft.Maui.Controls.Application;
using WebView = Microsoft.Maui.Controls.WebView;

namespace Sportsbook.Native.Resources.Controls;

/// <summary>
/// Web view that hands navigation, page messages and PDF requests to bound commands, and builds the
/// scripts the platform host injects into each page.
/// </summary>
public class WebViewControl : WebView
{
    public event Action<WebViewSource>? OnUrlChanged;
    public event EventHandler<EvaluateJavaScriptAsyncRequest>? RequestEvaluateJavaScript;

    public static readonly BindableProperty NavigatingCommandProperty
        = BindableProperty.Create(
                nameof(NavigatingCommand),
                typeof(Command),
            typeof(WebViewControl),
                default(Command),
            BindingMode.TwoWay);

    public static readonly BindableProperty NavigatedCommandProperty
        = BindableProperty.Create(
                nameof(NavigatedCommand),
                typeof(Command),
            typeof(WebViewControl),
                default(Command),
            BindingMode.TwoWay);

    public static readonly BindableProperty IncomePostMessageCommandProperty
    = BindableProperty.Create(
                nameof(IncomePostMessageCommand),
                typeof(Command),
            typeof(WebViewControl),
                default(Command),
            BindingMode.TwoWay);

    public static readonly BindableProperty LastNavigatingUrlProperty
        = BindableProperty.Create(
                nameof(LastNavigatingUrl),
                typeof(string),
            typeof(WebViewControl),
                default(string),
            BindingMode.TwoWay);

    public static readonly BindableProperty CookiesUrlProperty
       = BindableProperty.Create(
               nameof(CookiesUrl),
               typeof(string),
           typeof(WebViewControl),
               default(string),
           BindingMode.TwoWay);

    public static readonly BindableProperty CookieNamesProperty
       = BindableProperty.Create(
               nameof(CookieNames),
               typeof(string),
           typeof(WebViewControl),
               default(string),
           BindingMode.TwoWay);

    public static readonly BindableProperty CurrentCookiesProperty
        = BindableProperty.Create(
                nameof(CurrentCookies),
                typeof(List<Cookie>),
            typeof(WebViewControl),
                default(List<Cookie>),
            BindingMode.TwoWay);

    public static readonly BindableProperty EvaluateJavaScriptCommandProperty
        = BindableProperty.Create(
                nameof(EvaluateJavaScriptCommand),
                typeof(Command),
            typeof(WebViewControl),
                default(Command?),
            BindingMode.TwoWay);

    public static readonly BindableProperty SetLocalStorageParamsProperty
        = BindableProperty.Create(
                nameof(SetLocalStorageParams),
                typeof(bool),
            typeof(WebViewControl),
                default(bool),
            BindingMode.TwoWay);

    public static readonly BindableProperty ListenPostMessagesProperty
        = BindableProperty.Create(
                nameof(ListenPostMessages),
                typeof(bool),
            typeof(WebViewControl),
                default,
            BindingMode.TwoWay);

    public static readonly BindableProperty AddAxeptioParamsProperty
        = BindableProperty.Create(
            nameof(AddAxeptioParams),
            typeof(bool),
            typeof(WebViewControl),
                default,
            BindingMode.TwoWay);

    public static readonly BindableProperty AddDomainProperty
        = BindableProperty.Create(
                nameof(AddDomain),
                typeof(bool),
            typeof(WebViewControl),
                default,
            BindingMode.TwoWay);

    public static readonly BindableProperty CleanSessionCookiesOnLoadProperty
        = BindableProperty.Create(
                nameof(CleanSessionCookiesOnLoad),
                typeof(bool),
            typeof(WebViewControl),
                false,
            BindingMode.TwoWay);

    public static readonly BindableProperty OpenPdfCommandProperty
        = BindableProperty.Create(
                nameof(OpenPdfCommand),
                typeof(Command),
            typeof(WebViewControl),
                default(Command),
            BindingMode.TwoWay);

    /// <summary>
    /// Actions for each time web view start navigation
    /// In Url 'param' will be available, if any
    /// </summary>
    public Command? NavigatingCommand
    {
        get => (Command)GetValue(NavigatingCommandProperty);
        set => SetValue(NavigatingCommandProperty, value);
    }

    /// <summary>
    /// Actions for each time web view complete navigation
    /// In Url 'param' will be available, if any
    /// </summary>
    public Command? NavigatedCommand
    {
        get => (Command)GetValue(NavigatedCommandProperty);
        set => SetValue(NavigatedCommandProperty, value);
    }

    /// <summary>
    /// Actions that will received from PostMessages from web view
    /// </summary>
    public Command? IncomePostMessageCommand
    {
        get => (Command)GetValue(IncomePostMessageCommandProperty);
        set => SetValue(IncomePostMessageCommandProperty, value);
    }

    /// <summary>
    /// For external access to current url
    /// </summary>
    public string? LastNavigatingUrl
    {
        get => (string?)GetValue(LastNavigatingUrlProperty);
        set => SetValue(LastNavigatingUrlProperty, value);
    }

    /// <summary>
    /// Use to add especific cookies using an url
    /// </summary>
    public string? CookiesUrl
    {
        get => (string?)GetValue(CookiesUrlProperty);
        set => SetValue(CookiesUrlProperty, value);
    }

    /// <summary>
    /// Use with CookiesUrl property to add especific cookies and not all of it
    /// </summary>
    public string? CookieNames
    {
        get => (string?)GetValue(CookieNamesProperty);
        set => SetValue(CookieNamesProperty, value);
    }

    /// <summary>
    /// Tell the webview to add a list of cookies
    /// </summary>
    public List<Cookie> CurrentCookies
    {
        get => (List<Cookie>)GetValue(CurrentCookiesProperty);
        set => SetValue(CurrentCookiesProperty, value);
    }

    /// <summary>
    /// Use to manual evaluate javascript code
    /// </summary>
    public Command? EvaluateJavaScriptCommand
    {
        get => (Command?)GetValue(EvaluateJavaScriptCommandProperty);
        set => SetValue(EvaluateJavaScriptCommandProperty, value);
    }

    /// <summary>
    /// Use to customize localStorage through a javascript instruction
    /// </summary>
    public bool SetLocalStorageParams
    {
        get => (bool)GetValue(SetLocalStorageParamsProperty);
        set => SetValue(SetLocalStorageParamsProperty, value);
    }

    /// <summary>
    /// Use to add a javascript instruction that allow web view receive post message
    /// </summary>
    public bool ListenPostMessages
    {
        get => (bool)GetValue(ListenPostMessagesProperty);
        set => SetValue(ListenPostMessagesProperty, value);
    }

    /// <summary>
    /// Use to add some cookies
    /// </summary>
    public bool AddAxeptioParams
    {
        get => (bool)GetValue(AddAxeptioParamsProperty);
        set => SetValue(AddAxeptioParamsProperty, value);
    }

    /// <summary>
    /// Use to add the current domain through a javascript instruction
    /// </summary>
    public bool AddDomain
    {
        get => (bool)GetValue(AddDomainProperty);
        set => SetValue(AddDomainProperty, value);
    }

    /// <summary>
    /// Use to delete cookies for cleaning the session
    /// </summary>
    public bool CleanSessionCookiesOnLoad
    {
        get => (bool)GetValue(CleanSessionCookiesOnLoadProperty);
        set => SetValue(CleanSessionCookiesOnLoadProperty, value);
    }

    /// <summary>
    /// Set and get url for open pdf file
    /// </summary>
    public Command? OpenPdfCommand
    {
        get => (Command)GetValue(OpenPdfCommandProperty);
        set => SetValue(OpenPdfCommandProperty, value);
    }


    public WebViewControl()
    {
        // Raises OnUrlChanged only for changes to Source; other property changes are ignored.
        PropertyChanged += (sender, e) =>
        {
            if (e.PropertyName == "Source")
                OnUrlChanged?.Invoke(this.Source);
        };

        // Empty or non-string parameters are dropped silently, so nothing is evaluated and nothing
        // is logged.
        EvaluateJavaScriptCommand = new Command(data =>
        {
            try
            {
                // The request is dispatched to the UI thread, since the handler listening on
                // RequestEvaluateJavaScript evaluates script on the platform web view.
                if (data is not null && data is string script && !string.IsNullOrEmpty(script))
                    Application.Current!.Dispatcher.Dispatch(() =>
                    {
                        // Handler exceptions are logged here, because this lambda runs after the
                        // outer try has already returned and so the outer catch cannot log them.
                        try
                        {
                            RequestEvaluateJavaScript?.Invoke(this, new EvaluateJavaScriptAsyncRequest(script));
                        }
                        catch (Exception ex) { SystemResources.LogError(ex); }
                    });
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        });
    }

    /// <summary>
    /// Call it to trigger NavigatingCommand
    /// </summary>
    public void WebViewNavigating(string url)
    {
        // Set before the command runs, so a NavigatingCommand handler that reads LastNavigatingUrl
        // sees the new URL.
        LastNavigatingUrl = url;
        NavigatingCommand?.Execute(url);
    }

    /// <summary>
    /// Call it to trigger NavigatedCommand
    /// </summary>
    public void WebViewNavigated(string url)
    {
        NavigatedCommand?.Execute(url);
    }

    /// <summary>
    /// Call it to trigger OpenPdfCommand
    /// </summary>
    public void OpenPdf(string url)
    {
        OpenPdfCommand?.Execute(url);
    }

    /// <summary>
    /// Call it to trigger IncomePostMessageCommand
    /// </summary>
    public void InvokeAction(string data)
    {
        IncomePostMessageCommand?.Execute(data);
    }

    /// <summary>
    /// Get a javascript script that will be used to customize the web view localStorage keys
    /// Call it inside javascript injection used by web host
    /// </summary>
    public string? LoadLocalStorage()
    {
        try
        {
            // Returns an empty string rather than null when disabled, so a caller can concatenate
            // the result without a null check. Null is returned only after an exception.
            if (!SetLocalStorageParams) return string.Empty;

            string scrollListenerScript = string.Empty;

            // The two platforms use different bridges: Android calls nativeapp.message with a JSON
            // string, while iOS posts an object to the webkit handler named mobileapp. Any other
            // platform gets no scroll listener.
            if (DeviceInfo.Platform == DevicePlatform.Android)
                scrollListenerScript = "window.addEventListener('scroll', (event) => {nativeapp.message(JSON.stringify({'action':'scrollY', 'payload': {'amount': this.scrollY}}))});";
            else if (DeviceInfo.Platform == DevicePlatform.iOS)
                scrollListenerScript = "window.addEventListener('scroll', (event) => {window.webkit.messageHandlers.mobileapp.postMessage({'action':'scrollY', 'payload': {'amount': this.scrollY}})});";

            // Values are placed inside single-quoted JavaScript literals without escaping, so a
            // value that contains a quote ends the literal early. The theme is the AppTheme name
            // lowercased, as PostMessageHelper.GetThemePostMessage sends it, so Dark becomes 'dark'.
            string script = scrollListenerScript +
                $"window.localStorage.setItem('platform', '{DeviceInfo.Platform}');" +
                $"window.localStorage.setItem('sb-lang', '{Settings.CurrentLanguage}');" +
                $"window.localStorage.setItem('sb-theme', '{((AppTheme)Settings.SelectedTheme).ToString().ToLower()}');" +
                $"window.localStorage.setItem('activePage', '{SystemResources.Resources.CurrentSportRoute}');";

            // With a null Config or Domain this writes window.domain='', because a null inside
            // string concatenation becomes empty.
            if (AddDomain)
                script += "window.domain='" + ConfigHelper.Static.Config?.Domain?.Current + "';";

            // With a token, it is merged into any existing window.sports object. Without one, the
            // stored auth token is blanked, so a previous login does not carry over into the page.
            if (!String.IsNullOrEmpty(SystemResources.Resources.SportAuthToken))
                script += "window.sports={...window.sports??{},authToken:'" + SystemResources.Resources.SportAuthToken + "'};";
            else
                script += "window.localStorage.setItem('sb_user_state_authToken', '');";

            // Appended last, so the DOMContentLoaded listener is registered only when
            // SetLocalStorageParams is true and the earlier steps have not thrown.
            // LoadDocumentScript can return null, which concatenates as empty.
            script += LoadDocumentScript();

            return script;
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }

        return null;
    }

    /// <summary>
    /// Returns null on platforms other than Android and iOS. The message uses the same bridge as
    /// the scroll listener above.
    /// </summary>
    public string? LoadDocumentScript()
    {
        try
        {
            if (DeviceInfo.Platform == DevicePlatform.Android)
                return "window.document.addEventListener('DOMContentLoaded', function(event) {nativeapp.message(JSON.stringify({'action':'documentloaded'}))});";
            else if (DeviceInfo.Platform == DevicePlatform.iOS)
                return "window.document.addEventListener('DOMContentLoaded', function(event) {window.webkit.messageHandlers.mobileapp.postMessage({'action':'documentloaded'})});";
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }

        return null;
    }

}
