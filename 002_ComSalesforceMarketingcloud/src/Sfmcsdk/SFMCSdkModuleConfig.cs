/*
 * Lets managed code use the Java SFMCSdkModuleConfig class and its nested Builder. Managed code
 * creates a Builder, which constructs a matching Java builder, and sets the push module's
 * MarketingCloudConfig on it. Calling Build then yields the SFMCSdkModuleConfig that
 * SFMCSdk.Configure takes, as in new Builder().SetPushModuleConfig(pushConfig).Build(). Each
 * builder call runs the Java method through JNI and wraps the returned Java object as a managed
 * peer. The outer and nested types keep separate binding tables, keyed by Java class paths in
 * which $ marks the nested class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Sfmcsdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.sfmcsdk']/class[@name='SFMCSdkModuleConfig']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/sfmcsdk/SFMCSdkModuleConfig", DoNotGenerateAcw=true)]
	public sealed partial class SFMCSdkModuleConfig : global::Java.Lang.Object {

		/// <summary>
		/// Gathers the configuration of each SDK module (here the push module) for SFMCSdk.Configure.
		/// </summary>
		// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.sfmcsdk']/class[@name='SFMCSdkModuleConfig.Builder']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/sfmcsdk/SFMCSdkModuleConfig$Builder", DoNotGenerateAcw=true)]
		public sealed partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Java names nested classes Outer$Inner, so this table binds the builder class, not
			/// the outer config.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/sfmcsdk/SFMCSdkModuleConfig$Builder", typeof (Builder));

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

			/// <summary>
			/// Wraps an existing Java builder reference without creating a new Java object.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// If a Java handle is already set on this object, the Java builder already exists
				// and is not created a second time.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// Creation runs in three steps. First it starts a Java object for the runtime
					// type. Next it attaches that local reference to this peer, which takes
					// ownership. Last it runs the Java no-argument constructor on that object.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			[Register ("setPushModuleConfig", "(Lcom/salesforce/marketingcloud/MarketingCloudConfig;)Lcom/salesforce/marketingcloud/sfmcsdk/SFMCSdkModuleConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Sfmcsdk.SFMCSdkModuleConfig.Builder SetPushModuleConfig (global::Com.Salesforce.Marketingcloud.MarketingCloudConfig? pushModuleConfig)
			{
				// The signature takes a MarketingCloudConfig and returns the Builder, which is
				// what allows the calls to chain.
				const string __id = "setPushModuleConfig.(Lcom/salesforce/marketingcloud/MarketingCloudConfig;)Lcom/salesforce/marketingcloud/sfmcsdk/SFMCSdkModuleConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null config reaches Java as a null reference and is not rejected here.
					__args [0] = new JniArgumentValue ((pushModuleConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushModuleConfig).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Maps the returned handle to a managed Builder and takes over its local
					// reference, so the next chained call works on the builder Java returned.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Sfmcsdk.SFMCSdkModuleConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the config reachable until Java has read its handle.
					global::System.GC.KeepAlive (pushModuleConfig);
				}
			}

			[Register ("build", "()Lcom/salesforce/marketingcloud/sfmcsdk/SFMCSdkModuleConfig;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Sfmcsdk.SFMCSdkModuleConfig Build ()
			{
				const string __id = "build.()Lcom/salesforce/marketingcloud/sfmcsdk/SFMCSdkModuleConfig;";
				try {
					// Passes null for the argument array because build takes no arguments.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Wraps the finished Java config; SFMCSdk.Configure later hands its handle
					// back to Java.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Sfmcsdk.SFMCSdkModuleConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Binding table for the outer config class, separate from the builder's table above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/sfmcsdk/SFMCSdkModuleConfig", typeof (SFMCSdkModuleConfig));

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

		/// <summary>
		/// This internal constructor only wraps existing Java references; outside this assembly, a
		/// config is obtained from Builder.Build.
		/// </summary>
		internal SFMCSdkModuleConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
