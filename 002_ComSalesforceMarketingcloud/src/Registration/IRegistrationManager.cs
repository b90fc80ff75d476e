/*
 * Declares the managed view of a Java registration manager: get-only properties for attributes,
 * contact key, device id, signed string, system token and tags, an Edit method that returns an
 * editor, and methods to add and remove registration event listeners. Managed-to-Java calls go
 * through the two invoker classes. Each invoker wraps a Java object handle, keeps that object's
 * runtime class as a global reference, and looks up each Java method ID on first use.
 * Java-to-managed calls arrive through static n_ methods, whose delegates are created on first
 * request by the Get...Handler connectors named in the Register attributes and then reused. Every
 * editor method except Commit returns an editor, so a change is written as a chain of calls on the
 * result of Edit that ends with Commit, which returns a Java boolean. A managed EventHandler can
 * be handed to Java through the implementor class, which turns each onRegistrationReceived call
 * into a handler invocation carrying a RegistrationEventEventArgs.
 */
using System;
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Registration;

namespace Com.Salesforce.Marketingcloud.Registration
{
    /// <summary>
    /// Binds this interface to the Java RegistrationManager type. The third argument names the
    /// invoker class used whenever a Java object must be exposed as this interface. Each member's
    /// handler string names the connector method for calls in the other direction.
    /// </summary>
    [global::Android.Runtime.Register("com/salesforce/marketingcloud/registration/RegistrationManager", "", "Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker")]
    public interface IRegistrationManager : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Peer-member table for the Java interface, created with the interface flag set to true.
        /// The static property A reads its field through this table.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/registration/RegistrationManager", typeof (IRegistrationManager), true);

