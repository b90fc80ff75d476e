using Android.Runtime;

namespace Com.Adjust.Sdk {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.adjust.sdk']/interface[@name='IActivityHandler']"
	[global::Android.Runtime.Register ("com/adjust/sdk/IActivityHandler", "", "Com.Adjust.Sdk.IActivityHandlerInvoker")]
	public partial interface IActivityHandler : global::Android.Runtime.IJavaObject {
	}
}
