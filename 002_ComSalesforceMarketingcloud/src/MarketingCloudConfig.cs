/*
 * Wraps the Java MarketingCloudConfig class and its nested Builder so managed code can assemble a
 * configuration: create a Builder, chain setters for ids, access token, server URL and feature
 * switches, then call Build with a context to obtain the MarketingCloudConfig. Each setter
 * forwards one value to the Java builder and wraps the Builder that Java returns, which is what
 * allows chaining. String values are copied into JNI local references freed after each call, while
 * boolean switches are passed directly. MarketingCloudConfig itself has no public constructor, so
 * Build is the only public way in this file to get one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='MarketingCloudConfig']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/MarketingCloudConfig", DoNotGenerateAcw=true)]
	public partial class MarketingCloudConfig : global::Java.Lang.Object {

		/// <summary>
		/// Collects the Marketing Cloud app settings (ids, server, feature flags); Build turns them
		/// into the push module's configuration for SFMCSdkModuleConfig.
		/// </summary>
		// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='MarketingCloudConfig.Builder']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/MarketingCloudConfig$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Peer members for the nested Java class; the $ in the JNI name marks Builder as an
			/// inner class of MarketingCloudConfig, and this binding is separate from the outer
			/// class's _members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/MarketingCloudConfig$Builder", typeof (Builder));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Builder's own members, not the outer class's, so instance calls on a builder
				// resolve against the Builder Java class.
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Reports Builder as the managed type bound to the Java builder class.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a builder Java already holds, such as the one each
			/// setter returns.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// Nonzero when the runtime is activating this wrapper for an existing Java
				// builder; in that case no new Java object is created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// The no-argument constructor needs no JNI arguments, so null is passed;
					// SetHandle binds the new local reference between the start and finish steps,
					// and passing GetType() lets a managed subclass be created through its own
					// Java type.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			[Register ("setApplicationId", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetApplicationId (string? applicationId)
			{
				// The id joins the Java method name and its JNI signature; the lookup uses it to
				// find and cache the method.
				const string __id = "setApplicationId.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				// The JNI local string is created before the try, so the finally only deletes a
				// reference that exists; it lives only for this call.
				IntPtr native_applicationId = JNIEnv.NewString (applicationId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_applicationId);
					// Nonvirtual call: the Builder class's own setApplicationId runs even on a
					// Java subclass that overrides it.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Wraps the Builder that Java returns, taking over its local reference; the !
					// marks the result as non-null for callers that chain the next setter on it.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Frees the local string reference whether the call returns or throws;
					// deleting it does not affect any reference the Java side keeps to the string.
					JNIEnv.DeleteLocalRef (native_applicationId);
				}
			}

			[Register ("setAccessToken", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetAccessToken (string? accessToken)
			{
				const string __id = "setAccessToken.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				IntPtr native_accessToken = JNIEnv.NewString (accessToken);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_accessToken);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_accessToken);
				}
			}

			/// <summary>
			/// Like the other string setters, the URL is passed as-is; this wrapper does no format
			/// check before the Java call.
			/// </summary>
			[Register ("setMarketingCloudServerUrl", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetMarketingCloudServerUrl (string? marketingCloudServerUrl)
			{
				const string __id = "setMarketingCloudServerUrl.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				IntPtr native_marketingCloudServerUrl = JNIEnv.NewString (marketingCloudServerUrl);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_marketingCloudServerUrl);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_marketingCloudServerUrl);
				}
			}

			/// <summary>
			/// Follows the SetApplicationId pattern: string to local reference, nonvirtual call,
			/// wrap the returned Builder, free the reference.
			/// </summary>
			[Register ("setMid", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetMid (string? mid)
			{
				const string __id = "setMid.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				IntPtr native_mid = JNIEnv.NewString (mid);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_mid);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_mid);
				}
			}

			[Register ("setSenderId", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetSenderId (string? senderId)
			{
				const string __id = "setSenderId.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				IntPtr native_senderId = JNIEnv.NewString (senderId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_senderId);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_senderId);
				}
			}

			/// <summary>
			/// Boolean setters need no cleanup: the value travels as a JNI boolean (Z in the
			/// signature) with no local reference, which is why their finally blocks are empty.
			/// </summary>
			[Register ("setAnalyticsEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetAnalyticsEnabled (bool analyticsEnabled)
			{
				const string __id = "setAnalyticsEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool maps straight onto the jboolean argument named by Z in the
					// signature.
					__args [0] = new JniArgumentValue (analyticsEnabled);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			[Register ("setPiAnalyticsEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetPiAnalyticsEnabled (bool piAnalyticsEnabled)
			{
				const string __id = "setPiAnalyticsEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (piAnalyticsEnabled);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			[Register ("setInboxEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetInboxEnabled (bool inboxEnabled)
			{
				const string __id = "setInboxEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (inboxEnabled);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			[Register ("setGeofencingEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetGeofencingEnabled (bool geofencingEnabled)
			{
				const string __id = "setGeofencingEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (geofencingEnabled);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			[Register ("setProximityEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetProximityEnabled (bool proximityEnabled)
			{
				const string __id = "setProximityEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (proximityEnabled);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			/// <summary>
			/// Forwards the flag to the Java builder and returns the builder for chaining, like the
			/// other switches.
			/// </summary>
			[Register ("setDelayRegistrationUntilContactKeyIsSet", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder SetDelayRegistrationUntilContactKeyIsSet (bool delayRegistrationUntilContactKeyIsSet)
			{
				const string __id = "setDelayRegistrationUntilContactKeyIsSet.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (delayRegistrationUntilContactKeyIsSet);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			/// <summary>
			/// Ends the chain: Build takes a context and returns a MarketingCloudConfig rather than
			/// a Builder, so no further setters can be chained on its result.
			/// </summary>
			[Register ("build", "(Landroid/content/Context;)Lcom/salesforce/marketingcloud/MarketingCloudConfig;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.MarketingCloudConfig Build (global::Android.Content.Context? context)
			{
				const string __id = "build.(Landroid/content/Context;)Lcom/salesforce/marketingcloud/MarketingCloudConfig;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null context goes to Java as a null reference; this wrapper does not
					// reject it.
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Wraps the returned configuration and takes ownership of Java's local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.MarketingCloudConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps context's wrapper reachable until the Java call has finished with its
					// handle.
					global::System.GC.KeepAlive (context);
				}
			}
		}

		/// <summary>
		/// Serves only MarketingCloudConfig's own runtime overrides below; no Java methods of the
		/// outer class are bound here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/MarketingCloudConfig", typeof (MarketingCloudConfig));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the outer class's JNI handle; paired with ThresholdType, which
		/// names the managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor: instances come from Build or from the runtime wrapping a Java
		/// reference.
		/// </summary>
		protected MarketingCloudConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
