/*
 * Wraps the Java AdjustConfig class: the constructor builds a Java config from a context, app
 * token and environment string and binds it to this wrapper. SetAppSecret then passes five longs
 * to that same Java object, so it needs a constructed instance. Strings live as JNI local
 * references only for the constructor call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Adjust.Sdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustConfig']"
	[global::Android.Runtime.Register ("com/adjust/sdk/AdjustConfig", DoNotGenerateAcw=true)]
	public partial class AdjustConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustConfig']/field[@name='ENVIRONMENT_PRODUCTION']"
		[Register ("ENVIRONMENT_PRODUCTION")]
		public const string EnvironmentProduction = (string) "production";

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/adjust/sdk/AdjustConfig", typeof (AdjustConfig));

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

		protected AdjustConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustConfig']/constructor[@name='AdjustConfig' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe AdjustConfig (global::Android.Content.Context? context, string? appToken, string? environment) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";

			// Set when the runtime is activating this wrapper for an existing Java object; in that
			// case no second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Each string becomes a JNI local reference that the finally block frees whether or
			// not construction throws.
			IntPtr native_appToken = JNIEnv.NewString (appToken);
			IntPtr native_environment = JNIEnv.NewString (environment);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_appToken);
				__args [2] = new JniArgumentValue (native_environment);
				// Creation is split so SetHandle can bind the new reference between the start and
				// finish steps; passing GetType() lets a managed subclass be created through its
				// own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appToken);
				JNIEnv.DeleteLocalRef (native_environment);
				// Keeps context's wrapper reachable until the Java call has used its handle, so
				// its reference is not released mid-call.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustConfig']/method[@name='setAppSecret' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='long'] and parameter[5][@type='long']]"
		[Register ("setAppSecret", "(JJJJJ)V", "")]
		public unsafe void SetAppSecret (long secretId, long info1, long info2, long info3, long info4)
		{
			const string __id = "setAppSecret.(JJJJJ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (secretId);
				__args [1] = new JniArgumentValue (info1);
				__args [2] = new JniArgumentValue (info2);
				__args [3] = new JniArgumentValue (info3);
				__args [4] = new JniArgumentValue (info4);
				// Nonvirtual dispatch runs AdjustConfig's own Java setAppSecret even if a Java
				// subclass overrides it; the five values pass unchanged as JNI longs, in parameter
				// order.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}
}
