/*
 * Binds a Java listener interface whose single callback receives an AdjustEventSuccess wrapper
 * that may be null. Java calls reach .NET implementations through the handler looked up on the
 * named invoker type.
 */
using Android.Runtime;

namespace Com.Adjust.Sdk {

	[global::Android.Runtime.Register ("com/adjust/sdk/OnEventTrackingSucceededListener", "", "Com.Adjust.Sdk.IOnEventTrackingSucceededListenerInvoker")]
	public interface IOnEventTrackingSucceededListener : global::Android.Runtime.IJavaObject {
		[global::Android.Runtime.Register ("onFinishedEventTrackingSucceeded", "(Lcom/adjust/sdk/AdjustEventSuccess;)V", "GetOnFinishedEventTrackingSucceeded_Lcom_adjust_sdk_AdjustEventSuccess_Handler:Com.Adjust.Sdk.IOnEventTrackingSucceededListenerInvoker, Maui.Adjust.Android")]
		void OnFinishedEventTrackingSucceeded (global::Com.Adjust.Sdk.AdjustEventSuccess? p0);
	}
}
