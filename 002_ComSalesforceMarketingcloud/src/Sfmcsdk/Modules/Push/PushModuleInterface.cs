/*
 * Declares, as read-only abstract properties, what a push module must provide. These are its
 * identity and JSON state, as in CdpModuleInterface, plus its initialization status and the
 * managers for analytics, events, in-app, inbox, push and region messages, notifications and
 * registration. Subclasses supply every value.
 */
using Com.Salesforce.Marketingcloud.Analytics;
using Com.Salesforce.Marketingcloud.Events;
using Com.Salesforce.Marketingcloud.Messages;
using Com.Salesforce.Marketingcloud.Messages.Iam;
using Com.Salesforce.Marketingcloud.Messages.Inbox;
using Com.Salesforce.Marketingcloud.Messages.Push;
using Com.Salesforce.Marketingcloud.Notifications;
using Com.Salesforce.Marketingcloud.Registration;
using Com.Salesforce.Marketingcloud.Sfmcsdk.Components.Identity;
using Org.Json;

namespace Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Push
{
    public partial class PushModuleInterface
    {
    public abstract ModuleIdentity ModuleIdentity { get; }
    public abstract JSONObject State { get; }
    public abstract IAnalyticsManager AnalyticsManager { get; }
    public abstract EventManager EventManager { get; }
    public abstract IInAppMessageManager InAppMessageManager { get; }
    public abstract IInboxMessageManager InboxMessageManager { get; }
    /// <summary>
    /// The type name is written in full because the property has the same name.
    /// </summary>
    public abstract global::Com.Salesforce.Marketingcloud.InitializationStatus InitializationStatus { get; }
    public abstract NotificationManager NotificationManager { get; }
    public abstract PushMessageManager PushMessageManager { get; }
    public abstract IRegionMessageManager RegionMessageManager { get; }
    public abstract IRegistrationManager RegistrationManager { get; }
    }
}
