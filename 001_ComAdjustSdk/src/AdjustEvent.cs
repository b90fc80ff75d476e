/*
 * Wraps the Java class com/adjust/sdk/AdjustEvent so that managed code can do several things with
 * it: create an event from a token, attach callback and partner key/value pairs, set callback and
 * order identifiers, set revenue with a currency, and ask the Java object whether it is valid.
 * Every public member turns its managed arguments into JNI values, calls the Java method named by
 * a "name.signature" key through the shared static _members table, and releases the temporary
 * local references it created. Each virtual member is paired with a lazily cached delegate and a
 * static n_ method, both named in its Register attribute. That pairing lets a call arriving from
 * Java reach the managed member, including an override in a subclass. The constructor must succeed
 * before any other member is used, because all of them act on the Java handle it stores.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Adjust.Sdk {
	using Android = global::Android;
	// Metadata.xml XPath class reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEvent']"
	[global::Android.Runtime.Register ("com/adjust/sdk/AdjustEvent", DoNotGenerateAcw=true)]
	public partial class AdjustEvent : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle for com/adjust/sdk/AdjustEvent, read from the peer type held by
		/// _members; the new modifier hides the base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so base-level lookups resolve
		/// against the AdjustEvent Java class rather than java/lang/Object.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1021:AvoidChangingAccessorVisibility", Justification = "Required to match access modifier on overridden member.")]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class the Java class and managed type
		/// where this binding sits, which it compares against the runtime type to tell a plain
		/// AdjustEvent from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CQ1033:IJniNameProviderNonVirtualMemberNotOverridden", Justification = "Required for protected members.")]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CQ1033:IJniNameProviderNonVirtualMemberNotOverridden", Justification = "Required for protected members.")]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer says whether this wrapper takes over the
		/// given reference or leaves it with the caller.
		/// </summary>
		protected AdjustEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEvent']/constructor[@name='AdjustEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe AdjustEvent (string? eventToken) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached to this instance, so
			// creating a second Java object is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The token becomes a Java string local reference; deleting it in finally does not
			// affect any reference the Java constructor keeps to the string.
			IntPtr native_eventToken = Android.Runtime.JNIEnv.NewString (eventToken);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_eventToken);
				// Creation is split in two: StartCreateInstance allocates the Java object for the
				// runtime type, SetHandle binds it to this wrapper and takes over the local
				// reference, and FinishCreateInstance runs the (String) constructor with the same
				// argument buffer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_eventToken);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed isValid path; it is built on first request and
		/// reused afterwards.
		/// </summary>
		static Delegate? cb_isValid;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute on IsValid rather than called directly,
		/// so renaming it without updating that string breaks the Java-to-managed link.
		/// </summary>
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsValid);
			return cb_isValid;
		}

		/// <summary>
		/// Entry point for Java calls to isValid: finds or creates the managed wrapper for
		/// native__this without taking ownership of the caller's reference, then reads the virtual
		/// IsValid so that a managed override answers.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Adjust.Sdk.AdjustEvent __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.AdjustEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsValid;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEvent']/method[@name='isValid' and count(parameter)=0]"
		public virtual unsafe bool IsValid {
			[global::Android.Runtime.Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				// Lookup key in name.signature form; ()Z is a method with no arguments that
				// returns a Java boolean.
				const string __id = "isValid.()Z";

				try {
					// Passes null as the argument pointer because the method takes no arguments;
					// the Java boolean comes back directly as a bool.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to addCallbackParameter, created lazily by the handler
		/// getter below.
		/// </summary>
		static Delegate? cb_addCallbackParameter_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddCallbackParameter_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addCallbackParameter_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addCallbackParameter_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddCallbackParameter_Ljava_lang_String_Ljava_lang_String_);
			return cb_addCallbackParameter_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both incoming Java strings to managed strings while leaving their references
		/// with the caller, then forwards them to the virtual AddCallbackParameter.
		/// </summary>
		static void n_AddCallbackParameter_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Adjust.Sdk.AdjustEvent __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.AdjustEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string? value = Android.Runtime.JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.AddCallbackParameter (key, value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEvent']/method[@name='addCallbackParameter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("addCallbackParameter", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddCallbackParameter_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddCallbackParameter (string? key, string? value)
		{
			// The signature (Ljava/lang/String;Ljava/lang/String;)V takes two Java strings and
			// returns nothing.
			const string __id = "addCallbackParameter.(Ljava/lang/String;Ljava/lang/String;)V";

			// Both arguments are turned into Java string local references up front; the finally
			// block deletes both after the call returns or throws.
			IntPtr native_key = Android.Runtime.JNIEnv.NewString (key);
			IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				// Stack buffer in Java parameter order, key then value; it only has to live for
				// the duration of the call.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to addPartnerParameter; it follows the same lazy pattern
		/// as the callback-parameter handler.
		/// </summary>
		static Delegate? cb_addPartnerParameter_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddPartnerParameter_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addPartnerParameter_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addPartnerParameter_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddPartnerParameter_Ljava_lang_String_Ljava_lang_String_);
			return cb_addPartnerParameter_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for addPartnerParameter: decodes key and value without taking
		/// ownership, then calls the virtual managed method.
		/// </summary>
		static void n_AddPartnerParameter_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Adjust.Sdk.AdjustEvent __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.AdjustEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string? value = Android.Runtime.JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.AddPartnerParameter (key, value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEvent']/method[@name='addPartnerParameter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("addPartnerParameter", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddPartnerParameter_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddPartnerParameter (string? key, string? value)
		{
			// Same two-string signature as addCallbackParameter; only the Java method name
			// differs.
			const string __id = "addPartnerParameter.(Ljava/lang/String;Ljava/lang/String;)V";

			IntPtr native_key = Android.Runtime.JNIEnv.NewString (key);
			IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				// Key goes in slot 0 and value in slot 1, matching the Java parameter order.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to setCallbackId.
		/// </summary>
		static Delegate? cb_setCallbackId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCallbackId_Ljava_lang_String_Handler ()
		{
			if (cb_setCallbackId_Ljava_lang_String_ == null)
				cb_setCallbackId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCallbackId_Ljava_lang_String_);
			return cb_setCallbackId_Ljava_lang_String_;
		}

		/// <summary>
		/// Decodes the single string argument and forwards it to the virtual SetCallbackId so a
		/// managed override sees Java-originated calls.
		/// </summary>
		static void n_SetCallbackId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_callbackId)
		{
			global::Com.Adjust.Sdk.AdjustEvent __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.AdjustEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? callbackId = Android.Runtime.JNIEnv.GetString (native_callbackId, JniHandleOwnership.DoNotTransfer);
			__this.SetCallbackId (callbackId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEvent']/method[@name='setCallbackId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCallbackId", "(Ljava/lang/String;)V", "GetSetCallbackId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCallbackId (string? callbackId)
		{
			const string __id = "setCallbackId.(Ljava/lang/String;)V";

			// One local reference for the identifier, released in finally after the Java setter
			// runs.
			IntPtr native_callbackId = Android.Runtime.JNIEnv.NewString (callbackId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_callbackId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_callbackId);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to setOrderId.
		/// </summary>
		static Delegate? cb_setOrderId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOrderId_Ljava_lang_String_Handler ()
		{
			if (cb_setOrderId_Ljava_lang_String_ == null)
				cb_setOrderId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOrderId_Ljava_lang_String_);
			return cb_setOrderId_Ljava_lang_String_;
		}

		/// <summary>
		/// Decodes the order id without taking over the caller's reference and forwards it to the
		/// virtual SetOrderId.
		/// </summary>
		static void n_SetOrderId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_orderId)
		{
			global::Com.Adjust.Sdk.AdjustEvent __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.AdjustEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? orderId = Android.Runtime.JNIEnv.GetString (native_orderId, JniHandleOwnership.DoNotTransfer);
			__this.SetOrderId (orderId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEvent']/method[@name='setOrderId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setOrderId", "(Ljava/lang/String;)V", "GetSetOrderId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetOrderId (string? orderId)
		{
			const string __id = "setOrderId.(Ljava/lang/String;)V";

			// Same one-string pattern as SetCallbackId: create the local reference, call
			// setOrderId, delete the reference.
			IntPtr native_orderId = Android.Runtime.JNIEnv.NewString (orderId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_orderId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_orderId);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to setRevenue; its marshal type carries a double followed
		/// by an object reference.
		/// </summary>
		static Delegate? cb_setRevenue_DLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetRevenue_DLjava_lang_String_Handler ()
		{
			if (cb_setRevenue_DLjava_lang_String_ == null)
				cb_setRevenue_DLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDL_V) n_SetRevenue_DLjava_lang_String_);
			return cb_setRevenue_DLjava_lang_String_;
		}

		/// <summary>
		/// The revenue double arrives by value and needs no conversion; only the currency reference
		/// is decoded into a managed string.
		/// </summary>
		static void n_SetRevenue_DLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, double revenue, IntPtr native_currency)
		{
			global::Com.Adjust.Sdk.AdjustEvent __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.AdjustEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? currency = Android.Runtime.JNIEnv.GetString (native_currency, JniHandleOwnership.DoNotTransfer);
			__this.SetRevenue (revenue, currency);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEvent']/method[@name='setRevenue' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setRevenue", "(DLjava/lang/String;)V", "GetSetRevenue_DLjava_lang_String_Handler")]
		public virtual unsafe void SetRevenue (double revenue, string? currency)
		{
			// In the signature, D is the Java double; revenue must come before currency.
			const string __id = "setRevenue.(DLjava/lang/String;)V";

			IntPtr native_currency = Android.Runtime.JNIEnv.NewString (currency);
			try {
				var __args = stackalloc JniArgumentValue [2];
				// For example, SetRevenue(1.5, "EUR") puts 1.5 in slot 0 as a plain double and a
				// local reference to a Java string "EUR" in slot 1; only slot 1 needs cleanup.
				__args [0] = new JniArgumentValue (revenue);
				__args [1] = new JniArgumentValue (native_currency);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_currency);
			}
		}

		/// <summary>
		/// Shared member table keyed by the JNI class name; every method, constructor and handle
		/// lookup in this class goes through it, and static initialization builds it before first
		/// use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/adjust/sdk/AdjustEvent", typeof (AdjustEvent));
	}
}
