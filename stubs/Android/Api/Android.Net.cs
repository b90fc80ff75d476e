// Stand-in for Mono.Android's Android.Net.Uri (file URIs and parsed addresses) and Android.Provider.MediaStore's names.
using Android.OS;
using Android.Runtime;

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public sealed class Uri : Java.Lang.Object, IParcelable
	{
		readonly string uri;

		Uri (string uri) { this.uri = uri; }

		/// <summary>
		/// Path is not encoded here, unlike Android.
		/// </summary>
		public static Uri FromFile (Java.IO.File file) => new Uri ("file://" + file.Path);

		public static Uri Parse (string uriString) => new Uri (uriString);

		public string Host => System.Uri.TryCreate (uri, System.UriKind.Absolute, out var parsed) && parsed.Host.Length > 0 ? parsed.Host : null;

		public override string ToString () => uri;
	}
}

namespace Android.Provider
{
	public static class MediaStore
	{
		public const string ActionPickImages = "android.provider.action.PICK_IMAGES";
		public const string ExtraOutput = "output";
	}
}
