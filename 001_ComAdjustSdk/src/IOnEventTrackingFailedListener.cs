/*
 * Binds a Java listener interface whose single callback receives an AdjustEventFailure wrapper
 * that may be null. Java calls are routed through the invoker type named in the interface's
 * Register attribute.
 */
using Android.Runtime;

namespace Com.Adjust.Sdk {

	[global::Android.Runtime.Register ("com/adjust/sdk/OnEventTrackingFailedListener", "", "Com.Adjust.Sdk.IOnEventTrackingFailedListenerInvoker")]
	public interface IOnEventTrackingFailedListener : global::Android.Runtime.IJavaObject {
		[global::Android.Runtime.Register ("onFinishedEventTrackingFailed", "(Lcom/adjust/sdk/AdjustEventFailure;)V", "GetOnFinishedEventTrackingFailed_Lcom_adjust_sdk_AdjustEventFailure_Handler:Com.Adjust.Sdk.IOnEventTrackingFailedListenerInvoker, Maui.Adjust.Android")]
		void OnFinishedEventTrackingFailed (global::Com.Adjust.Sdk.AdjustEventFailure? p0);
	}
}
