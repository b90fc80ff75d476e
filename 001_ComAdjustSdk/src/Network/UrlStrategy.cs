/*
 * Lets managed code create and call a Java class that takes four optional strings and exposes
 * three instance methods, each taking nothing or an activity kind. Each managed call converts its
 * arguments to JNI values and dispatches through the shared _members table using the method's JNI
 * signature. The static n_ methods run the other way: when Java calls one of these methods on an
 * object backed by a managed subclass, they find the managed wrapper and invoke its override. Each
 * handler method builds its delegate on first use and caches it in the matching cb_ field.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Adjust.Sdk.Network {
	/// <summary>
	/// Binds to the existing Java class by its JNI name instead of declaring a new Java type for
	/// it.
	/// </summary>
	[Register ("com/adjust/sdk/network/UrlStrategy", DoNotGenerateAcw=true)]
	public class UrlStrategy : global::Java.Lang.Object {
		/// <summary>
		/// One shared lookup of the Java class and its constructor and method IDs, resolved from
		/// the JNI signature strings used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/adjust/sdk/network/UrlStrategy", typeof (UrlStrategy));

			/// <summary>
			/// JNI handle of the Java class itself, not of any instance.
			/// </summary>
			internal static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether the
		/// wrapper takes over the reference.
		/// </summary>
		protected UrlStrategy (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe UrlStrategy (string? baseUrlOverwrite, string? gdprUrlOverwrite, string? subscriptionUrlOverwrite, string? adjustUrlStrategy)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object was created first and this wrapper is
			// being attached to it, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Each string becomes a JNI local reference that must be freed below; a null string
			// passes as a null Java reference.
			IntPtr native_baseUrlOverwrite = JNIEnv.NewString (baseUrlOverwrite);
			IntPtr native_gdprUrlOverwrite = JNIEnv.NewString (gdprUrlOverwrite);
			IntPtr native_subscriptionUrlOverwrite = JNIEnv.NewString (subscriptionUrlOverwrite);
			IntPtr native_adjustUrlStrategy = JNIEnv.NewString (adjustUrlStrategy);
			try {
				// The four arguments go on the stack in the same order as the constructor
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_baseUrlOverwrite);
				__args [1] = new JniArgumentValue (native_gdprUrlOverwrite);
				__args [2] = new JniArgumentValue (native_subscriptionUrlOverwrite);
				__args [3] = new JniArgumentValue (native_adjustUrlStrategy);
				// The handle is set between the start and finish steps so any Java callback during
				// construction can already find this managed object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// The strings are freed whether or not construction throws, so a failing
				// constructor leaks no local references.
				JNIEnv.DeleteLocalRef (native_baseUrlOverwrite);
				JNIEnv.DeleteLocalRef (native_gdprUrlOverwrite);
				JNIEnv.DeleteLocalRef (native_subscriptionUrlOverwrite);
				JNIEnv.DeleteLocalRef (native_adjustUrlStrategy);
			}
		}

		/// <summary>
		/// Holds the delegate once it is built, so repeated registrations reuse it.
		/// </summary>
		static Delegate? cb_resetAfterSuccess;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute below and reached only by that name, which is why the
		/// unused-member warning is turned off here.
		/// </summary>
		static Delegate GetResetAfterSuccessHandler ()
		{
			if (cb_resetAfterSuccess == null)
				cb_resetAfterSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetAfterSuccess);
			return cb_resetAfterSuccess!;
		}

		/// <summary>
		/// The wrapper is looked up without taking ownership because the reference belongs to the
		/// Java caller, and the call is virtual so a managed override runs.
		/// </summary>
		static void n_ResetAfterSuccess (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.Network.UrlStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ResetAfterSuccess ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk.network']/class[@name='UrlStrategy']/method[@name='resetAfterSuccess' and count(parameter)=0]"
		[Register ("resetAfterSuccess", "()V", "GetResetAfterSuccessHandler")]
		public virtual unsafe void ResetAfterSuccess ()
		{
			// No arguments are passed, so the argument pointer is null.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("resetAfterSuccess.()V", this, null);
		}

		static Delegate? cb_shouldRetryAfterFailure_Lcom_adjust_sdk_ActivityKind_;
#pragma warning disable 0169
		static Delegate GetShouldRetryAfterFailure_Lcom_adjust_sdk_ActivityKind_Handler ()
		{
			if (cb_shouldRetryAfterFailure_Lcom_adjust_sdk_ActivityKind_ == null)
				cb_shouldRetryAfterFailure_Lcom_adjust_sdk_ActivityKind_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ShouldRetryAfterFailure_Lcom_adjust_sdk_ActivityKind_);
			return cb_shouldRetryAfterFailure_Lcom_adjust_sdk_ActivityKind_!;
		}

		/// <summary>
		/// A null Java activity kind arrives as a null wrapper, and the bool result goes back to
		/// Java as its boolean.
		/// </summary>
		static bool n_ShouldRetryAfterFailure_Lcom_adjust_sdk_ActivityKind_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activityKind)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.Network.UrlStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var activityKind = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.ActivityKind> (native_activityKind, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ShouldRetryAfterFailure (activityKind);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk.network']/class[@name='UrlStrategy']/method[@name='shouldRetryAfterFailure' and count(parameter)=1 and parameter[1][@type='com.adjust.sdk.ActivityKind']]"
		[Register ("shouldRetryAfterFailure", "(Lcom/adjust/sdk/ActivityKind;)Z", "GetShouldRetryAfterFailure_Lcom_adjust_sdk_ActivityKind_Handler")]
		public virtual unsafe bool ShouldRetryAfterFailure (global::Com.Adjust.Sdk.ActivityKind? activityKind)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null activity kind is sent to Java as a null reference.
				__args [0] = new JniArgumentValue (activityKind == null ? IntPtr.Zero : ((global::Java.Lang.Object) activityKind).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("shouldRetryAfterFailure.(Lcom/adjust/sdk/ActivityKind;)Z", this, __args);
			} finally {
				// Keeps the argument wrapper alive until the Java call returns, so its handle is
				// not released mid-call.
				global::System.GC.KeepAlive (activityKind);
			}
		}

		static Delegate? cb_targetUrlByActivityKind_Lcom_adjust_sdk_ActivityKind_;
#pragma warning disable 0169
		static Delegate GetTargetUrlByActivityKind_Lcom_adjust_sdk_ActivityKind_Handler ()
		{
			if (cb_targetUrlByActivityKind_Lcom_adjust_sdk_ActivityKind_ == null)
				cb_targetUrlByActivityKind_Lcom_adjust_sdk_ActivityKind_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_TargetUrlByActivityKind_Lcom_adjust_sdk_ActivityKind_);
			return cb_targetUrlByActivityKind_Lcom_adjust_sdk_ActivityKind_!;
		}

		/// <summary>
		/// The managed result becomes a new Java string for the caller; a null result goes back as
		/// a null reference.
		/// </summary>
		static IntPtr n_TargetUrlByActivityKind_Lcom_adjust_sdk_ActivityKind_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activityKind)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.Network.UrlStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var activityKind = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.ActivityKind> (native_activityKind, JniHandleOwnership.DoNotTransfer);
			string? __ret = __this.TargetUrlByActivityKind (activityKind);
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk.network']/class[@name='UrlStrategy']/method[@name='targetUrlByActivityKind' and count(parameter)=1 and parameter[1][@type='com.adjust.sdk.ActivityKind']]"
		[Register ("targetUrlByActivityKind", "(Lcom/adjust/sdk/ActivityKind;)Ljava/lang/String;", "GetTargetUrlByActivityKind_Lcom_adjust_sdk_ActivityKind_Handler")]
		public virtual unsafe string? TargetUrlByActivityKind (global::Com.Adjust.Sdk.ActivityKind? activityKind)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (activityKind == null ? IntPtr.Zero : ((global::Java.Lang.Object) activityKind).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("targetUrlByActivityKind.(Lcom/adjust/sdk/ActivityKind;)Ljava/lang/String;", this, __args);
				// Converts the returned Java string to a managed one and frees its local
				// reference; a null Java result gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (activityKind);
			}
		}

	}
}
