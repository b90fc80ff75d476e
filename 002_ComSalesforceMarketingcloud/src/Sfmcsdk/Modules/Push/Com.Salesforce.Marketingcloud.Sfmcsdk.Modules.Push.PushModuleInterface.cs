/*
 * Binds the abstract Java PushModuleInterface class in two types: the abstract PushModuleInterface
 * that .NET code sees, and an internal invoker subclass the runtime uses to wrap a Java push
 * module that has no .NET subclass. Every getter on the invoker calls the Java getter named in its
 * id string through the invoker's peer-member table. It then wraps the returned local reference as
 * the declared .NET type. Nothing is cached, so each read crosses into Java again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Push {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.sfmcsdk.modules.push']/class[@name='PushModuleInterface']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/sfmcsdk/modules/push/PushModuleInterface", DoNotGenerateAcw=true)]
	public abstract partial class PushModuleInterface : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.IModuleInterface {
		/// <summary>
		/// Keyed to the abstract type, so ThresholdType here reports PushModuleInterface; the
		/// invoker keeps a separate table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/sfmcsdk/modules/push/PushModuleInterface", typeof (PushModuleInterface));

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
		/// Subclasses, the invoker among them, pass a Java handle and an ownership flag up to
		/// Java.Lang.Object.
		/// </summary>
		protected PushModuleInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Wraps the push module the SDK hands to a PushModuleReadyListener; each getter asks the Java
	/// module for its manager.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/sfmcsdk/modules/push/PushModuleInterface", DoNotGenerateAcw=true)]
	internal partial class PushModuleInterfaceInvoker : PushModuleInterface {
		/// <summary>
		/// Passes the handle straight to the base; nothing here checks the Java object's type.
		/// </summary>
		public PushModuleInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Same Java class as the base table, but the managed type is the invoker, so ThresholdType
		/// reports PushModuleInterfaceInvoker. ThresholdClass is not overridden and still comes
		/// from the base table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/sfmcsdk/modules/push/PushModuleInterface", typeof (PushModuleInterfaceInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe global::Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Identity.ModuleIdentity ModuleIdentity {
			get {
				// The id joins the Java method name and its JNI signature with a dot;
				// InstanceMethods uses it to find the method ID.
				const string __id = "getModuleIdentity.()Lcom/salesforce/marketingcloud/sfmcsdk/components/identity/ModuleIdentity;";
				try {
					// An abstract method has no Java body to call non-virtually, so the call
					// dispatches virtually to the Java object's own override; null means no
					// arguments.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// The returned local reference goes to GetObject with TransferLocalRef, so the
					// wrapper owns it, and GetObject may reuse an existing peer for the same Java
					// object. The ! operator performs no null check.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Identity.ModuleIdentity> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Reads the module's state as an org.json JSONObject, using the same invoke-and-wrap steps
		/// as ModuleIdentity.
		/// </summary>
		public override unsafe global::Org.Json.JSONObject State {
			get {
				const string __id = "getState.()Lorg/json/JSONObject;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the analytics manager through its interface type, so the runtime picks that
		/// interface's invoker when the Java object has no .NET peer.
		/// </summary>
		public override unsafe global::Com.Salesforce.Marketingcloud.Analytics.IAnalyticsManager AnalyticsManager {
			get {
				const string __id = "getAnalyticsManager.()Lcom/salesforce/marketingcloud/analytics/AnalyticsManager;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Analytics.IAnalyticsManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		public override unsafe global::Com.Salesforce.Marketingcloud.Events.EventManager EventManager {
			get {
				const string __id = "getEventManager.()Lcom/salesforce/marketingcloud/events/EventManager;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.EventManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// In-app message manager, typed as an interface that binds no members of its own.
		/// </summary>
		public override unsafe global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager InAppMessageManager {
			get {
				const string __id = "getInAppMessageManager.()Lcom/salesforce/marketingcloud/messages/iam/InAppMessageManager;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Inbox message manager, also returned through its interface type.
		/// </summary>
		public override unsafe global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager InboxMessageManager {
			get {
				const string __id = "getInboxMessageManager.()Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// The status is fetched from Java on each read rather than kept from an earlier call.
		/// </summary>
		public override unsafe global::Com.Salesforce.Marketingcloud.InitializationStatus InitializationStatus {
			get {
				const string __id = "getInitializationStatus.()Lcom/salesforce/marketingcloud/InitializationStatus;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.InitializationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the NotificationManager peer class; the runtime wraps the result through that
		/// class's protected handle constructor.
		/// </summary>
		public override unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationManager NotificationManager {
			get {
				const string __id = "getNotificationManager.()Lcom/salesforce/marketingcloud/notifications/NotificationManager;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns a PushMessageManager wrapper by the same steps; that class binds no members, so
		/// the result is usable only as a handle.
		/// </summary>
		public override unsafe global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager PushMessageManager {
			get {
				const string __id = "getPushMessageManager.()Lcom/salesforce/marketingcloud/messages/push/PushMessageManager;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Region message manager, typed as the IRegionMessageManager interface, which has no
		/// members.
		/// </summary>
		public override unsafe global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager RegionMessageManager {
			get {
				const string __id = "getRegionMessageManager.()Lcom/salesforce/marketingcloud/messages/RegionMessageManager;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Typed as IRegistrationManager; if the wrapper is an IRegistrationManagerInvoker, its
		/// constructor rejects a Java object of another type with InvalidCastException.
		/// </summary>
		public override unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager RegistrationManager {
			get {
				const string __id = "getRegistrationManager.()Lcom/salesforce/marketingcloud/registration/RegistrationManager;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}
	}
}
