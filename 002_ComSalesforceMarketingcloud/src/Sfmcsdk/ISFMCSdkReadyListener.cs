/*
 * Declares the .NET side of a Java callback interface with one method, Ready, which receives the
 * SDK object.
 */
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Sfmcsdk {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.sfmcsdk']/interface[@name='SFMCSdkReadyListener']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/sfmcsdk/SFMCSdkReadyListener", "", "Com.Salesforce.Marketingcloud.Sfmcsdk.ISFMCSdkReadyListenerInvoker")]
	public partial interface ISFMCSdkReadyListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Maps Ready to the Java method ready with its JNI signature, and names the handler that
		/// routes Java calls to a .NET implementation.
		/// </summary>
		[global::Android.Runtime.Register ("ready", "(Lcom/salesforce/marketingcloud/sfmcsdk/SFMCSdk;)V", "GetReady_Lcom_salesforce_marketingcloud_sfmcsdk_SFMCSdk_Handler:Com.Salesforce.Marketingcloud.Sfmcsdk.ISFMCSdkReadyListenerInvoker, Maui.Salesforce.MarketingCloud.Android")]
		void Ready (global::Com.Salesforce.Marketingcloud.Sfmcsdk.SFMCSdk sdk);
	}
}
