/*
 * Wraps the Java SessionParameters class for passing between Java and managed code; no methods or
 * fields are bound, and construction needs an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Adjust.Sdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.adjust.sdk']/class[@name='SessionParameters']"
	[global::Android.Runtime.Register ("com/adjust/sdk/SessionParameters", DoNotGenerateAcw=true)]
	public partial class SessionParameters : global::Java.Lang.Object {
		/// <summary>
		/// One shared binding per type; the string must name the Java class exactly, since every
		/// JNI lookup for this type resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/adjust/sdk/SessionParameters", typeof (SessionParameters));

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

		protected SessionParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
