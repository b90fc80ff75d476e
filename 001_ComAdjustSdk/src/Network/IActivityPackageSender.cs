using Android.Runtime;

namespace Com.Adjust.Sdk.Network {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.adjust.sdk.network']/interface[@name='IActivityPackageSender']"
	[global::Android.Runtime.Register ("com/adjust/sdk/network/IActivityPackageSender", "", "Com.Adjust.Sdk.Network.IActivityPackageSenderInvoker")]
	public partial interface IActivityPackageSender : global::Android.Runtime.IJavaObject {
	}
}
