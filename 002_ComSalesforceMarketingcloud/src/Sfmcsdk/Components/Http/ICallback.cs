namespace Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Http;

using System;
using System.Linq;
using Android.Runtime;


/// <summary>
/// <java-name>com/salesforce/marketingcloud/sfmcsdk/components/http/Callback</java-name>
/// <java-summary>Represents a handling mechanism to be executed once a response is received.</java-summary></summary>
/// <para tool="javadoc-to-mdoc">Represents a handling mechanism to be executed once a response is received.</para>
/// <java-kotlin>interface Callback</java-kotlin>
[global::Android.Runtime.Register("com/salesforce/marketingcloud/sfmcsdk/components/http/Callback", "", "Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Http.ICallbackInvoker")]
public partial interface ICallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
{
	/// <summary>
	/// <java-name>onResponse</java-name>
	/// <java-summary>Method to be executed once a response is received as a result of a request being made.</java-summary>
	/// <java-description>This will be called from a background thread and it's up to the implementing class to ensure that
	/// it is handled accordingly.</java-description></summary>
	/// <param name="request"><java-type>Request</java-type> <java-summary>the <java-type>Request</java-type> used to generate the <java-type>Response</java-type></java-summary><java-description>See <java-type>Request</java-type>.</java-description></param>
    /// <param name="response"><java-type>Response</java-type> <java-summary>the <java-type>Response</java-type> to be handled.</java-summary></param>
    /// <para tool="javadoc-to-mdoc">Method to be executed once a response is received as a result of a request being made.</para>
    /// <para tool="javadoc-to-mdoc">This will be called from a background thread and it's up to the implementing class to ensure that
    /// it is handled accordingly.</para>
    /// <para tool="javadoc-to-mdoc">See <see cref="Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Http.Request" />.</para>
    [global::Android.Runtime.Register("onResponse", "(Lcom/salesforce/marketingcloud/sfmcsdk/components/http/Request;Lcom/salesforce/marketingcloud/sfmcsdk/components/http/Response;)V", "GetOnResponse_Lcom_salesforce_marketingcloud_sfmcsdk_components_http_Request_Lcom_salesforce_marketingcloud_sfmcsdk_components_http_Response_Handler:Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Http.ICallbackInvoker, Maui.Salesforce.MarketingCloud.Android")]
    void OnResponse (global::Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Http.Request? request, global::Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Http.Response? response);
}
