/*
 * Binds a Java package-handling interface to .NET, exposing operations to set the handler up,
 * queue ActivityPackage objects, control sending and tear it down. Each member maps to a Java
 * method by name and JNI signature. Calls from Java reach .NET implementations through handler
 * methods looked up on the invoker type in the Maui.Adjust.Android assembly.
 */
using Android.Runtime;

namespace Com.Adjust.Sdk {

	[global::Android.Runtime.Register ("com/adjust/sdk/IPackageHandler", "", "Com.Adjust.Sdk.IPackageHandlerInvoker")]
	public interface IPackageHandler : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The parameter is a Java object reference of type com.adjust.sdk.ActivityPackage, and its
		/// nullable C# type admits a null reference.
		/// </summary>
		[global::Android.Runtime.Register ("addPackage", "(Lcom/adjust/sdk/ActivityPackage;)V", "GetAddPackage_Lcom_adjust_sdk_ActivityPackage_Handler:Com.Adjust.Sdk.IPackageHandlerInvoker, Maui.Adjust.Android")]
		void AddPackage (global::Com.Adjust.Sdk.ActivityPackage? p0);

		[global::Android.Runtime.Register ("flush", "()V", "GetFlushHandler:Com.Adjust.Sdk.IPackageHandlerInvoker, Maui.Adjust.Android")]
		void Flush ();

		/// <summary>
		/// In the JNI signature the Z marks p2 as a Java boolean, mapped to bool. The other three
		/// arguments are Java object references, so each may be null.
		/// </summary>
		[global::Android.Runtime.Register ("init", "(Lcom/adjust/sdk/IActivityHandler;Landroid/content/Context;ZLcom/adjust/sdk/network/IActivityPackageSender;)V", "GetInit_Lcom_adjust_sdk_IActivityHandler_Landroid_content_Context_ZLcom_adjust_sdk_network_IActivityPackageSender_Handler:Com.Adjust.Sdk.IPackageHandlerInvoker, Maui.Adjust.Android")]
		void Init (global::Com.Adjust.Sdk.IActivityHandler? p0, global::Android.Content.Context? p1, bool p2, global::Com.Adjust.Sdk.Network.IActivityPackageSender? p3);

		[global::Android.Runtime.Register ("pauseSending", "()V", "GetPauseSendingHandler:Com.Adjust.Sdk.IPackageHandlerInvoker, Maui.Adjust.Android")]
		void PauseSending ();

		[global::Android.Runtime.Register ("resumeSending", "()V", "GetResumeSendingHandler:Com.Adjust.Sdk.IPackageHandlerInvoker, Maui.Adjust.Android")]
		void ResumeSending ();

		[global::Android.Runtime.Register ("sendFirstPackage", "()V", "GetSendFirstPackageHandler:Com.Adjust.Sdk.IPackageHandlerInvoker, Maui.Adjust.Android")]
		void SendFirstPackage ();

		[global::Android.Runtime.Register ("teardown", "()V", "GetTeardownHandler:Com.Adjust.Sdk.IPackageHandlerInvoker, Maui.Adjust.Android")]
		void Teardown ();

		/// <summary>
		/// Takes a SessionParameters reference, and the void return in
		/// (Lcom/adjust/sdk/SessionParameters;)V means nothing comes back to the caller.
		/// </summary>
		[global::Android.Runtime.Register ("updatePackages", "(Lcom/adjust/sdk/SessionParameters;)V", "GetUpdatePackages_Lcom_adjust_sdk_SessionParameters_Handler:Com.Adjust.Sdk.IPackageHandlerInvoker, Maui.Adjust.Android")]
		void UpdatePackages (global::Com.Adjust.Sdk.SessionParameters? p0);
	}
}
