namespace Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Events;

using System;
using System.Linq;
using Android.Runtime;

/// <summary>
/// Used to subscribe to notifications from the publisher of {@link Event events}.
/// </summary>
/// 
/// <remarks>
/// Java type <c>com.salesforce.marketingcloud.sfmcsdk.components.events.EventSubscriber</c>.
/// </remarks>
[Register("com/salesforce/marketingcloud/sfmcsdk/components/events/EventSubscriber", "", "Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Events.IEventSubscriberInvoker")]
public partial interface IEventSubscriber : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
{

    /// <summary>
    /// <para tool="javadoc-to-mdoc">Notifies the subscriber that one or more <see cref="Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Events.Event" /> instances were published.</para>
    /// </summary>
    /// <param name="events">The published <see cref="Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Events.Event" /> instances.</param>
    /// 
    /// <remarks>
    /// Java type <c>public void onEventPublished(com.salesforce.marketingcloud.sfmcsdk.components.events.Event... events)</c>.
    /// </remarks>
    [Register("onEventPublished", "([Lcom/salesforce/marketingcloud/sfmcsdk/components/events/Event;)V", "GetOnEventPublished_arrayLcom_salesforce_marketingcloud_sfmcsdk_components_events_Event_Handler:Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Events.IEventSubscriberInvoker, Maui.Salesforce.MarketingCloud.Android")]
    void OnEventPublished(params global::Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Events.Event[]? events);
}

/// <summary>
/// <para tool="javadoc-to-mdoc">Represents an event within the SFMC SDK that <see cref="Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Events.IEventSubscriber" /> instances may be subscribed to receive notifications about.</para>
/// </summary>
/// 
/// <remarks>
/// Java type <c>com.salesforce.marketingcloud.sfmcsdk.components.events.SFMCSdkEvent</c>.
/// </remarks>
[Register("com/salesforce/marketingcloud/sfmcsdk/components/events/SFMCSdkEvent", "", "Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Events.ISFMCSdkEventInvoker")]
public partial interface ISFMCSdkEvent : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
{

    /// <summary>
    /// <para tool="javadoc-to-mdoc">Returns the <see cref="Org.Json.JSONObject" /> representation of the event.</para>
    /// </summary>
    /// <returns>
    /// <para tool="javadoc-to-mdoc">The <see cref="Org.Json.JSONObject" /> representation of the event.</para>
    /// </returns>
    /// 
    /// <remarks>
    /// Java type <c>public org.json.JSONObject toJson()</c>.
    /// </remarks>
    [Register("toJson", "()Lorg/json/JSONObject;", "GetToJsonHandler:Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Events.ISFMCSdkEventInvoker, Maui.Salesforce.MarketingCloud.Android")]
    global::Org.Json.JSONObject? ToJson();
}
