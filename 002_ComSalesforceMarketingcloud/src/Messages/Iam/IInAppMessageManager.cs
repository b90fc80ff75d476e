using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Messages.Iam {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/iam/InAppMessageManager", "", "Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerInvoker")]
	public partial interface IInAppMessageManager : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
