/*
 * Binds the abstract Java CdpModuleInterface class as an abstract .NET peer that also implements
 * IModuleInterface. It binds no methods itself. The runtime reaches Java objects of this class
 * through the static peer-member table and the protected handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Cdp {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.sfmcsdk.modules.cdp']/class[@name='CdpModuleInterface']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/sfmcsdk/modules/cdp/CdpModuleInterface", DoNotGenerateAcw=true)]
	public abstract partial class CdpModuleInterface : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.IModuleInterface {
		/// <summary>
		/// Names the abstract Java class here; a subclass with its own table, as the push module's
		/// invoker has, reports its own managed type instead.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/sfmcsdk/modules/cdp/CdpModuleInterface", typeof (CdpModuleInterface));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CdpModuleInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
