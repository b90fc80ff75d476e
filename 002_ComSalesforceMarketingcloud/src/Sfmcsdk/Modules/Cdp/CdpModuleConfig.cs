/*
 * Exposes a Java module-configuration class to .NET so that each side can call the other. Managed
 * code reads ModuleIdentifier by invoking the Java getter through JNI. Java reaches managed
 * overrides of getModuleIdentifier and init through the Register attributes, which name the static
 * handler methods that hand out the n_ callbacks. Each handler builds its delegate once and keeps
 * it in a static field.
 */
using System;
using Android.Content;
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Sfmcsdk.Modules;

namespace Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Cdp
{
    public abstract partial class CdpModuleConfig
    {
    public virtual unsafe ModuleIdentifier ModuleIdentifier {
	[global::Android.Runtime.Register ("getModuleIdentifier", "()Lcom/salesforce/marketingcloud/sfmcsdk/modules/ModuleIdentifier;", "GetGetModuleIdentifierHandler")]
	get {
	    // The string joins the Java method name and its JNI descriptor, and the call looks the
	    // method up by it and runs it on this object's Java peer.
	    const string signature = "getModuleIdentifier.()Lcom/salesforce/marketingcloud/sfmcsdk/modules/ModuleIdentifier;";
	    var result = _members.InstanceMethods.InvokeVirtualObjectMethod (signature, this, null);
	    // TransferLocalRef gives the returned local reference to the wrapper lookup, which
	    // releases it, so the raw handle must not be used after this line.
	    return global::Java.Lang.Object.GetObject<ModuleIdentifier> (result.Handle, JniHandleOwnership.TransferLocalRef)!;
	}
    }

    /// <summary>
    /// A Java call to init on a managed subclass reaches this method through n_Init below.
    /// </summary>
    [global::Android.Runtime.Register ("init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/sfmcsdk/SFMCSdkComponents;Lcom/salesforce/marketingcloud/sfmcsdk/modules/ModuleReadyListener;)V", "GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_sfmcsdk_SFMCSdkComponents_Lcom_salesforce_marketingcloud_sfmcsdk_modules_ModuleReadyListener_Handler")]
    public abstract void Init(Context context, SFMCSdkComponents components, IModuleReadyListener listener);

	static Delegate? cb_getModuleIdentifier;
#pragma warning disable 0169
	static Delegate GetGetModuleIdentifierHandler ()
	{
	    // The delegate is created on the first request and reused after that.
	    if (cb_getModuleIdentifier == null)
		cb_getModuleIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModuleIdentifier);
	    return cb_getModuleIdentifier;
	}

	static IntPtr n_GetModuleIdentifier (IntPtr jnienv, IntPtr native__this)
	{
	    // DoNotTransfer is used because the incoming reference belongs to the JNI caller, so
	    // looking up the managed object must not release it.
	    var __this = global::Java.Lang.Object.GetObject<CdpModuleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	    // Java receives a new local reference to the object behind the managed property as the
	    // method result.
	    return JNIEnv.ToLocalJniHandle (__this.ModuleIdentifier);
	}
#pragma warning restore 0169
	static Delegate? cb_init;
#pragma warning disable 0169
	static Delegate GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_sfmcsdk_SFMCSdkComponents_Lcom_salesforce_marketingcloud_sfmcsdk_modules_ModuleReadyListener_Handler ()
	{
	    if (cb_init == null)
		cb_init = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Init);
	    return cb_init;
	}

	static void n_Init (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_components, IntPtr native_listener)
	{
	    var __this = global::Java.Lang.Object.GetObject<CdpModuleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	    // Each argument handle is wrapped the same way, without taking ownership, before the
	    // managed Init override runs.
	    var context = global::Java.Lang.Object.GetObject<Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
	    var components = global::Java.Lang.Object.GetObject<SFMCSdkComponents> (native_components, JniHandleOwnership.DoNotTransfer)!;
	    var listener = global::Java.Lang.Object.GetObject<IModuleReadyListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
	    __this.Init (context, components, listener);
	}
#pragma warning restore 0169
    }
}
