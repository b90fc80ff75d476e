/*
 * Lets managed code call the Java SFMCSdk class through JNI: its static configure and requestSdk
 * methods and its instance method mp. Each call packs its arguments as JNI handles in a
 * stack-allocated array and invokes the Java method through the shared _members table by a
 * name-and-signature key. Each call also keeps its managed arguments alive until Java returns.
 * Instances come only from existing Java references, since the sole constructor is internal and
 * takes a handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Sfmcsdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.sfmcsdk']/class[@name='SFMCSdk']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/sfmcsdk/SFMCSdk", DoNotGenerateAcw=true)]
	public sealed partial class SFMCSdk : global::Java.Lang.Object {
		/// <summary>
		/// Binds this managed type to the Java class path once. Every method below finds its Java
		/// counterpart through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/sfmcsdk/SFMCSdk", typeof (SFMCSdk));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members resolve to the Java class and managed type held by _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this peer takes ownership of
		/// that JNI handle.
		/// </summary>
		internal SFMCSdk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Starts the SDK with the modules that config holds.
		/// </summary>
		[Register ("configure", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/sfmcsdk/SFMCSdkModuleConfig;)V", "")]
		public static unsafe void Configure (global::Android.Content.Context? context, global::Com.Salesforce.Marketingcloud.Sfmcsdk.SFMCSdkModuleConfig? config)
		{
			// The key is the Java method name, a dot, then its JNI signature: a Context and an
			// SFMCSdkModuleConfig in, and V (void) out.
			const string __id = "configure.(Landroid/content/Context;Lcom/salesforce/marketingcloud/sfmcsdk/SFMCSdkModuleConfig;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument reaches Java as a null reference (IntPtr.Zero) and is not
				// rejected here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				// This is a static call, so no instance is passed, only the two-entry argument
				// array.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps both arguments reachable until the Java call has returned. Otherwise the
				// collector could release the handles that __args still carries mid-call.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (config);
			}
		}

		/// <summary>
		/// The SDK instance is handed to the listener once it is initialised.
		/// </summary>
		[Register ("requestSdk", "(Lcom/salesforce/marketingcloud/sfmcsdk/SFMCSdkReadyListener;)V", "")]
		public static unsafe void RequestSdk (global::Com.Salesforce.Marketingcloud.Sfmcsdk.ISFMCSdkReadyListener? readyListener)
		{
			const string __id = "requestSdk.(Lcom/salesforce/marketingcloud/sfmcsdk/SFMCSdkReadyListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((readyListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) readyListener).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (readyListener);
			}
		}

		/// <summary>
		/// The push module (mp) is handed to the listener once it is ready.
		/// </summary>
		[Register ("mp", "(Lcom/salesforce/marketingcloud/sfmcsdk/modules/push/PushModuleReadyListener;)V", "")]
		public unsafe void Mp (global::Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Push.IPushModuleReadyListener? readyListener)
		{
			const string __id = "mp.(Lcom/salesforce/marketingcloud/sfmcsdk/modules/push/PushModuleReadyListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((readyListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) readyListener).Handle);
				// Invokes mp on this instance's Java object without virtual dispatch, passing the
				// listener's handle.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (readyListener);
			}
		}
	}
}
