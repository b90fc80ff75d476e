// Stand-in for Mono.Android's Android.OS: Bundle, IParcelable and the OS version (a caller sets SdkInt).
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object
	{
	}

	public interface IParcelable : IJavaObject
	{
	}

	public enum BuildVersionCodes
	{
		R = 30,
	}

	public static class Build
	{
		public static class VERSION
		{
			/// <summary>The phone's Android version: Android 11 (R) unless a caller sets another.</summary>
			public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.R;
		}
	}
}
