using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Analytics {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.analytics']/interface[@name='AnalyticsManager']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/analytics/AnalyticsManager", "", "Com.Salesforce.Marketingcloud.Analytics.IAnalyticsManagerInvoker")]
	public partial interface IAnalyticsManager : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
