/*
 * Lets .NET code call a Java RegistrationManager object through JNI. The constructor checks the
 * handle's type and keeps a global reference to the object's concrete Java class. Each member
 * looks up its Java method ID on that class the first time and caches it, then calls the method
 * and turns the returned local reference into a .NET value or wrapper. Dispose frees the class
 * reference, so members must be used only before Dispose.
 */
using System;
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Registration
{
    /// <summary>
    /// Wraps a Java RegistrationManager that has no .NET peer (the one the push module hands out).
    /// GetObject finds it by the name in IRegistrationManager's Register attribute.
    /// </summary>
    [global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/RegistrationManager", DoNotGenerateAcw = true)]
    internal class IRegistrationManagerInvoker : global::Java.Lang.Object, IRegistrationManager
    {
        /// <summary>
        /// Keyed to the Java interface, not to the object's own class; java_class_ref reads its
        /// handle for the type check in Validate.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/registration/RegistrationManager", typeof (IRegistrationManagerInvoker));

        static nint java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override nint ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference to the wrapped object's concrete Java class, set in the constructor and
        /// released in Dispose. Every GetMethodID call uses it, and holding it keeps the cached
        /// method IDs valid.
        /// </summary>
        nint class_ref;

        /// <summary>
        /// Hides the base GetObject so that lookups typed as IRegistrationManager go through the
        /// runtime's peer mapping, which may return an existing peer for the handle instead of a
        /// new invoker.
        /// </summary>
        public static new IRegistrationManager? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IRegistrationManager> (handle, transfer);
        }

        /// <summary>
        /// Runs as the base constructor's argument, so before any peer exists. A handle whose Java
        /// object is not a RegistrationManager throws InvalidCastException, and the message names
        /// the object's actual Java class.
        /// </summary>
        static nint Validate (nint handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.registration.RegistrationManager"));
            return handle;
        }

        /// <summary>
        /// Deletes the global class reference only while the field is nonzero and then zeroes it,
        /// so a second Dispose skips the delete. The base call then releases the object's own
        /// handle.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != global::System.IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = global::System.IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IRegistrationManagerInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference that dies with the current JNI frame. It is
            // promoted to a global reference, and the local one is freed at once so the
            // local-reference table does not grow.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Zero means the method ID has not been looked up yet; the first read fills it and later
        /// reads skip GetMethodID.
        /// </summary>
        IntPtr id_getAttributes;
        public unsafe System.Collections.Generic.IDictionary<string, string> Attributes {
            get {
                if (id_getAttributes == IntPtr.Zero)
                    id_getAttributes = JNIEnv.GetMethodID (class_ref, "getAttributes", "()Ljava/util/Map;");
                // TransferLocalRef hands the returned local reference to the wrapper, which then
                // owns and releases it. The ! operator only silences the nullable warning and
                // checks nothing.
                return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAttributes), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        IntPtr id_getContactKey;
        public unsafe string? ContactKey {
            get {
                if (id_getContactKey == IntPtr.Zero)
                    id_getContactKey = JNIEnv.GetMethodID (class_ref, "getContactKey", "()Ljava/lang/String;");
                // Same steps as Attributes: GetString converts the returned Java String and
                // releases its local reference, and the string? type allows a null result.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getContactKey), JniHandleOwnership.TransferLocalRef);
            }
        }

        IntPtr id_getDeviceId;
        public unsafe string? DeviceId {
            get {
                if (id_getDeviceId == IntPtr.Zero)
                    id_getDeviceId = JNIEnv.GetMethodID (class_ref, "getDeviceId", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDeviceId), JniHandleOwnership.TransferLocalRef);
            }
        }

        IntPtr id_getSignedString;
        public unsafe string? SignedString {
            get {
                if (id_getSignedString == IntPtr.Zero)
                    id_getSignedString = JNIEnv.GetMethodID (class_ref, "getSignedString", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSignedString), JniHandleOwnership.TransferLocalRef);
            }
        }

        IntPtr id_getSystemToken;
        public unsafe string? SystemToken {
            get {
                if (id_getSystemToken == IntPtr.Zero)
                    id_getSystemToken = JNIEnv.GetMethodID (class_ref, "getSystemToken", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSystemToken), JniHandleOwnership.TransferLocalRef);
            }
        }

        IntPtr id_getTags;
        public unsafe System.Collections.Generic.ICollection<string> Tags {
            get {
                if (id_getTags == IntPtr.Zero)
                    id_getTags = JNIEnv.GetMethodID (class_ref, "getTags", "()Ljava/util/Set;");
                // JavaSet.FromJniHandle turns the returned java.util.Set reference into an
                // ICollection<string> and takes over the local reference.
                return global::Android.Runtime.JavaSet<string>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTags), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        IntPtr id_edit;
        /// <summary>
        /// Each call returns a new Editor; its changes reach the SDK only when Commit is called on it.
        /// </summary>
        public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor Edit ()
        {
            // The JNI signature writes the nested Editor interface with $, the form JNI uses for
            // inner types; a wrong signature makes GetMethodID fail.
            if (id_edit == IntPtr.Zero)
                id_edit = JNIEnv.GetMethodID (class_ref, "edit", "()Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
            return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_edit), JniHandleOwnership.TransferLocalRef)!;
        }

        IntPtr id_registerForRegistrationEvents_Lcom_salesforce_marketingcloud_registration_RegistrationManager_RegistrationEventListener_;
        public unsafe void RegisterForRegistrationEvents (global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener p0)
        {
            if (id_registerForRegistrationEvents_Lcom_salesforce_marketingcloud_registration_RegistrationManager_RegistrationEventListener_ == IntPtr.Zero)
                id_registerForRegistrationEvents_Lcom_salesforce_marketingcloud_registration_RegistrationManager_RegistrationEventListener_ = JNIEnv.GetMethodID (class_ref, "registerForRegistrationEvents", "(Lcom/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener;)V");
            // One JValue on the stack carries the argument; stackalloc memory lasts until the
            // method returns, which covers the call.
            JValue* __args = stackalloc JValue [1];
            // JValue reads the Java handle from p0, so the listener must be a Java peer, such as a
            // Java.Lang.Object subclass that implements the interface.
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_registerForRegistrationEvents_Lcom_salesforce_marketingcloud_registration_RegistrationManager_RegistrationEventListener_, __args);
        }

        IntPtr id_unregisterForRegistrationEvents_Lcom_salesforce_marketingcloud_registration_RegistrationManager_RegistrationEventListener_;
        public unsafe void UnregisterForRegistrationEvents (global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener p0)
        {
            if (id_unregisterForRegistrationEvents_Lcom_salesforce_marketingcloud_registration_RegistrationManager_RegistrationEventListener_ == IntPtr.Zero)
                id_unregisterForRegistrationEvents_Lcom_salesforce_marketingcloud_registration_RegistrationManager_RegistrationEventListener_ = JNIEnv.GetMethodID (class_ref, "unregisterForRegistrationEvents", "(Lcom/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener;)V");
            // Mirrors RegisterForRegistrationEvents: the listener's handle goes to the Java
            // unregister method in the same one-slot argument array.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_unregisterForRegistrationEvents_Lcom_salesforce_marketingcloud_registration_RegistrationManager_RegistrationEventListener_, __args);
        }
    }
}