        /// <summary>
        /// Maps to the Java static field named a, of type String. The value is read through JNI on
        /// every access and not cached, so a change on the Java side shows up on the next read.
        /// </summary>
        [global::Android.Runtime.Register("a")]
        [global::System.Obsolete("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
        static string? A
        {
            get
            {
                // GetObjectValue takes the field name and its JNI type signature joined by a dot.
                // It returns a local reference to the string object.
                global::Java.Interop.JniObjectReference _members_instance_value = _members.StaticFields.GetObjectValue("a.Ljava/lang/String;");
                // TransferLocalRef lets GetString release the local reference after copying the
                // characters, so repeated reads do not pile up local references in the current JNI
                // frame.
                return global::Android.Runtime.JNIEnv.GetString(_members_instance_value.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// A C# const is copied into every caller at compile time. Callers keep the value "Android"
        /// they were built with until they are rebuilt, whatever the Java side holds.
        /// </summary>
        [global::Android.Runtime.Register("b")]
        [global::System.Obsolete("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
        public const string B = (string) "Android";

        /// <summary>
        /// The same compile-time copying applies to 128. The Register attribute only records which
        /// Java field this constant mirrors.
        /// </summary>
        [global::Android.Runtime.Register("c")]
        public const int C = (int) 128;

        /// <summary>
        /// Java getAttributes returns a java.util.Map, which is exposed here as a string-to-string
        /// dictionary. The handler string names the method on IRegistrationManagerInvoker that
        /// supplies the native callback when managed code implements this interface.
        /// </summary>
        System.Collections.Generic.IDictionary<string, string> Attributes {
            [global::Android.Runtime.Register("getAttributes", "()Ljava/util/Map;", "GetGetAttributesHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
            get;
        }

        /// <summary>
        /// Nullable because the Java getter returns a plain String reference. The same annotation
        /// is used on DeviceId, SignedString and SystemToken below.
        /// </summary>
        string? ContactKey {
            [global::Android.Runtime.Register("getContactKey", "()Ljava/lang/String;", "GetGetContactKeyHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
            get;
        }

        /// <summary>
        /// Maps getDeviceId, whose signature ()Ljava/lang/String; takes no arguments and returns a
        /// Java string.
        /// </summary>
        string? DeviceId {
            [global::Android.Runtime.Register("getDeviceId", "()Ljava/lang/String;", "GetGetDeviceIdHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
            get;
        }

        /// <summary>
        /// Reads the value through getSignedString. Every property on this interface is get-only,
        /// so writing goes through IEditor.SetSignedString.
        /// </summary>
        string? SignedString {
            [global::Android.Runtime.Register("getSignedString", "()Ljava/lang/String;", "GetGetSignedStringHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
            get;
        }

        /// <summary>
        /// Maps getSystemToken. Like the other getters it has no managed setter, and the editor
        /// below offers no method that sets this value.
        /// </summary>
        string? SystemToken {
            [global::Android.Runtime.Register("getSystemToken", "()Ljava/lang/String;", "GetGetSystemTokenHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
            get;
        }

        /// <summary>
        /// The Java Set returned by getTags is exposed as an ICollection of strings. Tag changes go
        /// through the editor's AddTag, AddTags, RemoveTag, RemoveTags and ClearTags.
        /// </summary>
        System.Collections.Generic.ICollection<string> Tags {
            [global::Android.Runtime.Register("getTags", "()Ljava/util/Set;", "GetGetTagsHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
            get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/method[@name='edit' and count(parameter)=0]"
        [global::Android.Runtime.Register("edit", "()Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetEditHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
        unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor Edit();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/method[@name='registerForRegistrationEvents' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.registration.RegistrationManager.RegistrationEventListener']]"
        [global::Android.Runtime.Register("registerForRegistrationEvents", "(Lcom/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener;)V", "GetRegisterForRegistrationEvents_Lcom_salesforce_marketingcloud_registration_RegistrationManager_RegistrationEventListener_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
        unsafe void RegisterForRegistrationEvents(global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/method[@name='unregisterForRegistrationEvents' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.registration.RegistrationManager.RegistrationEventListener']]"
        [global::Android.Runtime.Register("unregisterForRegistrationEvents", "(Lcom/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener;)V", "GetUnregisterForRegistrationEvents_Lcom_salesforce_marketingcloud_registration_RegistrationManager_RegistrationEventListener_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, Maui.Salesforce.MarketingCloud.Android")]
        unsafe void UnregisterForRegistrationEvents(global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener p0);

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='Editor']"
        [global::Android.Runtime.Register("com/salesforce/marketingcloud/registration/RegistrationManager$Editor", DoNotGenerateAcw = true)]
        internal class IEditorInvoker : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor
        {

            /// <summary>
            /// IEditorInvoker lets managed code call a Java object that implements Editor. This
            /// peer-member table is keyed to the Editor interface and backs java_class_ref and the
            /// base-class overrides below.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/registration/RegistrationManager$Editor", typeof (IEditorInvoker));

            /// <summary>
            /// JNI handle of the Editor interface class. Only Validate uses it, to check that a
            /// wrapped object really implements Editor.
            /// </summary>
            static nint java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Hidden from the debugger and from code completion. It hands the base
            /// Java.Lang.Object the member table for Editor, so base-class member access resolves
            /// against that type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Reports the wrapped object's own runtime class (class_ref) to the base class, not
            /// the interface class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// Reports the managed type recorded in the member table, which was created with
            /// typeof(IEditorInvoker).
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the concrete Java class of the wrapped object, set in the
            /// constructor and released in Dispose. Every id_ lookup below resolves methods against
            /// it.
            /// </summary>
            nint class_ref;

            /// <summary>
            /// Returns the managed peer for a Java handle, with ownership handled as transfer says.
            /// `new` hides the base GetObject, so callers get an IEditor back without a cast.
            /// </summary>
            public static new global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (handle, transfer);
            }

            /// <summary>
            /// Runs as the argument to the base constructor, so a wrong handle is rejected before
            /// any wrapper state exists.
            /// </summary>
            static nint Validate (nint handle)
            {
                // IsInstanceOf checks the handle against the Editor interface class. On failure,
                // the exception message carries the actual Java class name of the object that was
                // passed.
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.registration.RegistrationManager.Editor"));
                // The handle is returned unchanged; Validate only checks it and does no
                // conversion.
                return handle;
            }

            /// <summary>
            /// Releases the global class reference first, then lets the base class release the
            /// object handle.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                // Zero means the reference was never taken or was already released. For example, a
                // second Dispose finds class_ref at zero and skips DeleteGlobalRef, so the same
                // global reference is never deleted twice.
                if (this.class_ref != global::System.IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                // Zeroed whether disposing is true or false, so both dispose paths leave the same
                // state.
                this.class_ref = global::System.IntPtr.Zero;
                // The base class is called last, so Handle is still valid while class_ref is being
                // released.
                base.Dispose (disposing);
            }

            /// <summary>
            /// Takes the handle with the ownership given by transfer, after Validate has confirmed
            /// that it implements Editor.
            /// </summary>
            public IEditorInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns the runtime class of the wrapped object as a local
                // reference, valid only within the current native frame.
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                // Promoting the class to a global reference keeps it usable across calls and
                // threads for the wrapper's lifetime.
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                // Once the global reference exists the local one is not needed, and deleting it
                // frees a slot in the local reference table.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached delegate for the Java-to-managed addTag callback. The field is static, so one
            /// delegate serves every managed implementation of Editor.
            /// </summary>
            static Delegate? cb_addTag_Ljava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Connector named in the Register attribute of IEditor.AddTag. The runtime calls it
            /// when binding the native method of a managed Editor implementation and registers the
            /// delegate it returns.
            /// </summary>
            static Delegate GetAddTag_Ljava_lang_String_Handler ()
            {
                // Created on the first request and reused afterwards.
                // JNINativeWrapper.CreateDelegate wraps n_AddTag_Ljava_lang_String_ in the
                // runtime's handling for calls that arrive from Java.
                if (cb_addTag_Ljava_lang_String_ is null)
                    cb_addTag_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_AddTag_Ljava_lang_String_));
                return cb_addTag_Ljava_lang_String_;
            }

            /// <summary>
            /// Entry point when Java calls addTag on a managed Editor. Arguments arrive as raw JNI
            /// handles, and the result must go back as a local reference.
            /// </summary>
            static IntPtr n_AddTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                // DoNotTransfer is used because the caller's reference to this object stays owned
                // by the JNI frame. The `!` only silences the nullable warning; it does not check
                // for null.
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // Copies the Java string into a managed string; a null Java reference gives a null
                // string.
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                // The call goes through the interface, so the managed implementation's AddTag
                // runs.
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? __ret = __this.AddTag (p0);
                // ToLocalJniHandle produces a new local reference for the returned editor, which
                // Java owns after the return.
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance cache of the addTag method ID, looked up against class_ref on the first
            /// call. A new wrapper around the same Java object looks it up again.
            /// </summary>
            IntPtr id_addTag_Ljava_lang_String_;
            /// <summary>
            /// Calls Java addTag with the tag converted to a Java string and wraps the editor that
            /// comes back.
            /// </summary>
            public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? AddTag (string? p0)
            {
                // The signature string must match the Java method exactly, including the Editor
                // return type, or the method lookup fails.
                if (id_addTag_Ljava_lang_String_ == IntPtr.Zero)
                    id_addTag_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addTag", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // NewString creates a local Java string that this method owns and must delete
                // after the call.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                // One JValue slot per Java parameter, allocated on the stack, so the call makes no
                // heap allocation for its arguments.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                // CallObjectMethod returns a local reference. TransferLocalRef hands it to
                // GetObject, which takes over that reference instead of leaving it to this method.
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __ret = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod ((((global::Java.Lang.Object) this).Handle), id_addTag_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // Deleted only after the call returns, because Java reads the string during the
                // call.
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Delegate cache for the Iterable form of addTags. It is kept apart from the array
            /// form because the two Java overloads have different signatures.
            /// </summary>
            static Delegate? cb_addTags_Ljava_lang_Iterable_;
#pragma warning disable 0169
            /// <summary>
            /// Connector named by the Register attribute of IEditor.AddTags(IIterable).
            /// </summary>
            static Delegate GetAddTags_Ljava_lang_Iterable_Handler ()
            {
                if (cb_addTags_Ljava_lang_Iterable_ is null)
                    cb_addTags_Ljava_lang_Iterable_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_AddTags_Ljava_lang_Iterable_));
                return cb_addTags_Ljava_lang_Iterable_;
            }

            /// <summary>
            /// The Iterable argument is wrapped as a Java.Lang.IIterable and not copied, so the
            /// managed implementation reads its elements through JNI.
            /// </summary>
            static IntPtr n_AddTags_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // DoNotTransfer leaves the argument reference with the Java caller.
                global::Java.Lang.IIterable? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? __ret = __this.AddTags (p0);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for the addTags overload that takes a java.lang.Iterable.
            /// </summary>
            IntPtr id_addTags_Ljava_lang_Iterable_;
            /// <summary>
            /// Passes the IIterable's existing handle straight through. Unlike the string and array
            /// overloads, it creates no local reference, so it has none to delete.
            /// </summary>
            public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? AddTags (global::Java.Lang.IIterable? p0)
            {
                if (id_addTags_Ljava_lang_Iterable_ == IntPtr.Zero)
                    id_addTags_Ljava_lang_Iterable_ = JNIEnv.GetMethodID (class_ref, "addTags", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // The result is wrapped the same way as in AddTag, with TransferLocalRef handing
                // over the returned local reference.
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __ret = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod ((((global::Java.Lang.Object) this).Handle), id_addTags_Ljava_lang_Iterable_, __args), JniHandleOwnership.TransferLocalRef)!;
                return __ret;
            }

            /// <summary>
            /// Delegate cache for addTags(String...), the varargs Java form, which reaches managed
            /// code as an array.
            /// </summary>
            static Delegate? cb_addTags_arrayLjava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Connector named by the Register attribute of IEditor.AddTags(params string[]).
            /// </summary>
            static Delegate GetAddTags_arrayLjava_lang_String_Handler ()
            {
                if (cb_addTags_arrayLjava_lang_String_ is null)
                    cb_addTags_arrayLjava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_AddTags_arrayLjava_lang_String_));
                return cb_addTags_arrayLjava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed array call. The Java array is copied into a managed string[], and
            /// any changes the implementation makes are copied back before returning.
            /// </summary>
            static IntPtr n_AddTags_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // GetArray makes a managed copy of the elements; a null Java array gives null.
                string[]? p0 = (string[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (string));
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? __ret = __this.AddTags (p0);
                // Copies back only when an array was received. For example, if the implementation
                // sets p0[0] to "x", CopyArray writes "x" into element 0 of the Java array, so the
                // Java caller sees the change.
                if (p0 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
                }
                // The editor returned by the implementation goes back to Java as a new local
                // reference.
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for the addTags overload that takes a String array.
            /// </summary>
            IntPtr id_addTags_arrayLjava_lang_String_;
            /// <summary>
            /// With `params`, managed callers can write AddTags("x", "y"), which arrives here as a
            /// two-element array.
            /// </summary>
            public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? AddTags (params string[]? p0)
            {
                if (id_addTags_arrayLjava_lang_String_ == IntPtr.Zero)
                    id_addTags_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addTags", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // NewArray copies the managed strings into a new local Java String array.
                IntPtr native_p0 = JNIEnv.NewArray (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __ret = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod ((((global::Java.Lang.Object) this).Handle), id_addTags_arrayLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // After the call, CopyArray copies the Java array's elements back into p0 in index
                // order, so anything the Java side stored in the array is visible to the managed
                // caller.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    // The local array reference is deleted inside this branch, after the copy-back
                    // that still reads it.
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                return __ret;
            }

            /// <summary>
            /// Delegate cache for the single-key clearAttribute callback.
            /// </summary>
            static Delegate? cb_clearAttribute_Ljava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Connector named by the Register attribute of IEditor.ClearAttribute.
            /// </summary>
            static Delegate GetClearAttribute_Ljava_lang_String_Handler ()
            {
                if (cb_clearAttribute_Ljava_lang_String_ is null)
                    cb_clearAttribute_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_ClearAttribute_Ljava_lang_String_));
                return cb_clearAttribute_Ljava_lang_String_;
            }

            /// <summary>
            /// Same shape as n_AddTag_Ljava_lang_String_: convert the key, call the managed
            /// implementation, and return the editor as a local reference.
            /// </summary>
            static IntPtr n_ClearAttribute_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? __ret = __this.ClearAttribute (p0);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for clearAttribute(String).
            /// </summary>
            IntPtr id_clearAttribute_Ljava_lang_String_;
            /// <summary>
            /// Converts the attribute key to a Java string, calls clearAttribute, then frees the
            /// string.
            /// </summary>
            public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? ClearAttribute (string? p0)
            {
                if (id_clearAttribute_Ljava_lang_String_ == IntPtr.Zero)
                    id_clearAttribute_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "clearAttribute", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __ret = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod ((((global::Java.Lang.Object) this).Handle), id_clearAttribute_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // Freed after the call, for the same reason as in AddTag.
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Delegate cache for clearAttributes taking an Iterable. The Java declaration accepts
            /// an Iterable of any String subtype, which the managed side sees as a plain IIterable.
            /// </summary>
            static Delegate? cb_clearAttributes_Ljava_lang_Iterable_;
#pragma warning disable 0169
            static Delegate GetClearAttributes_Ljava_lang_Iterable_Handler ()
            {
                if (cb_clearAttributes_Ljava_lang_Iterable_ is null)
                    cb_clearAttributes_Ljava_lang_Iterable_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_ClearAttributes_Ljava_lang_Iterable_));
                return cb_clearAttributes_Ljava_lang_Iterable_;
            }

            /// <summary>
            /// Wraps the incoming Iterable without copying it, as in the addTags Iterable callback.
            /// </summary>
            static IntPtr n_ClearAttributes_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.IIterable? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? __ret = __this.ClearAttributes (p0);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for clearAttributes(Iterable).
            /// </summary>
            IntPtr id_clearAttributes_Ljava_lang_Iterable_;
            /// <summary>
            /// Passes the iterable's handle straight through and creates no local references.
            /// </summary>
            public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? ClearAttributes (global::Java.Lang.IIterable? p0)
            {
                if (id_clearAttributes_Ljava_lang_Iterable_ == IntPtr.Zero)
                    id_clearAttributes_Ljava_lang_Iterable_ = JNIEnv.GetMethodID (class_ref, "clearAttributes", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __ret = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod ((((global::Java.Lang.Object) this).Handle), id_clearAttributes_Ljava_lang_Iterable_, __args), JniHandleOwnership.TransferLocalRef)!;
                return __ret;
            }

            /// <summary>
            /// Delegate cache for clearAttributes(String...), the varargs form.
            /// </summary>
            static Delegate? cb_clearAttributes_arrayLjava_lang_String_;
#pragma warning disable 0169
            static Delegate GetClearAttributes_arrayLjava_lang_String_Handler ()
            {
                if (cb_clearAttributes_arrayLjava_lang_String_ is null)
                    cb_clearAttributes_arrayLjava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_ClearAttributes_arrayLjava_lang_String_));
                return cb_clearAttributes_arrayLjava_lang_String_;
            }

            /// <summary>
            /// Copies the Java key array into managed code, calls the implementation, and then
            /// copies the array back.
            /// </summary>
            static IntPtr n_ClearAttributes_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                string[]? p0 = (string[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (string));
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? __ret = __this.ClearAttributes (p0);
                // Writes any changes to the key array back into the Java array, as in the addTags
                // array callback.
                if (p0 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
                }
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for clearAttributes with a String array parameter.
            /// </summary>
            IntPtr id_clearAttributes_arrayLjava_lang_String_;
            /// <summary>
            /// Array marshalling matches AddTags(params string[]): copy in, call, copy back, then
            /// delete the local array.
            /// </summary>
            public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? ClearAttributes (params string[]? p0)
            {
                if (id_clearAttributes_arrayLjava_lang_String_ == IntPtr.Zero)
                    id_clearAttributes_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "clearAttributes", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                IntPtr native_p0 = JNIEnv.NewArray (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __ret = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod ((((global::Java.Lang.Object) this).Handle), id_clearAttributes_arrayLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // The copy-back and the local reference deletion happen only when p0 is not null.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                return __ret;
            }

            /// <summary>
            /// Delegate cache for clearTags. The method takes no arguments, so its delegate carries
            /// only the environment and the this handle.
            /// </summary>
            static Delegate? cb_clearTags;
#pragma warning disable 0169
            /// <summary>
            /// Connector named by the Register attribute of IEditor.ClearTags.
            /// </summary>
            static Delegate GetClearTagsHandler ()
            {
                if (cb_clearTags is null)
                    cb_clearTags = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ClearTags));
                return cb_clearTags;
            }

            /// <summary>
            /// There are no arguments to convert; only the result needs a local reference for Java.
            /// </summary>
            static IntPtr n_ClearTags (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? __ret = __this.ClearTags ();
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for clearTags.
            /// </summary>
            IntPtr id_clearTags;
            /// <summary>
            /// With no parameters, no JValue array is built, and the argument-less form of
            /// CallObjectMethod is used.
            /// </summary>
            public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? ClearTags ()
            {
                if (id_clearTags == IntPtr.Zero)
                    id_clearTags = JNIEnv.GetMethodID (class_ref, "clearTags", "()Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __ret = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod ((((global::Java.Lang.Object) this).Handle), id_clearTags), JniHandleOwnership.TransferLocalRef)!;
                return __ret;
            }

            /// <summary>
            /// Delegate cache for commit. Unlike the other editor callbacks it returns a boolean,
            /// so its delegate type has a bool result.
            /// </summary>
            static Delegate? cb_commit;
#pragma warning disable 0169
            /// <summary>
            /// Connector named by the Register attribute of IEditor.Commit.
            /// </summary>
            static Delegate GetCommitHandler ()
            {
                if (cb_commit is null)
                    cb_commit = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_Commit));
                return cb_commit;
            }

            /// <summary>
            /// The bool result goes back to Java as it is, with no reference handling.
            /// </summary>
            static bool n_Commit (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                bool __ret = __this.Commit ();
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for commit, whose signature ()Z means no arguments and a boolean
            /// result.
            /// </summary>
            IntPtr id_commit;
            /// <summary>
            /// The only editor call that returns no editor, so it ends a chain of editor calls. It
            /// returns whatever the Java commit reports.
            /// </summary>
            public unsafe bool Commit ()
            {
                if (id_commit == IntPtr.Zero)
                    id_commit = JNIEnv.GetMethodID (class_ref, "commit", "()Z");
                // CallBooleanMethod maps the Java boolean result to a C# bool.
                bool __ret = JNIEnv.CallBooleanMethod ((((global::Java.Lang.Object) this).Handle), id_commit);
                return __ret;
            }

            /// <summary>
            /// Delegate cache for the single-tag removeTag callback.
            /// </summary>
            static Delegate? cb_removeTag_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetRemoveTag_Ljava_lang_String_Handler ()
            {
                if (cb_removeTag_Ljava_lang_String_ is null)
                    cb_removeTag_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_RemoveTag_Ljava_lang_String_));
                return cb_removeTag_Ljava_lang_String_;
            }

            /// <summary>
            /// Converts the tag, calls the managed RemoveTag, and returns its editor as a local
            /// reference.
            /// </summary>
            static IntPtr n_RemoveTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? __ret = __this.RemoveTag (p0);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for removeTag(String).
            /// </summary>
            IntPtr id_removeTag_Ljava_lang_String_;
            /// <summary>
            /// Sends one tag to Java removeTag, using a temporary Java string.
            /// </summary>
            public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? RemoveTag (string? p0)
            {
                if (id_removeTag_Ljava_lang_String_ == IntPtr.Zero)
                    id_removeTag_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeTag", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // Local Java string owned by this method until the delete after the call.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __ret = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod ((((global::Java.Lang.Object) this).Handle), id_removeTag_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // Freed once Java no longer reads the tag.
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Delegate cache for removeTags taking an Iterable.
            /// </summary>
            static Delegate? cb_removeTags_Ljava_lang_Iterable_;
#pragma warning disable 0169
            static Delegate GetRemoveTags_Ljava_lang_Iterable_Handler ()
            {
                if (cb_removeTags_Ljava_lang_Iterable_ is null)
                    cb_removeTags_Ljava_lang_Iterable_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_RemoveTags_Ljava_lang_Iterable_));
                return cb_removeTags_Ljava_lang_Iterable_;
            }

            /// <summary>
            /// Wraps the Iterable argument without taking ownership and forwards it to the managed
            /// RemoveTags.
            /// </summary>
            static IntPtr n_RemoveTags_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.IIterable? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? __ret = __this.RemoveTags (p0);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for removeTags(Iterable).
            /// </summary>
            IntPtr id_removeTags_Ljava_lang_Iterable_;
            /// <summary>
            /// Passes the iterable's handle directly; nothing is allocated or freed on the JNI
            /// side.
            /// </summary>
            public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? RemoveTags (global::Java.Lang.IIterable? p0)
            {
                if (id_removeTags_Ljava_lang_Iterable_ == IntPtr.Zero)
                    id_removeTags_Ljava_lang_Iterable_ = JNIEnv.GetMethodID (class_ref, "removeTags", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __ret = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod ((((global::Java.Lang.Object) this).Handle), id_removeTags_Ljava_lang_Iterable_, __args), JniHandleOwnership.TransferLocalRef)!;
                return __ret;
            }

            /// <summary>
            /// Delegate cache for removeTags(String...).
            /// </summary>
            static Delegate? cb_removeTags_arrayLjava_lang_String_;
#pragma warning disable 0169
            static Delegate GetRemoveTags_arrayLjava_lang_String_Handler ()
            {
                if (cb_removeTags_arrayLjava_lang_String_ is null)
                    cb_removeTags_arrayLjava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_RemoveTags_arrayLjava_lang_String_));
                return cb_removeTags_arrayLjava_lang_String_;
            }

            /// <summary>
            /// Copies the Java tag array to managed code, calls RemoveTags, then writes the array
            /// back.
            /// </summary>
            static IntPtr n_RemoveTags_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                string[]? p0 = (string[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (string));
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? __ret = __this.RemoveTags (p0);
                // Copy-back runs only when Java supplied a non-null array.
                if (p0 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
                }
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for removeTags with a String array parameter.
            /// </summary>
            IntPtr id_removeTags_arrayLjava_lang_String_;
            /// <summary>
            /// For example, RemoveTags("x", "y") builds a two-element Java array, calls removeTags,
            /// and copies both elements back into the managed array.
            /// </summary>
            public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? RemoveTags (params string[]? p0)
            {
                if (id_removeTags_arrayLjava_lang_String_ == IntPtr.Zero)
                    id_removeTags_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeTags", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // A new local Java array holding copies of the managed strings.
                IntPtr native_p0 = JNIEnv.NewArray (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __ret = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod ((((global::Java.Lang.Object) this).Handle), id_removeTags_arrayLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // Copy-back and deletion are both skipped when p0 is null.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                return __ret;
            }

            /// <summary>
            /// Delegate cache for setAttribute, the only editor callback with two object
            /// parameters, which is why its delegate takes two argument handles.
            /// </summary>
            static Delegate? cb_setAttribute_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Connector named by the Register attribute of IEditor.SetAttribute.
            /// </summary>
            static Delegate GetSetAttribute_Ljava_lang_String_Ljava_lang_String_Handler ()
            {
                if (cb_setAttribute_Ljava_lang_String_Ljava_lang_String_ is null)
                    cb_setAttribute_Ljava_lang_String_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_SetAttribute_Ljava_lang_String_Ljava_lang_String_));
                return cb_setAttribute_Ljava_lang_String_Ljava_lang_String_;
            }

            /// <summary>
            /// Key and value arrive as separate handles and are converted one at a time.
            /// </summary>
            static IntPtr n_SetAttribute_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // Converted first, matching parameter 1 of the Java signature.
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                // A null Java value gives a null managed string, which is passed on unchanged.
                string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? __ret = __this.SetAttribute (p0, p1);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for setAttribute(String, String).
            /// </summary>
            IntPtr id_setAttribute_Ljava_lang_String_Ljava_lang_String_;
            /// <summary>
            /// Both strings become local Java references, and both are deleted after the call.
            /// </summary>
            public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? SetAttribute (string? p0, string? p1)
            {
                if (id_setAttribute_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAttribute_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAttribute", "(Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                IntPtr native_p0 = JNIEnv.NewString (p0);
                IntPtr native_p1 = JNIEnv.NewString (p1);
                // Two slots: index 0 holds the key and index 1 the value, in the order of the Java
                // signature.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (native_p1);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __ret = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod ((((global::Java.Lang.Object) this).Handle), id_setAttribute_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // Both are deleted only after CallObjectMethod, so they stay valid while Java
                // reads them.
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
                return __ret;
            }

            /// <summary>
            /// Delegate cache for the setContactKey callback.
            /// </summary>
            static Delegate? cb_setContactKey_Ljava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Connector named by the Register attribute of IEditor.SetContactKey.
            /// </summary>
            static Delegate GetSetContactKey_Ljava_lang_String_Handler ()
            {
                if (cb_setContactKey_Ljava_lang_String_ is null)
                    cb_setContactKey_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetContactKey_Ljava_lang_String_));
                return cb_setContactKey_Ljava_lang_String_;
            }

            /// <summary>
            /// Converts the contact key, calls the managed SetContactKey, and returns the editor as
            /// a local reference.
            /// </summary>
            static IntPtr n_SetContactKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? __ret = __this.SetContactKey (p0);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for setContactKey(String).
            /// </summary>
            IntPtr id_setContactKey_Ljava_lang_String_;
            /// <summary>
            /// Passes the contact key to Java setContactKey as a temporary Java string.
            /// </summary>
            public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? SetContactKey (string? p0)
            {
                if (id_setContactKey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setContactKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setContactKey", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // Local reference owned here until it is deleted after the call.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __ret = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod ((((global::Java.Lang.Object) this).Handle), id_setContactKey_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // Released after the call, so each call leaves no local reference behind.
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Delegate cache for the setSignedString callback.
            /// </summary>
            static Delegate? cb_setSignedString_Ljava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Connector named by the Register attribute of IEditor.SetSignedString.
            /// </summary>
            static Delegate GetSetSignedString_Ljava_lang_String_Handler ()
            {
                if (cb_setSignedString_Ljava_lang_String_ is null)
                    cb_setSignedString_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetSignedString_Ljava_lang_String_));
                return cb_setSignedString_Ljava_lang_String_;
            }

            /// <summary>
            /// Same flow as the other single-string callbacks: convert, call the implementation,
            /// return the editor.
            /// </summary>
            static IntPtr n_SetSignedString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? __ret = __this.SetSignedString (p0);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for setSignedString(String).
            /// </summary>
            IntPtr id_setSignedString_Ljava_lang_String_;
            /// <summary>
            /// Passes the signed string to Java setSignedString. Its value can be read back later
            /// through the SignedString property.
            /// </summary>
            public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? SetSignedString (string? p0)
            {
                if (id_setSignedString_Ljava_lang_String_ == IntPtr.Zero)
                    id_setSignedString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSignedString", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // Temporary Java string for the argument.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __ret = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod ((((global::Java.Lang.Object) this).Handle), id_setSignedString_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // Deleted after the call, matching the other single-string editor methods.
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']"
        [global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/RegistrationManager$Editor", "", "Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker")]
        public interface IEditor : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']/method[@name='addTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("addTag", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetAddTag_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, Maui.Salesforce.MarketingCloud.Android")]
            unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? AddTag (string? p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']/method[@name='addTags' and count(parameter)=1 and parameter[1][@type='java.lang.Iterable&lt;java.lang.String&gt;']]"
            [global::Android.Runtime.Register ("addTags", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetAddTags_Ljava_lang_Iterable_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, Maui.Salesforce.MarketingCloud.Android")]
            unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? AddTags (global::Java.Lang.IIterable? p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']/method[@name='addTags' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
            [global::Android.Runtime.Register ("addTags", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetAddTags_arrayLjava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, Maui.Salesforce.MarketingCloud.Android")]
            unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? AddTags (params string[]? p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']/method[@name='clearAttribute' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("clearAttribute", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetClearAttribute_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, Maui.Salesforce.MarketingCloud.Android")]
            unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? ClearAttribute (string? p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']/method[@name='clearAttributes' and count(parameter)=1 and parameter[1][@type='java.lang.Iterable&lt;? extends java.lang.String&gt;']]"
            [global::Android.Runtime.Register ("clearAttributes", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetClearAttributes_Ljava_lang_Iterable_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, Maui.Salesforce.MarketingCloud.Android")]
            unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? ClearAttributes (global::Java.Lang.IIterable? p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']/method[@name='clearAttributes' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
            [global::Android.Runtime.Register ("clearAttributes", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetClearAttributes_arrayLjava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, Maui.Salesforce.MarketingCloud.Android")]
            unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? ClearAttributes (params string[]? p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']/method[@name='clearTags' and count(parameter)=0]"
            [global::Android.Runtime.Register ("clearTags", "()Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetClearTagsHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, Maui.Salesforce.MarketingCloud.Android")]
            unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? ClearTags ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']/method[@name='commit' and count(parameter)=0]"
            [global::Android.Runtime.Register ("commit", "()Z", "GetCommitHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, Maui.Salesforce.MarketingCloud.Android")]
            unsafe bool Commit ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']/method[@name='removeTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("removeTag", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetRemoveTag_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, Maui.Salesforce.MarketingCloud.Android")]
            unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? RemoveTag (string? p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']/method[@name='removeTags' and count(parameter)=1 and parameter[1][@type='java.lang.Iterable&lt;java.lang.String&gt;']]"
            [global::Android.Runtime.Register ("removeTags", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetRemoveTags_Ljava_lang_Iterable_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, Maui.Salesforce.MarketingCloud.Android")]
            unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? RemoveTags (global::Java.Lang.IIterable? p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']/method[@name='removeTags' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
            [global::Android.Runtime.Register ("removeTags", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetRemoveTags_arrayLjava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, Maui.Salesforce.MarketingCloud.Android")]
            unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? RemoveTags (params string[]? p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']/method[@name='setAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("setAttribute", "(Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetSetAttribute_Ljava_lang_String_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, Maui.Salesforce.MarketingCloud.Android")]
            unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? SetAttribute (string? p0, string? p1);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']/method[@name='setContactKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("setContactKey", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetSetContactKey_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, Maui.Salesforce.MarketingCloud.Android")]
            unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? SetContactKey (string? p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.Editor']/method[@name='setSignedString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("setSignedString", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetSetSignedString_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, Maui.Salesforce.MarketingCloud.Android")]
            unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? SetSignedString (string? p0);

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='RegistrationManager']/interface[@name='RegistrationManager.RegistrationEventListener']"
        [global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener", DoNotGenerateAcw = true)]
        internal class IRegistrationEventListenerInvoker : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener
        {

            /// <summary>
            /// IRegistrationEventListenerInvoker wraps a Java listener object so that managed code
            /// can call onRegistrationReceived on it. Its members follow the same layout as
            /// IEditorInvoker.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener", typeof (IRegistrationEventListenerInvoker));

            /// <summary>
            /// Handle of the listener interface class, used only by Validate.
            /// </summary>
            static nint java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                // Hands the base class the member table for the listener interface.
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                // Reports the runtime class of the wrapped listener, as IEditorInvoker does.
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                // Reports the managed type recorded in the member table,
                // IRegistrationEventListenerInvoker.
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global class reference taken in the constructor and dropped in Dispose. The method
            /// ID lookup depends on it.
            /// </summary>
            nint class_ref;

            /// <summary>
            /// Typed lookup that returns the managed peer for a listener handle.
            /// </summary>
            public static new global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener> (handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor, so an invalid handle never becomes a wrapper.
            /// </summary>
            static nint Validate (nint handle)
            {
                // Rejects handles whose Java object does not implement RegistrationEventListener,
                // naming the actual class in the message.
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.registration.RegistrationManager.RegistrationEventListener"));
                return handle;
            }

            /// <summary>
            /// Releases the class reference, then hands off to the base Dispose.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                // The delete is guarded and the field zeroed after it, so a repeated Dispose
                // releases the global reference only once.
                if (this.class_ref != global::System.IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = global::System.IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Validate runs first; the body then holds the object's class with a global reference.
            /// </summary>
            public IRegistrationEventListenerInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // Local reference to the listener's runtime class.
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                // Global reference kept for method ID lookups over the wrapper's lifetime.
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                // Frees the temporary local class reference.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate cache for the Java-to-managed onRegistrationReceived callback, whose
            /// delegate returns void.
            /// </summary>
            static Delegate? cb_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_;
#pragma warning disable 0169
            /// <summary>
            /// Connector named in the Register attribute of IRegistrationEventListener.
            /// </summary>
            static Delegate GetOnRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_Handler ()
            {
                // Built on the first request and reused for every later binding.
                if (cb_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ is null)
                    cb_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_));
                return cb_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_;
            }

            /// <summary>
            /// Called from Java when a managed listener receives a registration. There is no return
            /// value, so there is no local reference to produce.
            /// </summary>
            static void n_OnRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                // The listener handle stays owned by the Java caller.
                global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // Wraps the Registration argument without taking ownership; a null Java argument
                // gives null.
                global::Com.Salesforce.Marketingcloud.Registration.Registration? p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.Registration> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                // When the target is an IRegistrationEventListenerImplementor, this raises its
                // Handler.
                __this.OnRegistrationReceived (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for onRegistrationReceived.
            /// </summary>
            IntPtr id_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_;
            /// <summary>
            /// Forwards a managed call to the wrapped Java listener.
            /// </summary>
            public unsafe void OnRegistrationReceived (global::Com.Salesforce.Marketingcloud.Registration.Registration? p0)
            {
                // Looked up on the first call only, against the listener's own runtime class.
                if (id_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ == IntPtr.Zero)
                    id_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ = JNIEnv.GetMethodID (class_ref, "onRegistrationReceived", "(Lcom/salesforce/marketingcloud/registration/Registration;)V");
                JValue* __args = stackalloc JValue [1];
                // The Registration's handle goes straight into the argument slot, and no local
                // reference is created.
                __args [0] = new JValue (p0);
                // CallVoidMethod is used because the Java method returns void.
                JNIEnv.CallVoidMethod ((((global::Java.Lang.Object) this).Handle), id_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_, __args);
            }

        }

        /// <summary>
        /// Event data carrying the Registration object that a listener received.
        /// </summary>
        public class RegistrationEventEventArgs : global::System.EventArgs {

            /// <summary>
            /// Set once by the constructor and never changed afterwards.
            /// </summary>
            global::Com.Salesforce.Marketingcloud.Registration.Registration p0;

            /// <summary>
            /// No null check is made, so whatever the implementor passes is stored, including a
            /// null forced through with `!`.
            /// </summary>
            public RegistrationEventEventArgs (global::Com.Salesforce.Marketingcloud.Registration.Registration p0)
            {
                this.p0 = p0;
            }

            /// <summary>
            /// Read-only access to the stored registration.
            /// </summary>
            public global::Com.Salesforce.Marketingcloud.Registration.Registration P0 {
                get { return p0; }
            }
        }

        /// <summary>
        /// Java-callable class registered under a mono/ package name. An instance stands in on the
        /// Java side for a managed EventHandler, so it can be passed where a
        /// RegistrationEventListener is expected.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/registration/RegistrationManager_RegistrationEventListenerImplementor")]
        internal sealed class IRegistrationEventListenerImplementor : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener {

			/// <summary>
			/// Object passed as the sender argument of each event; assigned at the end of the
			/// constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// The base constructor is called with a zero handle, so the body creates the Java
			/// object unless one is already attached.
			/// </summary>
			public unsafe IRegistrationEventListenerImplementor (object sender)
				: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle here means a Java object is already bound to this wrapper. The
				// body returns before creating a second one, and sender then keeps its default
				// null.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;
				// Starts creating the Java instance through its no-argument constructor, for this
				// wrapper's runtime type.
				global::Java.Interop.JniObjectReference __h_ref = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binds the new Java object to this wrapper before FinishCreateInstance runs,
				// taking over the local reference.
				SetHandle (__h_ref.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Completes construction of the Java object with the same ()V signature used to
				// start it.
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
				// Assigned only after the Java object has been fully created.
				this.sender = sender;
			}

			/// <summary>
			/// Called for each registration event the Java side delivers; does nothing when no
			/// handler is attached.
			/// </summary>
			public void OnRegistrationReceived (global::Com.Salesforce.Marketingcloud.Registration.Registration? p0)
			{
				// Reading Handler once into a local means a concurrent change between the null
				// check and the call cannot cause a null invocation.
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.RegistrationEventEventArgs (p0!));
			}
			/// <summary>
			/// Public delegate field that receives the events; null means no subscriber.
			/// </summary>
			public global::System.EventHandler<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.RegistrationEventEventArgs>? Handler;

			/// <summary>
			/// Returns true when no handler is attached, for example after Handler has been set
			/// back to null.
			/// </summary>
			internal static bool __IsEmpty (global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

        /// <summary>
        /// Binds the listener interface to its Java type and names
        /// IRegistrationEventListenerInvoker as the wrapper for Java-side listeners.
        /// </summary>
        [global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener", "", "Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IRegistrationEventListenerInvoker")]
        public interface IRegistrationEventListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
        {
            /// <summary>
            /// The handler string points Java callbacks at the invoker's connector, which supplies
            /// the n_OnRegistrationReceived delegate.
            /// </summary>
            [global::Android.Runtime.Register ("onRegistrationReceived", "(Lcom/salesforce/marketingcloud/registration/Registration;)V", "GetOnRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IRegistrationEventListenerInvoker, Maui.Salesforce.MarketingCloud.Android")]
            void OnRegistrationReceived (global::Com.Salesforce.Marketingcloud.Registration.Registration? p0);
        }

	}
}
