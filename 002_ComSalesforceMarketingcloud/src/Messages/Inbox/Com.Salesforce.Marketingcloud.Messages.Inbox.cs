/*
 * Exposes a Java inbox-message manager interface, and its two nested listener interfaces, to .NET
 * through JNI. Register attributes tie each property getter and method of IInboxMessageManager to
 * a Java method by name and JNI signature. The Invoker classes let .NET call a Java object that
 * implements a listener, and their static n_ methods let Java call into a .NET listener. The
 * Implementor classes create a Java peer object and turn each Java callback into a .NET
 * EventHandler call with an EventArgs wrapper. Each Invoker keeps a global reference to the Java
 * class of the object it wraps, frees it on Dispose, and looks up and caches its Java method ID on
 * the first call.
 */
using System;
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Messages.Inbox {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", "", "Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker")]
	public interface IInboxMessageManager : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// Describes the Java type by its JNI name. In this file it is used only by Tag, to read a
		/// static field.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", typeof (IInboxMessageManager), true);

		/// <summary>
		/// Read-only. The signature "()I" means a Java method with no arguments that returns a Java
		/// int, which maps to a C# int. The third Register string names the Invoker method that
		/// supplies the native callback.
		/// </summary>
		int DeletedMessageCount {
			[global::Android.Runtime.Register ("getDeletedMessageCount", "()I", "GetGetDeletedMessageCountHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
			get;
		}

		/// <summary>
		/// "()Ljava/util/List;" returns a java.util.List. The JNI signature does not carry the
		/// InboxMessage element type, so the typed IList rests on the declaration alone.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage> DeletedMessages {
			[global::Android.Runtime.Register ("getDeletedMessages", "()Ljava/util/List;", "GetGetDeletedMessagesHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
			get;
		}

		/// <summary>
		/// "()Z" is a no-argument Java method that returns a Java boolean. The Java name
		/// isInboxEnabled keeps the "is" prefix instead of "get".
		/// </summary>
		bool IsInboxEnabled {
			[global::Android.Runtime.Register ("isInboxEnabled", "()Z", "GetIsInboxEnabledHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
			get;
		}

		/// <summary>
		/// Same "()I" shape as DeletedMessageCount, bound to getMessageCount.
		/// </summary>
		int MessageCount {
			[global::Android.Runtime.Register ("getMessageCount", "()I", "GetGetMessageCountHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
			get;
		}

		/// <summary>
		/// Bound to getMessages. It returns a java.util.List surfaced as IList&lt;InboxMessage&gt;,
		/// the same as the other list getters.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage> Messages {
			[global::Android.Runtime.Register ("getMessages", "()Ljava/util/List;", "GetGetMessagesHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
			get;
		}

		/// <summary>
		/// Bound to getReadMessageCount with signature "()I".
		/// </summary>
		int ReadMessageCount {
			[global::Android.Runtime.Register ("getReadMessageCount", "()I", "GetGetReadMessageCountHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
			get;
		}

		/// <summary>
		/// Bound to getReadMessages, which returns a java.util.List.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage> ReadMessages {
			[global::Android.Runtime.Register ("getReadMessages", "()Ljava/util/List;", "GetGetReadMessagesHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
			get;
		}

		/// <summary>
		/// Bound to getUnreadMessageCount with signature "()I".
		/// </summary>
		int UnreadMessageCount {
			[global::Android.Runtime.Register ("getUnreadMessageCount", "()I", "GetGetUnreadMessageCountHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
			get;
		}

		/// <summary>
		/// Bound to getUnreadMessages, which returns a java.util.List.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage> UnreadMessages {
			[global::Android.Runtime.Register ("getUnreadMessages", "()Ljava/util/List;", "GetGetUnreadMessagesHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager']/method[@name='deleteMessage' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.inbox.InboxMessage']]"
		[global::Android.Runtime.Register ("deleteMessage", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;)V", "GetDeleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
		void DeleteMessage (global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager']/method[@name='deleteMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("deleteMessage", "(Ljava/lang/String;)V", "GetDeleteMessage_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
		void DeleteMessage (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager']/method[@name='disableInbox' and count(parameter)=0]"
		[global::Android.Runtime.Register ("disableInbox", "()V", "GetDisableInboxHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
		void DisableInbox ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager']/method[@name='enableInbox' and count(parameter)=0]"
		[global::Android.Runtime.Register ("enableInbox", "()V", "GetEnableInboxHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
		void EnableInbox ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager']/method[@name='markAllMessagesDeleted' and count(parameter)=0]"
		[global::Android.Runtime.Register ("markAllMessagesDeleted", "()V", "GetMarkAllMessagesDeletedHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
		void MarkAllMessagesDeleted ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager']/method[@name='markAllMessagesRead' and count(parameter)=0]"
		[global::Android.Runtime.Register ("markAllMessagesRead", "()V", "GetMarkAllMessagesReadHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
		void MarkAllMessagesRead ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager']/method[@name='refreshInbox' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.inbox.InboxMessageManager.InboxRefreshListener']]"
		[global::Android.Runtime.Register ("refreshInbox", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener;)V", "GetRefreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
		void RefreshInbox (global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxRefreshListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager']/method[@name='registerInboxResponseListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.inbox.InboxMessageManager.InboxResponseListener']]"
		[global::Android.Runtime.Register ("registerInboxResponseListener", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener;)V", "GetRegisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
		void RegisterInboxResponseListener (global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxResponseListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager']/method[@name='setMessageRead' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.inbox.InboxMessage']]"
		[global::Android.Runtime.Register ("setMessageRead", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;)V", "GetSetMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
		void SetMessageRead (global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager']/method[@name='setMessageRead' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setMessageRead", "(Ljava/lang/String;)V", "GetSetMessageRead_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
		void SetMessageRead (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager']/method[@name='unregisterInboxResponseListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.inbox.InboxMessageManager.InboxResponseListener']]"
		[global::Android.Runtime.Register ("unregisterInboxResponseListener", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener;)V", "GetUnregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
		void UnregisterInboxResponseListener (global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxResponseListener p0);

		/// <summary>
		/// Maps to the Java static field TAG. The Obsolete attribute gives callers a warning under
		/// DiagnosticId XAOBS001.
		/// </summary>
		[global::Android.Runtime.Register ("TAG")]
		[global::System.Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
		public static string Tag {
			// Nothing is cached, so every read fetches the field from Java again.
			get {
				// Reads the static field by name and the descriptor "Ljava/lang/String;". It then
				// converts the returned local reference to a .NET string. TransferLocalRef lets
				// GetString take over the reference and release it.
				return global::Android.Runtime.JNIEnv.GetString (IInboxMessageManager._members.StaticFields.GetObjectValue ("TAG.Ljava/lang/String;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Inner class
		public class InboxRefreshEventArgs : global::System.EventArgs {
			/// <summary>
			/// Carries the bool from onRefreshComplete to .NET event handlers unchanged.
			/// </summary>
			public InboxRefreshEventArgs (bool p0)
			{
								this.p0 = p0;
						}


			/// <summary>
			/// Set only by the constructor and exposed read-only through P0.
			/// </summary>
			bool p0;


			/// <summary>
			/// The bool that the Java onRefreshComplete callback passed.
			/// </summary>
			public bool P0 {
				get {
					return p0;
				}
			}
		}
		/// <summary>
		/// Wraps a Java object that implements InboxRefreshListener, so .NET code can call it.
		/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type, because the
		/// Java side already exists.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener", DoNotGenerateAcw=true)]
		internal class IInboxRefreshListenerInvoker : global::Java.Lang.Object, IInboxRefreshListener {
			/// <summary>
			/// Peer members for the listener interface type itself, not for the concrete class of
			/// any wrapped object.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener", typeof (IInboxRefreshListenerInvoker));

			/// <summary>
			/// Handle of the listener interface class. Validate uses it to check that an incoming
			/// object implements the interface.
			/// </summary>
			static nint java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns the shared static peer members, so every instance describes the same
				// Java type.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass {
				// Returns the concrete class of the wrapped object, not the interface class. This
				// is the class that the method IDs are resolved against.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// The managed type recorded in _members, which is IInboxRefreshListenerInvoker.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime Java class. The constructor sets it
			/// and Dispose releases it.
			/// </summary>
			nint class_ref;

			/// <summary>
			/// Returns the managed object for a Java handle through the Java.Lang.Object lookup.
			/// The transfer argument decides who frees the handle.
			/// </summary>
			public static global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxRefreshListener GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxRefreshListener> (handle, transfer);
			}

			/// <summary>
			/// Runs as an argument to the base constructor, so a wrong object is rejected before
			/// any peer is built.
			/// </summary>
			static nint Validate (nint handle)
			{
				// If the object does not implement InboxRefreshListener, throws
				// InvalidCastException. The message names the object's real Java class.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.inbox.InboxMessageManager.InboxRefreshListener"));
				// On success the handle goes through unchanged to the base constructor.
				return handle;
			}

			/// <summary>
			/// Frees the class reference before base disposal releases the object itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The zero check and the reset below let Dispose run twice without deleting the
				// same global reference twice.
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				// Cleared so that later code sees no class reference.
				this.class_ref = IntPtr.Zero;
				// Base disposal runs last, after the class reference is gone.
				base.Dispose (disposing);
			}

			/// <summary>
			/// Handle is valid here because Validate has already passed and the base constructor
			/// has stored it.
			/// </summary>
			public IInboxRefreshListenerInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is only valid until the current
				// JNI frame ends.
				nint local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// Promotes it to a global reference so it stays valid across calls, as
				// OnRefreshComplete needs.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}



			/// <summary>
			/// Static delegate shared by all instances. It is built on first request and reused
			/// afterwards.
			/// </summary>
			static global::System.Delegate? cb_onRefreshComplete_Z;
			/// <summary>
			/// Named in the third string of IInboxRefreshListener.OnRefreshComplete's Register
			/// attribute. The runtime calls it to get the native entry point for onRefreshComplete.
			/// </summary>
			static global::System.Delegate GetOnRefreshComplete_ZHandler ()
			{
				// Wraps n_OnRefreshComplete_Z with JNINativeWrapper.CreateDelegate, using the
				// (env, this, bool) -> void marshal shape.
				if (cb_onRefreshComplete_Z == null)
					cb_onRefreshComplete_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnRefreshComplete_Z);
				// Later calls return the cached delegate without building a new one.
				return cb_onRefreshComplete_Z;
			}

			/// <summary>
			/// Runs when Java calls onRefreshComplete on an object backed by a .NET listener. It
			/// forwards the bool to the managed OnRefreshComplete.
			/// </summary>
			static void n_OnRefreshComplete_Z (nint jnienv, nint native__this, bool p0)
			{
				// DoNotTransfer leaves native__this owned by the Java caller. The "!" assumes a
				// managed peer exists for that handle.
				global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxRefreshListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.OnRefreshComplete (p0);
			}

			/// <summary>
			/// Per-instance cache of the Java method ID. It stays zero until the first call.
			/// </summary>
			IntPtr id_onRefreshComplete_Z;
			/// <summary>
			/// Calls Java from .NET. For example, OnRefreshComplete(true) looks up
			/// onRefreshComplete with "(Z)V" on class_ref once, packs true into one JValue, and
			/// calls the method on this object's handle.
			/// </summary>
			public unsafe void OnRefreshComplete (bool p0)
			{
				// The lookup uses class_ref, so the ID belongs to the concrete class of this
				// particular object.
				if (id_onRefreshComplete_Z == IntPtr.Zero)
					id_onRefreshComplete_Z = JNIEnv.GetMethodID (class_ref, "onRefreshComplete", "(Z)V");
				// One slot, matching the single boolean parameter in "(Z)V".
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The cast to Java.Lang.Object picks that class's Handle, the handle of the
				// wrapped Java listener.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRefreshComplete_Z, __args);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager.InboxRefreshListener']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener", "", "Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager/IInboxRefreshListenerInvoker")]
		public interface IInboxRefreshListener : global::Android.Runtime.IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager.InboxRefreshListener']/method[@name='onRefreshComplete' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("onRefreshComplete", "(Z)V", "GetOnRefreshComplete_ZHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager/IInboxRefreshListenerInvoker, Maui.Salesforce.MarketingCloud.Android")]
			void OnRefreshComplete (bool p0);

		}
		// Inner class
		public class InboxResponseEventArgs : global::System.EventArgs {
			/// <summary>
			/// Stores the reference it receives. It does not copy the list.
			/// </summary>
			public InboxResponseEventArgs (global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage> p0)
			{
								this.p0 = p0;
						}


			/// <summary>
			/// Filled only by the constructor.
			/// </summary>
			global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage> p0;


			/// <summary>
			/// The message list passed to onInboxMessagesChanged.
			/// </summary>
			public global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage> P0 {
				get {
					return p0;
				}
			}
		}
		/// <summary>
		/// Same role as IInboxRefreshListenerInvoker, but for InboxResponseListener: it wraps a
		/// Java implementation so .NET can call onInboxMessagesChanged.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener", DoNotGenerateAcw=true)]
		internal class IInboxResponseListenerInvoker : global::Java.Lang.Object, IInboxResponseListener {
			/// <summary>
			/// Peer members for the InboxResponseListener interface type.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener", typeof (IInboxResponseListenerInvoker));

			static nint java_class_ref {
				// Interface class handle, used only by Validate.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Shared static peer members.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass {
				// Concrete class of the wrapped object. The method ID is looked up here.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// The managed type recorded in _members.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global class reference, set in the constructor and released in Dispose.
			/// </summary>
			nint class_ref;

			/// <summary>
			/// Finds or builds the managed object for the handle. The transfer argument sets
			/// ownership of the handle.
			/// </summary>
			public static global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxResponseListener GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxResponseListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor and rejects objects that do not implement
			/// InboxResponseListener.
			/// </summary>
			static nint Validate (nint handle)
			{
				// Throws InvalidCastException naming the actual Java class when the check fails.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.inbox.InboxMessageManager.InboxResponseListener"));
				// Passes the checked handle through unchanged.
				return handle;
			}

			/// <summary>
			/// Frees the class reference at most once, then disposes the base object.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The zero check and the reset below guard against a second DeleteGlobalRef.
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				// Cleared after deletion.
				this.class_ref = IntPtr.Zero;
				// Base disposal runs after the class reference is released.
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class to a global reference for later method ID lookups.
			/// </summary>
			public IInboxResponseListenerInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Handle is valid here because the base constructor has already run.
				nint local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// The global reference outlives the current JNI frame, unlike local_ref.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// Frees the short-lived local reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}



			/// <summary>
			/// Static cached delegate for the Java-to-.NET direction of onInboxMessagesChanged.
			/// </summary>
			static global::System.Delegate? cb_onInboxMessagesChanged_Ljava_util_List_;
			/// <summary>
			/// Named in the Register attribute on IInboxResponseListener.OnInboxMessagesChanged.
			/// </summary>
			static global::System.Delegate GetOnInboxMessagesChanged_Ljava_util_List_Handler ()
			{
				// Built on first request from n_OnInboxMessagesChanged_Ljava_util_List_, using the
				// (env, this, object) -> void marshal shape.
				if (cb_onInboxMessagesChanged_Ljava_util_List_ == null)
					cb_onInboxMessagesChanged_Ljava_util_List_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInboxMessagesChanged_Ljava_util_List_);
				// The same delegate is returned on later requests.
				return cb_onInboxMessagesChanged_Ljava_util_List_;
			}

			/// <summary>
			/// Runs when Java calls onInboxMessagesChanged on a .NET-backed listener.
			/// </summary>
			static void n_OnInboxMessagesChanged_Ljava_util_List_ (nint jnienv, nint native__this, nint native_p0)
			{
				// Finds the managed listener without taking ownership of the caller's handle.
				global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxResponseListener __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxResponseListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming java.util.List as a JavaList<InboxMessage>. DoNotTransfer
				// leaves the list reference owned by the Java caller.
				global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage> p0 = global::Android.Runtime.JavaList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>.FromJniHandle (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Passes the wrapped list on to the managed implementation.
				__this.OnInboxMessagesChanged (p0);
			}

			/// <summary>
			/// Per-instance method ID cache, zero until the first call.
			/// </summary>
			IntPtr id_onInboxMessagesChanged_Ljava_util_List_;
			/// <summary>
			/// Calls Java from .NET. The .NET list is turned into a local JNI list handle, passed
			/// as the single argument, and freed once the call returns.
			/// </summary>
			public unsafe void OnInboxMessagesChanged (global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage> p0)
			{
				// Resolved against the concrete class with the signature "(Ljava/util/List;)V".
				if (id_onInboxMessagesChanged_Ljava_util_List_ == IntPtr.Zero)
					id_onInboxMessagesChanged_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onInboxMessagesChanged", "(Ljava/util/List;)V");
				// ToLocalJniHandle yields a local reference that this method owns.
				IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>.ToLocalJniHandle (p0);
				// One JValue slot for the single List parameter.
				JValue* __args = stackalloc JValue [1];
				// Stores the list handle as the object argument.
				__args [0] = new JValue (native_p0);
				// Calls the method on the wrapped Java listener.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onInboxMessagesChanged_Ljava_util_List_, __args);
				// Freed after the call so repeated calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager.InboxResponseListener']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener", "", "Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager/IInboxResponseListenerInvoker")]
		public interface IInboxResponseListener : global::Android.Runtime.IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager.InboxResponseListener']/method[@name='onInboxMessagesChanged' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.salesforce.marketingcloud.messages.inbox.InboxMessage&gt;']]"
			[global::Android.Runtime.Register ("onInboxMessagesChanged", "(Ljava/util/List;)V", "GetOnInboxMessagesChanged_Ljava_util_List_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager/IInboxResponseListenerInvoker, Maui.Salesforce.MarketingCloud.Android")]
			void OnInboxMessagesChanged (global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage> p0);

		}
		/// <summary>
		/// Java peer class for a .NET object that receives onRefreshComplete callbacks and raises
		/// them as .NET events.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/inbox/InboxMessageManager_InboxRefreshListenerImplementor")]
		internal sealed class IInboxRefreshListenerImplementor : global::Java.Lang.Object, IInboxRefreshListener {
			/// <summary>
			/// The object given to each handler as its sender.
			/// </summary>
			object sender;

			/// <summary>
			/// The base is built with no handle, then a Java object is created here unless a handle
			/// is already present.
			/// </summary>
			public unsafe IInboxRefreshListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already set, returns at once. On that path sender is not assigned
				// and stays null.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Starts creating a Java instance of this type's peer class through its
				// no-argument constructor "()V".
				global::Java.Interop.JniObjectReference reference = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// Takes ownership of the new local reference and binds it to this object.
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction by running the Java constructor on the bound instance.
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
						// Recorded only after the Java object exists.
						this.sender = sender;
			}

					/// <summary>
					/// Public multicast delegate. Callers add and remove handlers on it directly.
					/// </summary>
					public global::System.EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.InboxRefreshEventArgs>? Handler;
					/// <summary>
					/// Called from Java through the listener interface. It wraps the bool in
					/// InboxRefreshEventArgs and invokes every attached handler.
					/// </summary>
					public void OnRefreshComplete (bool p0)
					{
			// Copied to a local before the null check, so handlers removed between the check and
			// the call do not cause a null call.
			global::System.EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.InboxRefreshEventArgs>? __h = Handler;
			// With no handlers attached, the callback is dropped silently.
			if (__h != null)
				__h (sender, new global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.InboxRefreshEventArgs (p0));
					}

			/// <summary>
			/// True once no delegates remain, for example after the last handler is removed.
			/// </summary>
			internal static bool __IsEmpty (IInboxRefreshListenerImplementor value)
			{
				// Looks only at Handler, not at the Java handle.
				return value.Handler == null;
			}
		}
		/// <summary>
		/// Java peer class for a .NET object that turns onInboxMessagesChanged callbacks into .NET
		/// events.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/inbox/InboxMessageManager_InboxResponseListenerImplementor")]
		internal sealed class IInboxResponseListenerImplementor : global::Java.Lang.Object, IInboxResponseListener {
			/// <summary>
			/// The object given to each handler as its sender.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java peer unless a handle already exists. In that case sender stays
			/// unset.
			/// </summary>
			public unsafe IInboxResponseListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a handle is already present.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Creates the Java instance through the no-argument constructor "()V".
				global::Java.Interop.JniObjectReference reference = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// Binds the new local reference to this object and takes ownership of it.
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the bound instance.
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
						// Recorded after creation, as in the refresh implementor.
						this.sender = sender;
			}

					/// <summary>
					/// Public multicast delegate that receives InboxResponseEventArgs.
					/// </summary>
					public global::System.EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.InboxResponseEventArgs>? Handler;
					/// <summary>
					/// Wraps the received list in InboxResponseEventArgs, without copying it, and
					/// invokes every attached handler.
					/// </summary>
					public void OnInboxMessagesChanged (global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage> p0)
					{
			// The local copy keeps the null check and the invocation on the same delegate.
			global::System.EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.InboxResponseEventArgs>? __h = Handler;
			// With no handlers attached, the change notification is ignored.
			if (__h != null)
				__h (sender, new global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.InboxResponseEventArgs (p0));
					}

			/// <summary>
			/// True when no handlers remain attached.
			/// </summary>
			internal static bool __IsEmpty (IInboxResponseListenerImplementor value)
			{
				// Depends only on whether Handler is null.
				return value.Handler == null;
			}
		}
	}
}
