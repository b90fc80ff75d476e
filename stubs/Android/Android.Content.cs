// Stand-in for Mono.Android's android.content.Context: the base of the app's activity and application
// (ContextWrapper and the rest of the Android API live in Api/).
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		protected Context () { }
		protected Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
