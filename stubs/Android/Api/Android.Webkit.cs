// Stand-in for Mono.Android's Android.Webkit: the phone's web view engine. No page is loaded or run. A web
// view records what the app asked of it (settings, URLs loaded, scripts evaluated, JavaScript interfaces
// added, its clients); the host or a test plays the page's part: ShowPage (a page starts and finishes),
// FollowLink (the page asks to navigate), CallJavascriptInterface (the page's script calls an interface),
// CookieManager.SetCookie (a site sets a cookie), and PermissionRequest (the page asks for the camera).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace Android.Webkit
{
	[Register ("android/webkit/ValueCallback", "", "Android.Webkit.IValueCallbackInvoker")]
	public interface IValueCallback : IJavaObject
	{
		void OnReceiveValue (Java.Lang.Object value);
	}

	/// <summary>Marks a method the page's script may call on an object given to AddJavascriptInterface.</summary>
	[AttributeUsage (AttributeTargets.Method)]
	public sealed class JavascriptInterfaceAttribute : Attribute
	{
	}

	[Register ("android/webkit/WebSettings", DoNotGenerateAcw = true)]
	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool DomStorageEnabled { get; set; }
	}

	[Register ("android/webkit/WebView", DoNotGenerateAcw = true)]
	public class WebView : ViewGroup
	{
		readonly List<string> loadedUrls = new List<string> ();
		readonly List<string> evaluatedScripts = new List<string> ();
		readonly Dictionary<string, Java.Lang.Object> javascriptInterfaces = new Dictionary<string, Java.Lang.Object> ();

		public WebView (Context context) : base (context) { }

		public WebSettings Settings { get; } = new WebSettings ();

		public WebViewClient WebViewClient { get; private set; }

		public WebChromeClient WebChromeClient { get; private set; }

		/// <summary>The URL of the page shown (or last asked for).</summary>
		public string Url { get; private set; }

		/// <summary>Every URL given to LoadUrl, oldest first.</summary>
		public IReadOnlyList<string> LoadedUrls => loadedUrls;

		/// <summary>Every script given to EvaluateJavascript, oldest first.</summary>
		public IReadOnlyList<string> EvaluatedScripts {
			get { lock (evaluatedScripts) return evaluatedScripts.ToArray (); }
		}

		/// <summary>The objects given to AddJavascriptInterface, by the name the page's script sees.</summary>
		public IReadOnlyDictionary<string, Java.Lang.Object> JavascriptInterfaces => javascriptInterfaces;

		public virtual void SetWebViewClient (WebViewClient client) => WebViewClient = client;

		public virtual void SetWebChromeClient (WebChromeClient client) => WebChromeClient = client;

		public virtual void AddJavascriptInterface (Java.Lang.Object @object, string name) => javascriptInterfaces [name] = @object;

		public virtual void LoadUrl (string url)
		{
			loadedUrls.Add (url);
			Url = url;
		}

		/// <summary>Records the script; no page runs it, so the callback (if any) receives null.</summary>
		public virtual void EvaluateJavascript (string script, IValueCallback resultCallback)
		{
			lock (evaluatedScripts)
				evaluatedScripts.Add (script);
			resultCallback?.OnReceiveValue (null);
		}

		#region The page's part (the host or a test)

		/// <summary>A page loads: the client hears that it started, then that it finished.</summary>
		public void ShowPage (string url)
		{
			Url = url;
			WebViewClient?.OnPageStarted (this, url, null);
			WebViewClient?.OnPageFinished (this, url);
		}

		/// <summary>The page navigates to url (a link or a script): the client may take it over, else the page loads.</summary>
		public void FollowLink (string url)
		{
			if (WebViewClient != null && WebViewClient.ShouldOverrideUrlLoading (this, url))
				return;
			ShowPage (url);
		}

		/// <summary>
		/// The page's script calls name.method(args): runs the method of the interface object exported under
		/// that name ([Export] and [JavascriptInterface], as the engine requires) and returns its result.
		/// </summary>
		public object CallJavascriptInterface (string name, string method, params object [] args)
		{
			if (!javascriptInterfaces.TryGetValue (name, out var target))
				throw new InvalidOperationException ($"The page has no '{name}' object.");
			var member = target.GetType ()
				.GetMethods (BindingFlags.Instance | BindingFlags.Public)
				.FirstOrDefault (m => m.GetCustomAttribute<ExportAttribute> ()?.Name == method && m.GetCustomAttribute<JavascriptInterfaceAttribute> () != null);
			if (member == null)
				throw new InvalidOperationException ($"'{name}' has no JavaScript method '{method}'.");
			return member.Invoke (target, args);
		}

		#endregion
	}

	[Register ("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
	public class WebViewClient : Java.Lang.Object
	{
		public virtual void OnPageStarted (WebView view, string url, Bitmap favicon) { }

		public virtual void OnPageFinished (WebView view, string url) { }

		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) => false;
	}

	[Register ("android/webkit/WebChromeClient", DoNotGenerateAcw = true)]
	public class WebChromeClient : Java.Lang.Object
	{
		public virtual void OnShowCustomView (View view, ICustomViewCallback callback) { }

		public virtual void OnHideCustomView () { }

		public virtual void OnPermissionRequest (PermissionRequest request) { }

		public virtual bool OnShowFileChooser (WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams) => false;

		[Register ("android/webkit/WebChromeClient$CustomViewCallback", "", "Android.Webkit.WebChromeClient/ICustomViewCallbackInvoker")]
		public interface ICustomViewCallback : IJavaObject
		{
			void OnCustomViewHidden ();
		}

		[Register ("android/webkit/WebChromeClient$FileChooserParams", DoNotGenerateAcw = true)]
		public abstract class FileChooserParams : Java.Lang.Object
		{
		}
	}

	/// <summary>A page's request for device resources; the host or a test creates it with what the page asks for.</summary>
	[Register ("android/webkit/PermissionRequest", DoNotGenerateAcw = true)]
	public class PermissionRequest : Java.Lang.Object
	{
		public const string ResourceVideoCapture = "android.webkit.resource.VIDEO_CAPTURE";

		readonly string [] resources;

		public PermissionRequest (Android.Net.Uri origin, params string [] resources) { Origin = origin; this.resources = resources; }

		/// <summary>The origin of the page that asks.</summary>
		public virtual Android.Net.Uri Origin { get; }

		/// <summary>The resources the app granted, or null while none was.</summary>
		public string [] Granted { get; private set; }

		public virtual string [] GetResources () => resources;

		public virtual void Grant (string [] resources) => Granted = resources;
	}

	/// <summary>
	/// The web view's cookie store, shared by every web view. A site's cookies arrive through SetCookie (the
	/// host or a test plays the site); a cookie without Expires or Max-Age lasts for the session.
	/// </summary>
	[Register ("android/webkit/CookieManager", DoNotGenerateAcw = true)]
	public class CookieManager : Java.Lang.Object
	{
		readonly List<(string Domain, string Name, string Value, bool Session)> cookies = new List<(string, string, string, bool)> ();

		public static CookieManager Instance { get; } = new CookieManager ();

		/// <summary>Stores a cookie as a Set-Cookie header from url would ("name=value; Domain=...; Max-Age=...").</summary>
		public virtual void SetCookie (string url, string value)
		{
			var parts = value.Split (';').Select (p => p.Trim ()).ToArray ();
			int equals = parts [0].IndexOf ('=');
			string name = parts [0].Substring (0, equals);
			string cookieValue = parts [0].Substring (equals + 1);
			string domain = new System.Uri (url).Host;
			bool session = true;
			foreach (var attribute in parts.Skip (1)) {
				if (attribute.StartsWith ("domain=", StringComparison.OrdinalIgnoreCase))
					domain = attribute.Substring ("domain=".Length).TrimStart ('.');
				else if (attribute.StartsWith ("expires=", StringComparison.OrdinalIgnoreCase) || attribute.StartsWith ("max-age=", StringComparison.OrdinalIgnoreCase))
					session = false;
			}
			lock (cookies) {
				cookies.RemoveAll (c => c.Domain == domain && c.Name == name);
				cookies.Add ((domain, name, cookieValue, session));
			}
		}

		/// <summary>The cookies sent to url's host ("a=1; b=2"), or null when there are none.</summary>
		public virtual string GetCookie (string url)
		{
			string host = new System.Uri (url).Host;
			lock (cookies) {
				var sent = cookies.Where (c => host == c.Domain || host.EndsWith ("." + c.Domain, StringComparison.Ordinal)).Select (c => c.Name + "=" + c.Value).ToArray ();
				return sent.Length == 0 ? null : string.Join ("; ", sent);
			}
		}

		public virtual void RemoveSessionCookies (IValueCallback callback)
		{
			lock (cookies)
				cookies.RemoveAll (c => c.Session);
			callback?.OnReceiveValue (null);
		}
	}
}
