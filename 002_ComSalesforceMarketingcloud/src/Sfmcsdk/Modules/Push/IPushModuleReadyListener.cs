/*
 * Declares the managed form of the Java PushModuleReadyListener interface. A .NET object can
 * implement it and be passed to SFMCSdk.Mp, and Java then calls back through Ready with the push
 * module.
 */
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Push {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.sfmcsdk.modules.push']/interface[@name='PushModuleReadyListener']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/sfmcsdk/modules/push/PushModuleReadyListener", "", "Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Push.IPushModuleReadyListenerInvoker")]
	public partial interface IPushModuleReadyListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Maps Ready to the Java method ready, which takes a PushModuleInterface and returns void
		/// (V). The handler named on IPushModuleReadyListenerInvoker routes calls from Java into
		/// the managed Ready.
		/// </summary>
		[global::Android.Runtime.Register ("ready", "(Lcom/salesforce/marketingcloud/sfmcsdk/modules/push/PushModuleInterface;)V", "GetReady_Lcom_salesforce_marketingcloud_sfmcsdk_modules_push_PushModuleInterface_Handler:Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Push.IPushModuleReadyListenerInvoker, Maui.Salesforce.MarketingCloud.Android")]
		void Ready (global::Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Push.PushModuleInterface module);
	}
}
