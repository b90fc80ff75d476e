// Stand-in for Mono.Android's Java.IO.File (a path, nothing is read or written) and Java.Util, which the app
// imports without using a type from it.
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object
	{
		public File (string pathname) { Path = pathname; }

		public static string Separator => "/";

		public string Path { get; }
	}
}

namespace Java.Util
{
	/// <summary>Holds nothing: MainActivity imports Java.Util and uses none of it.</summary>
	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed class Locale : Java.Lang.Object
	{
	}
}
