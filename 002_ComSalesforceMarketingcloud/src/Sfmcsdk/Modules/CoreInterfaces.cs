namespace Com.Salesforce.Marketingcloud.Sfmcsdk.Modules;

using System;
using Android.Runtime;

/// <summary>
/// A module that is able to provide its identity and current state.
/// </summary>
/// 
/// <remarks>
/// Java type <c>com.salesforce.marketingcloud.sfmcsdk.modules.ModuleInterface</c>.
/// </remarks>
[Register("com/salesforce/marketingcloud/sfmcsdk/modules/ModuleInterface", "", "Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.IModuleInterfaceInvoker")]
public partial interface IModuleInterface : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
{
    /// <summary>
    /// The identity of the module.
    /// </summary>
    /// 
    /// <remarks>
    /// Java type <c>com.salesforce.marketingcloud.sfmcsdk.components.identity.ModuleIdentity getModuleIdentity()</c>.
    /// </remarks>
    global::Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Identity.ModuleIdentity? ModuleIdentity
    {
        // The Register attribute on the getter is what binds this property to the Java method
        // getModuleIdentity with no arguments returning ModuleIdentity. The name and JNI signature
        // must match the Java method exactly, because they are matched as plain strings when the
        // app runs and a mismatch is not caught at build time. The handler entry names a method on
        // IModuleInterfaceInvoker in the Maui.Salesforce.MarketingCloud.Android assembly, so
        // renaming that type or assembly breaks the link too.
        [Register("getModuleIdentity", "()Lcom/salesforce/marketingcloud/sfmcsdk/components/identity/ModuleIdentity;", "GetGetModuleIdentityHandler:Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.IModuleInterfaceInvoker, Maui.Salesforce.MarketingCloud.Android")]
        get;
    }

    /// <summary>
    /// Used by the SFMCSdk to get the current state of the module for packaging in status reporting.
    /// This should provide pertinent information for diagnostics, including error states, and version / config data.
    /// This method may be called at any time.
    /// </summary>
    /// <para tool="javadoc-to-mdoc">Used by the SFMCSdk to get the current state of the module for packaging in status reporting.
    /// This should provide pertinent information for diagnostics, including error states, and version / config data.
    /// This method may be called at any time.</para>
    /// <returns>a {@link JSONObject } of the current state of the module.</returns>
    /// 
    /// <remarks>
    /// Java type <c>public org.json.JSONObject getState()</c>.
    /// </remarks>
    // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.sfmcsdk.modules']/interface[@name='ModuleInterface']/method[@name='getState' and count(parameter)=0]"
    global::Org.Json.JSONObject? State
    {
        // This binds to Java getState, which takes no arguments and returns org.json.JSONObject.
        // The same exact-string rule applies to the name, the signature and the invoker handler.
        // Because the SDK may read the state at any time for status reporting, an implementation
        // should be able to return it in whatever state the module is in, including error states.
        // The result may be null, as the nullable type shows.
        [Register("getState", "()Lorg/json/JSONObject;", "GetGetStateHandler:Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.IModuleInterfaceInvoker, Maui.Salesforce.MarketingCloud.Android")]
        get;
    }
}

/// <summary>
/// Listener to notify when a module is ready to operate.
/// </summary>
/// 
/// <remarks>
/// Java type <c>com.salesforce.marketingcloud.sfmcsdk.modules.ModuleReadyListener</c>.
/// </remarks>
[Register("com/salesforce/marketingcloud/sfmcsdk/modules/ModuleReadyListener", "", "Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.IModuleReadyListenerInvoker")]
public partial interface IModuleReadyListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
{
    /// <summary>
    /// Notifies any listeners that the module is ready to operate.
    /// </summary>
    /// <param name="module"> the module that is ready for operation.</param>
    /// 
    /// <remarks>
    /// Java type <c>public void ready(@NonNull com.salesforce.marketingcloud.sfmcsdk.modules.ModuleInterface module)</c>.
    /// </remarks>
    // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.sfmcsdk.modules']/interface[@name='ModuleReadyListener']/method[@name='ready' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.sfmcsdk.modules.ModuleInterface']]"
    [Register("ready", "(Lcom/salesforce/marketingcloud/sfmcsdk/modules/ModuleInterface;)V", "GetReady_Lcom_salesforce_marketingcloud_sfmcsdk_modules_ModuleInterface_Handler:Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.IModuleReadyListenerInvoker, Maui.Salesforce.MarketingCloud.Android")]
    void Ready(IModuleInterface module);
}
