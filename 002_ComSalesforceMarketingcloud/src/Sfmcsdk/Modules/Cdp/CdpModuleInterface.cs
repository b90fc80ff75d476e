/*
 * Lets Java code read a module's identity and JSON state from a .NET subclass. Both properties are
 * abstract, and the Register attributes on their getters point Java's getModuleIdentity and
 * getState at handler methods that supply the n_ callbacks. Each callback finds the managed object
 * for the Java this reference and returns a local reference to the property value.
 */
using System;
using Android.Runtime;
using Org.Json;
using Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Identity;

namespace Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Cdp
{
    public abstract partial class CdpModuleInterface
    {

	public abstract ModuleIdentity ModuleIdentity {
	    [global::Android.Runtime.Register ("getModuleIdentity", "()Lcom/salesforce/marketingcloud/sfmcsdk/components/identity/ModuleIdentity;", "GetGetModuleIdentityHandler")]
	    get;
	}

	public abstract JSONObject State {
	    [global::Android.Runtime.Register ("getState", "()Lorg/json/JSONObject;", "GetGetStateHandler")]
	    get;
	}

	static Delegate? cb_getModuleIdentity;
#pragma warning disable 0169
	static Delegate GetGetModuleIdentityHandler ()
	{
	    // The delegate is built on the first request and then reused from the static field, and
	    // cb_getState below follows the same pattern.
	    if (cb_getModuleIdentity == null)
		cb_getModuleIdentity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModuleIdentity);
	    return cb_getModuleIdentity;
	}

	static IntPtr n_GetModuleIdentity (IntPtr jnienv, IntPtr native__this)
	{
	    var __this = global::Java.Lang.Object.GetObject<CdpModuleInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	    return JNIEnv.ToLocalJniHandle (__this.ModuleIdentity);
	}
#pragma warning restore 0169
	static Delegate? cb_getState;
#pragma warning disable 0169
	static Delegate GetGetStateHandler ()
	{
	    if (cb_getState == null)
		cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
	    return cb_getState;
	}

	static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
	{
	    // The incoming this handle is not owned by the wrapper, and the Java caller receives the
	    // new local reference to the state object.
	    var __this = global::Java.Lang.Object.GetObject<CdpModuleInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	    return JNIEnv.ToLocalJniHandle (__this.State);
	}
#pragma warning restore 0169
    }
}
