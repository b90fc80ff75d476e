/*
 * Binds a Java listener interface whose single callback receives an AdjustSessionFailure wrapper
 * that may be null. The Register attributes map the interface and its method to their Java names
 * and JNI signature.
 */
using Android.Runtime;

namespace Com.Adjust.Sdk {

	[global::Android.Runtime.Register ("com/adjust/sdk/OnSessionTrackingFailedListener", "", "Com.Adjust.Sdk.IOnSessionTrackingFailedListenerInvoker")]
	public interface IOnSessionTrackingFailedListener : global::Android.Runtime.IJavaObject {
		[global::Android.Runtime.Register ("onFinishedSessionTrackingFailed", "(Lcom/adjust/sdk/AdjustSessionFailure;)V", "GetOnFinishedSessionTrackingFailed_Lcom_adjust_sdk_AdjustSessionFailure_Handler:Com.Adjust.Sdk.IOnSessionTrackingFailedListenerInvoker, Maui.Adjust.Android")]
		void OnFinishedSessionTrackingFailed (global::Com.Adjust.Sdk.AdjustSessionFailure? p0);
	}
}
