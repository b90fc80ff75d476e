/*
 * Binds the Java ModuleIdentity class as a .NET peer type with no members of its own. It is the
 * type that the push module's ModuleIdentity getter returns, and the runtime wraps each such Java
 * object through the protected handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Identity {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.sfmcsdk.components.identity']/class[@name='ModuleIdentity']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/sfmcsdk/components/identity/ModuleIdentity", DoNotGenerateAcw=true)]
	public partial class ModuleIdentity : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/sfmcsdk/components/identity/ModuleIdentity", typeof (ModuleIdentity));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle of the Java class held by the static table; every instance returns the same
		/// value.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ModuleIdentity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
