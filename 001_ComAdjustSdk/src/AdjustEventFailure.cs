/*
 * Wraps the Java class com/adjust/sdk/AdjustEventFailure, exposing its public Java fields adid,
 * callbackId, eventToken, jsonResponse, message, timestamp and willRetry as managed properties.
 * Each getter reads the Java field directly through the static _members table and hands the
 * returned local reference to a conversion that takes ownership of it. Each setter builds a
 * temporary local reference, stores it in the field and deletes the temporary. No Java methods are
 * called, so every read sees the Java object's field as it is at that moment.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Adjust.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventFailure']"
	[global::Android.Runtime.Register ("com/adjust/sdk/AdjustEventFailure", DoNotGenerateAcw=true)]
	public partial class AdjustEventFailure : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventFailure']/field[@name='adid']"
		[Register ("adid")]
		public string? Adid {
			// Reads the field on each access, keyed by name and JNI type; TransferLocalRef lets
			// GetString release the local reference after copying the text, so nothing is left to
			// delete here.
			get {
				const string __id = "adid.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The Java field holds its own reference to the new string, so deleting the temporary
			// local reference in finally leaves the stored value intact.
			set {
				const string __id = "adid.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventFailure']/field[@name='callbackId']"
		[Register ("callbackId")]
		public string? CallbackId {
			// Same direct field read as Adid, here against the callbackId string field.
			get {
				const string __id = "callbackId.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "callbackId.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventFailure']/field[@name='eventToken']"
		[Register ("eventToken")]
		public string? EventToken {
			// Reads the eventToken string field with the same ownership transfer as the other
			// string getters.
			get {
				const string __id = "eventToken.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "eventToken.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventFailure']/field[@name='jsonResponse']"
		[Register ("jsonResponse")]
		public global::Org.Json.JSONObject? JsonResponse {
			// Unlike the string fields, the value is returned as a managed JSONObject wrapper that
			// takes over the local reference instead of being copied into managed text.
			get {
				const string __id = "jsonResponse.Lorg/json/JSONObject;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "jsonResponse.Lorg/json/JSONObject;";
				// ToLocalJniHandle yields a new local reference to the wrapper's Java object; the
				// field then points at that same Java object, and only the temporary reference is
				// deleted.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventFailure']/field[@name='message']"
		[Register ("message")]
		public string? Message {
			// Reads the message string field on each access, so a later change on the Java side is
			// visible.
			get {
				const string __id = "message.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "message.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventFailure']/field[@name='timestamp']"
		[Register ("timestamp")]
		public string? Timestamp {
			// The timestamp is stored as a Java string field, and it is returned as a string, not
			// parsed.
			get {
				const string __id = "timestamp.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "timestamp.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventFailure']/field[@name='willRetry']"
		[Register ("willRetry")]
		public bool WillRetry {
			// Primitive boolean field (type Z), read and written by value, so no references are
			// created and the finally block has nothing to release.
			get {
				const string __id = "willRetry.Z";
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "willRetry.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Raw JNI class handle for com/adjust/sdk/AdjustEventFailure, taken from the member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1021:AvoidChangingAccessorVisibility", Justification = "Required to match access modifier on overridden member.")]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Give the base class the Java class and managed type of this binding, used to distinguish
		/// managed subclasses.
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
		/// Wraps an existing Java AdjustEventFailure with the given ownership of its reference.
		/// </summary>
		protected AdjustEventFailure (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventFailure']/constructor[@name='AdjustEventFailure' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AdjustEventFailure () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached to this instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The constructor takes no arguments, so null is passed as the argument pointer to
			// both creation steps.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Member table for com/adjust/sdk/AdjustEventFailure; every field accessor and the
		/// constructor use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/adjust/sdk/AdjustEventFailure", typeof (AdjustEventFailure));
	}
}
