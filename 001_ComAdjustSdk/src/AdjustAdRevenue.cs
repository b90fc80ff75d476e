/*
 * Exposes a Java ad-revenue object to managed code as a peer wrapper. Each public member packs its
 * arguments into a JNI argument array and calls the Java method of the same name through the
 * shared static _members table. Each static n_ method does the reverse: it turns raw JNI handles
 * back into managed objects, so a call arriving from Java reaches the managed virtual member and
 * any override of it. The Get...Handler methods build and cache those n_ delegates on first
 * request, and the Register attributes name them so the runtime can find them. A peer needs a
 * valid Java handle, from one of its two constructors, before any instance member can be used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Adjust.Sdk {
	/// <summary>
	/// DoNotGenerateAcw=true tells the Android build not to emit a Java callable wrapper for this
	/// type, because the Java class it binds already exists.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/adjust/sdk/AdjustAdRevenue", DoNotGenerateAcw=true)]
	public class AdjustAdRevenue : global::Java.Lang.Object {


		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustAdRevenue']/method[@name='isValid' and count(parameter)=0]"
		public virtual unsafe bool IsValid {
			// Binds this getter to the Java method isValid with signature ()Z, which takes no
			// arguments and returns a boolean. GetIsValidHandler is the method that supplies the
			// callback for a managed override.
			[global::Android.Runtime.Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				// The key is the method name followed by its JNI signature. _members uses it to
				// look up the Java method and cache it for later calls.
				const string __id = "isValid.()Z";
				
				try {
					// The null argument pointer matches the empty parameter list in the signature.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Stays null until GetIsValidHandler is first asked for the callback.
		/// </summary>
		static Delegate? cb_isValid;
#pragma warning disable 0169
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z)n_IsValid);
			return cb_isValid;
		}

		/// <summary>
		/// Entry point for calls from Java. It looks up or creates the managed peer for
		/// native__this without taking ownership of the reference. It then reads the virtual
		/// property, so a managed override runs.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.AdjustAdRevenue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsValid;
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustAdRevenue']/constructor[@name='AdjustAdRevenue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe AdjustAdRevenue (string? source) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is passed IntPtr.Zero. A nonzero handle here means a Java
			// instance is already attached to this peer, so creating another one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Copies source into a new Java string local reference. The finally block deletes it,
			// whether or not construction succeeds.
			IntPtr native_source = JNIEnv.NewString (source);
			try {
				// One stack slot, matching the single String parameter in the constructor
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_source);
				// Passes this.GetType() so the Java instance is created for the runtime type,
				// which can be a managed subclass.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				// The peer takes over the new local reference. This has to happen before
				// FinishCreateInstance, which runs the constructor against this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_source);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustAdRevenue']/method[@name='addCallbackParameter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("addCallbackParameter", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddCallbackParameter_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddCallbackParameter (string? key, string? value)
		{
			// Key for the two-String method. _members resolves it the same way as the isValid key.
			const string __id = "addCallbackParameter.(Ljava/lang/String;Ljava/lang/String;)V";

			// Both strings become Java local references. The finally block deletes both after the
			// call returns or throws.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				// Passes the key and value in declaration order, as slots 0 and 1.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached callback for addCallbackParameter, built on first request.
		/// </summary>
		static Delegate? cb_addCallbackParameter_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The cast type describes the callback shape: the JNI environment and this, then two
		/// reference arguments, with a void return.
		/// </summary>
		static Delegate GetAddCallbackParameter_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addCallbackParameter_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addCallbackParameter_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V)n_AddCallbackParameter_Ljava_lang_String_Ljava_lang_String_);
			return cb_addCallbackParameter_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Turns both Java strings into managed strings without taking ownership of their
		/// references. The ! operators only silence nullable warnings and perform no null check.
		/// </summary>
		static void n_AddCallbackParameter_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.AdjustAdRevenue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			var value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.AddCallbackParameter (key, value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustAdRevenue']/method[@name='addPartnerParameter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("addPartnerParameter", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddPartnerParameter_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddPartnerParameter (string? key, string? value)
		{
			// Uses the same signature and marshalling as AddCallbackParameter. Only the Java
			// method it targets differs.
			const string __id = "addPartnerParameter.(Ljava/lang/String;Ljava/lang/String;)V";

			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached callback for addPartnerParameter, built on first request.
		/// </summary>
		static Delegate? cb_addPartnerParameter_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddPartnerParameter_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addPartnerParameter_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addPartnerParameter_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V)n_AddPartnerParameter_Ljava_lang_String_Ljava_lang_String_);
			return cb_addPartnerParameter_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the two Java strings and forwards them to the virtual AddPartnerParameter, so a
		/// managed override receives the call.
		/// </summary>
		static void n_AddPartnerParameter_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.AdjustAdRevenue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			var value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.AddPartnerParameter (key, value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustAdRevenue']/method[@name='setAdImpressionsCount' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[global::Android.Runtime.Register ("setAdImpressionsCount", "(Ljava/lang/Integer;)V", "GetSetAdImpressionsCount_Ljava_lang_Integer_Handler")]
		public virtual unsafe void SetAdImpressionsCount (global::Java.Lang.Integer? adImpressionsCount)
		{
			// The parameter is a boxed java.lang.Integer, not an int, so a null count can be
			// passed through.
			const string __id = "setAdImpressionsCount.(Ljava/lang/Integer;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument becomes IntPtr.Zero, which Java receives as null. Otherwise the
				// existing Java handle of the wrapper is passed directly, and no new reference is
				// made.
				__args [0] = new JniArgumentValue ((adImpressionsCount == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adImpressionsCount).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the wrapper reachable until the call returns, so its Java reference stays
				// valid while Java is using it.
				global::System.GC.KeepAlive (adImpressionsCount);
			}
		}

		/// <summary>
		/// Cached callback for setAdImpressionsCount, built on first request.
		/// </summary>
		static Delegate? cb_setAdImpressionsCount_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// The cast type describes one reference argument after the environment and this, with a
		/// void return.
		/// </summary>
		static Delegate GetSetAdImpressionsCount_Ljava_lang_Integer_Handler ()
		{
			if (cb_setAdImpressionsCount_Ljava_lang_Integer_ == null)
				cb_setAdImpressionsCount_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetAdImpressionsCount_Ljava_lang_Integer_);
			return cb_setAdImpressionsCount_Ljava_lang_Integer_;
		}

		/// <summary>
		/// The result of GetObject has no ! applied, so a null Integer from Java reaches the
		/// managed method as null.
		/// </summary>
		static void n_SetAdImpressionsCount_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adImpressionsCount)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.AdjustAdRevenue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var adImpressionsCount = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_adImpressionsCount, JniHandleOwnership.DoNotTransfer);
			__this.SetAdImpressionsCount (adImpressionsCount);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustAdRevenue']/method[@name='setAdRevenueNetwork' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setAdRevenueNetwork", "(Ljava/lang/String;)V", "GetSetAdRevenueNetwork_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAdRevenueNetwork (string? adRevenueNetwork)
		{
			// Key for the single-String setter. The three String setters that follow use the same
			// JNI signature shape.
			const string __id = "setAdRevenueNetwork.(Ljava/lang/String;)V";

			// Copies the value into a Java local reference, which the finally block deletes after
			// the call.
			IntPtr native_adRevenueNetwork = JNIEnv.NewString (adRevenueNetwork);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_adRevenueNetwork);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_adRevenueNetwork);
			}
		}

		/// <summary>
		/// Cached callback for setAdRevenueNetwork, built on first request.
		/// </summary>
		static Delegate? cb_setAdRevenueNetwork_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAdRevenueNetwork_Ljava_lang_String_Handler ()
		{
			if (cb_setAdRevenueNetwork_Ljava_lang_String_ == null)
				cb_setAdRevenueNetwork_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetAdRevenueNetwork_Ljava_lang_String_);
			return cb_setAdRevenueNetwork_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string to a managed string and forwards it to the virtual setter.
		/// </summary>
		static void n_SetAdRevenueNetwork_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adRevenueNetwork)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.AdjustAdRevenue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var adRevenueNetwork = JNIEnv.GetString (native_adRevenueNetwork, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAdRevenueNetwork (adRevenueNetwork);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustAdRevenue']/method[@name='setAdRevenuePlacement' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setAdRevenuePlacement", "(Ljava/lang/String;)V", "GetSetAdRevenuePlacement_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAdRevenuePlacement (string? adRevenuePlacement)
		{
			// Key for setAdRevenuePlacement. Its marshalling matches SetAdRevenueNetwork.
			const string __id = "setAdRevenuePlacement.(Ljava/lang/String;)V";

			IntPtr native_adRevenuePlacement = JNIEnv.NewString (adRevenuePlacement);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_adRevenuePlacement);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_adRevenuePlacement);
			}
		}

		/// <summary>
		/// Cached callback for setAdRevenuePlacement, built on first request.
		/// </summary>
		static Delegate? cb_setAdRevenuePlacement_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAdRevenuePlacement_Ljava_lang_String_Handler ()
		{
			if (cb_setAdRevenuePlacement_Ljava_lang_String_ == null)
				cb_setAdRevenuePlacement_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetAdRevenuePlacement_Ljava_lang_String_);
			return cb_setAdRevenuePlacement_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string and forwards it to the virtual SetAdRevenuePlacement.
		/// </summary>
		static void n_SetAdRevenuePlacement_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adRevenuePlacement)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.AdjustAdRevenue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var adRevenuePlacement = JNIEnv.GetString (native_adRevenuePlacement, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAdRevenuePlacement (adRevenuePlacement);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustAdRevenue']/method[@name='setAdRevenueUnit' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setAdRevenueUnit", "(Ljava/lang/String;)V", "GetSetAdRevenueUnit_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAdRevenueUnit (string? adRevenueUnit)
		{
			// Key for setAdRevenueUnit. Its marshalling matches the other single-String setters.
			const string __id = "setAdRevenueUnit.(Ljava/lang/String;)V";

			IntPtr native_adRevenueUnit = JNIEnv.NewString (adRevenueUnit);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_adRevenueUnit);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_adRevenueUnit);
			}
		}

		/// <summary>
		/// Cached callback for setAdRevenueUnit, built on first request.
		/// </summary>
		static Delegate? cb_setAdRevenueUnit_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAdRevenueUnit_Ljava_lang_String_Handler ()
		{
			if (cb_setAdRevenueUnit_Ljava_lang_String_ == null)
				cb_setAdRevenueUnit_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetAdRevenueUnit_Ljava_lang_String_);
			return cb_setAdRevenueUnit_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string and forwards it to the virtual SetAdRevenueUnit.
		/// </summary>
		static void n_SetAdRevenueUnit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adRevenueUnit)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.AdjustAdRevenue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var adRevenueUnit = JNIEnv.GetString (native_adRevenueUnit, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAdRevenueUnit (adRevenueUnit);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustAdRevenue']/method[@name='setRevenue' and count(parameter)=2 and parameter[1][@type='java.lang.Double'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setRevenue", "(Ljava/lang/Double;Ljava/lang/String;)V", "GetSetRevenue_Ljava_lang_Double_Ljava_lang_String_Handler")]
		public virtual unsafe void SetRevenue (global::Java.Lang.Double? revenue, string? currency)
		{
			// Combines both argument styles. The boxed Double passes its existing handle, and the
			// currency string is copied into a new local reference.
			const string __id = "setRevenue.(Ljava/lang/Double;Ljava/lang/String;)V";

			IntPtr native_currency = JNIEnv.NewString (currency);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null revenue becomes IntPtr.Zero, so Java receives null for the Double.
				__args [0] = new JniArgumentValue ((revenue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) revenue).Handle);
				__args [1] = new JniArgumentValue (native_currency);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the currency needs deleting, since it is the only reference this method
				// created. Revenue is instead kept alive until the call has finished.
				JNIEnv.DeleteLocalRef (native_currency);
				global::System.GC.KeepAlive (revenue);
			}
		}

		/// <summary>
		/// Cached callback for setRevenue, built on first request.
		/// </summary>
		static Delegate? cb_setRevenue_Ljava_lang_Double_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetRevenue_Ljava_lang_Double_Ljava_lang_String_Handler ()
		{
			if (cb_setRevenue_Ljava_lang_Double_Ljava_lang_String_ == null)
				cb_setRevenue_Ljava_lang_Double_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V)n_SetRevenue_Ljava_lang_Double_Ljava_lang_String_);
			return cb_setRevenue_Ljava_lang_Double_Ljava_lang_String_;
		}

		/// <summary>
		/// Revenue may come back null, while currency carries a ! that only silences the nullable
		/// warning. Both are passed on in the same order as the Java signature.
		/// </summary>
		static void n_SetRevenue_Ljava_lang_Double_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_revenue, IntPtr native_currency)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Adjust.Sdk.AdjustAdRevenue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var revenue = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_revenue, JniHandleOwnership.DoNotTransfer);
			var currency = JNIEnv.GetString (native_currency, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRevenue (revenue, currency);
		}
#pragma warning restore 0169

		/// <summary>
		/// A single table shared by every instance. It ties the JNI class name to this managed type
		/// and caches the constructor and method lookups used by all the calls above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/adjust/sdk/AdjustAdRevenue", typeof (AdjustAdRevenue));

		/// <summary>
		/// Returns the shared table, so base-class code resolves members against this class. The
		/// attributes hide the property from the debugger and from editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type the shared table was created for, AdjustAdRevenue.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java reference that already exists. The transfer value
		/// says whether this peer takes ownership of that reference.
		/// </summary>
		protected AdjustAdRevenue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Hides any inherited class_ref with the class handle from this type's table.
		/// </summary>
		internal  new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	}
}
