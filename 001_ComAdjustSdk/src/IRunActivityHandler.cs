/*
 * Binds a Java callback interface with one method, Run, so .NET code can implement the Java run
 * method, which receives an ActivityHandler reference that may be null.
 */
using Android.Runtime;

namespace Com.Adjust.Sdk {

	[global::Android.Runtime.Register ("com/adjust/sdk/IRunActivityHandler", "", "Com.Adjust.Sdk.IRunActivityHandlerInvoker")]
	public interface IRunActivityHandler : global::Android.Runtime.IJavaObject {
		[global::Android.Runtime.Register ("run", "(Lcom/adjust/sdk/ActivityHandler;)V", "GetRun_Lcom_adjust_sdk_ActivityHandler_Handler:Com.Adjust.Sdk.IRunActivityHandlerInvoker, Maui.Adjust.Android")]
		void Run (global::Com.Adjust.Sdk.ActivityHandler? p0);
	}
}
