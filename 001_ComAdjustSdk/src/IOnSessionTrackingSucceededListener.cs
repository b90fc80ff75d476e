/*
 * Binds a Java listener interface whose single callback receives an AdjustSessionSuccess wrapper
 * that may be null. The Register attributes tie the method to its Java name, JNI signature and
 * handler on the invoker type.
 */
using Android.Runtime;

namespace Com.Adjust.Sdk {

	[global::Android.Runtime.Register ("com/adjust/sdk/OnSessionTrackingSucceededListener", "", "Com.Adjust.Sdk.IOnSessionTrackingSucceededListenerInvoker")]
	public interface IOnSessionTrackingSucceededListener : global::Android.Runtime.IJavaObject {
		[global::Android.Runtime.Register ("onFinishedSessionTrackingSucceeded", "(Lcom/adjust/sdk/AdjustSessionSuccess;)V", "GetOnFinishedSessionTrackingSucceeded_Lcom_adjust_sdk_AdjustSessionSuccess_Handler:Com.Adjust.Sdk.IOnSessionTrackingSucceededListenerInvoker, Maui.Adjust.Android")]
		void OnFinishedSessionTrackingSucceeded (global::Com.Adjust.Sdk.AdjustSessionSuccess? p0);
	}
}
