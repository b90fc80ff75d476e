/*
 * Declares the .NET side of a Java listener interface, so .NET code can implement it and receive
 * two callbacks from Java: one that takes no arguments and one that takes an int. Each member maps
 * to a Java method by name and JNI signature.
 */
using Android.Runtime;

namespace Com.Android.Installreferrer.Api {

	[global::Android.Runtime.Register ("com/android/installreferrer/api/InstallReferrerStateListener", "", "Com.Android.Installreferrer.Api.IInstallReferrerStateListenerInvoker")]
	public interface IInstallReferrerStateListener : global::Android.Runtime.IJavaObject {
		[global::Android.Runtime.Register ("onInstallReferrerServiceDisconnected", "()V", "GetOnInstallReferrerServiceDisconnectedHandler:Com.Android.Installreferrer.Api.IInstallReferrerStateListenerInvoker, Maui.Adjust.Android")]
		void OnInstallReferrerServiceDisconnected ();

		/// <summary>
		/// The JNI signature (I)V means a single Java int argument and a void return. Java calls
		/// reach .NET through the handler resolved on the invoker type.
		/// </summary>
		[global::Android.Runtime.Register ("onInstallReferrerSetupFinished", "(I)V", "GetOnInstallReferrerSetupFinished_IHandler:Com.Android.Installreferrer.Api.IInstallReferrerStateListenerInvoker, Maui.Adjust.Android")]
		void OnInstallReferrerSetupFinished ([global::Android.Runtime.IntDefAttribute (Type = "", Fields = new string[] { "" , "" , "" , "" , "" })] int p0);
	}
}
