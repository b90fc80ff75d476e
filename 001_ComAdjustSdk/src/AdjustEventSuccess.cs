/*
 * Wraps the Java class com/adjust/sdk/AdjustEventSuccess and exposes its public fields adid,
 * callbackId, eventToken, jsonResponse, message and timestamp as managed properties. It carries
 * the same fields as AdjustEventFailure except willRetry. Getters read the Java field through the
 * static _members table on every access and hand the returned local reference to a conversion that
 * takes ownership of it. Setters create a temporary local reference, store it in the field and
 * delete it. A no-argument constructor creates a new Java instance, and a protected constructor
 * wraps an existing one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Adjust.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventSuccess']"
	[global::Android.Runtime.Register ("com/adjust/sdk/AdjustEventSuccess", DoNotGenerateAcw=true)]
	public partial class AdjustEventSuccess : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventSuccess']/field[@name='adid']"
		[Register ("adid")]
		public string? Adid {
			// Field key is name.type, with Ljava/lang/String; as the JNI type; the getter hands
			// ownership of the returned local reference to GetString, which releases it after
			// copying.
			get {
				const string __id = "adid.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Stores a new Java string in the field; the field keeps its own reference, so the
			// temporary is deleted in finally even if SetValue throws.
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

		// Metadata.xml XPath field reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventSuccess']/field[@name='callbackId']"
		[Register ("callbackId")]
		public string? CallbackId {
			// Direct read of the callbackId string field, with the same ownership transfer as
			// Adid.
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

		// Metadata.xml XPath field reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventSuccess']/field[@name='eventToken']"
		[Register ("eventToken")]
		public string? EventToken {
			// Direct read of the eventToken string field; no getter method on the Java side is
			// involved.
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

		// Metadata.xml XPath field reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventSuccess']/field[@name='jsonResponse']"
		[Register ("jsonResponse")]
		public global::Org.Json.JSONObject? JsonResponse {
			// Returns a managed JSONObject wrapper that owns the local reference, rather than a
			// copy of the JSON content.
			get {
				const string __id = "jsonResponse.Lorg/json/JSONObject;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "jsonResponse.Lorg/json/JSONObject;";
				// Passes a local reference to the existing Java JSONObject, so the field and the
				// managed wrapper refer to the same Java object afterwards.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventSuccess']/field[@name='message']"
		[Register ("message")]
		public string? Message {
			// Reads the message string field on each access, with no caching on the managed side.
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

		// Metadata.xml XPath field reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventSuccess']/field[@name='timestamp']"
		[Register ("timestamp")]
		public string? Timestamp {
			// The timestamp is a plain Java string field and is returned unparsed.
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

		/// <summary>
		/// Raw JNI class handle for com/adjust/sdk/AdjustEventSuccess.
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
		/// Report this binding's Java class and managed type to the base class so that it can
		/// recognise managed subclasses.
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
		/// Wraps an existing Java AdjustEventSuccess; transfer decides who owns the given
		/// reference.
		/// </summary>
		protected AdjustEventSuccess (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adjust.sdk']/class[@name='AdjustEventSuccess']/constructor[@name='AdjustEventSuccess' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AdjustEventSuccess () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java peer exists, so no new Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Allocates, binds and then constructs the Java object in that order, with no
			// constructor arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Member table for com/adjust/sdk/AdjustEventSuccess, shared by all field accessors and
		/// the constructor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/adjust/sdk/AdjustEventSuccess", typeof (AdjustEventSuccess));
	}
}
