/*
 * Binds a Java callback interface with one method that receives a string, which may be null,
 * through the JNI signature (Ljava/lang/String;)V.
 */
using Android.Runtime;

namespace Com.Adjust.Sdk {

	[global::Android.Runtime.Register ("com/adjust/sdk/OnDeviceIdsRead", "", "Com.Adjust.Sdk.IOnDeviceIdsReadInvoker")]
	public interface IOnDeviceIdsRead : global::Android.Runtime.IJavaObject {
		[global::Android.Runtime.Register ("onGoogleAdIdRead", "(Ljava/lang/String;)V", "GetOnGoogleAdIdRead_Ljava_lang_String_Handler:Com.Adjust.Sdk.IOnDeviceIdsReadInvoker, Maui.Adjust.Android")]
		void OnGoogleAdIdRead (string? p0);
	}
}
