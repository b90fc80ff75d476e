using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Adjust.Sdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.adjust.sdk']/class[@name='Adjust']"
	[global::Android.Runtime.Register ("com/adjust/sdk/Adjust", DoNotGenerateAcw=true)]
	public partial class Adjust : global::Java.Lang.Object {
		/// <summary>
		/// Every member of Adjust is static: the calls go to the Java class itself, so no instance
		/// is ever created on the managed side.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/adjust/sdk/Adjust", typeof (Adjust));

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

		protected Adjust (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public static unsafe string? Adid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='Adjust']/method[@name='getAdid' and count(parameter)=0]"
			[Register ("getAdid", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAdid.()Ljava/lang/String;";
				try {
					// Null until the SDK has been given an adid by the Adjust backend.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='Adjust']/method[@name='getGoogleAdId' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.adjust.sdk.OnDeviceIdsRead']]"
		[Register ("getGoogleAdId", "(Landroid/content/Context;Lcom/adjust/sdk/OnDeviceIdsRead;)V", "")]
		public static unsafe void GetGoogleAdId (global::Android.Content.Context? context, global::Com.Adjust.Sdk.IOnDeviceIdsRead? onDeviceIdRead)
		{
			const string __id = "getGoogleAdId.(Landroid/content/Context;Lcom/adjust/sdk/OnDeviceIdsRead;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The ad id is read on a background thread and handed to onDeviceIdRead later, so
				// the listener must be a Java object that outlives this call.
				__args [1] = new JniArgumentValue ((onDeviceIdRead == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onDeviceIdRead).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (onDeviceIdRead);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='Adjust']/method[@name='onCreate' and count(parameter)=1 and parameter[1][@type='com.adjust.sdk.AdjustConfig']]"
		[Register ("onCreate", "(Lcom/adjust/sdk/AdjustConfig;)V", "")]
		public static unsafe void OnCreate (global::Com.Adjust.Sdk.AdjustConfig? adjustConfig)
		{
			const string __id = "onCreate.(Lcom/adjust/sdk/AdjustConfig;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((adjustConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adjustConfig).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (adjustConfig);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='Adjust']/method[@name='onPause' and count(parameter)=0]"
		[Register ("onPause", "()V", "")]
		public static unsafe void OnPause ()
		{
			const string __id = "onPause.()V";
			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='Adjust']/method[@name='onResume' and count(parameter)=0]"
		[Register ("onResume", "()V", "")]
		public static unsafe void OnResume ()
		{
			const string __id = "onResume.()V";
			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='Adjust']/method[@name='trackEvent' and count(parameter)=1 and parameter[1][@type='com.adjust.sdk.AdjustEvent']]"
		[Register ("trackEvent", "(Lcom/adjust/sdk/AdjustEvent;)V", "")]
		public static unsafe void TrackEvent (global::Com.Adjust.Sdk.AdjustEvent? adjustEvent)
		{
			const string __id = "trackEvent.(Lcom/adjust/sdk/AdjustEvent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((adjustEvent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adjustEvent).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (adjustEvent);
			}
		}
	}
}
