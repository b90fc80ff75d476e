/*
 * Rewrites the data payload of each incoming push message so its notification text is stored under
 * "body". It then passes the message to the Firebase base handler and to the cross-platform
 * messaging plugin. The text is chosen in a fixed order: "alert" wins outright; otherwise a
 * non-empty "body" is kept; otherwise the first of "message", "subtitle" and "text" that is
 * present is used. Token refreshes are forwarded to the plugin, and errors while handling a
 * message are logged.
 */
using System;
using Android.App;
using Firebase.Messaging;
using Plugin.Firebase.CloudMessaging;
using Plugin.Firebase.CloudMessaging.Platforms.Android.Extensions;
using Sportsbook.Native.Resources.Classes;
namespace Sportsbook.Native.Platforms.Android;

[Service(Exported = true)]
[IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
public class CustomFirebaseMessagingService : FirebaseMessagingService
{
    private const string AlertKey = "alert";
    private const string BodyKey = "body";
    private const string MessageKey = "message";
    private const string SubtitleKey = "subtitle";
    private const string TextKey = "text";

    public override void OnMessageReceived(RemoteMessage message)
    {
        try
        {
            // When the key is absent, body is left null, and the empty checks below treat that as
            // missing.
            message.Data.TryGetValue(BodyKey, out var body);

            // "alert" overrides even a non-empty body: with body "A" and alert "B", the body
            // becomes "B".
            if (message.Data.TryGetValue(AlertKey, out var alert))
            {
                body = alert;
            }
            else if (string.IsNullOrEmpty(body))
            {
                if (message.Data.TryGetValue(MessageKey, out var messageValue))
                {
                    body = messageValue;
                }
                else if (message.Data.TryGetValue(SubtitleKey, out var subtitle))
                {
                    body = subtitle;
                }
                else if (message.Data.TryGetValue(TextKey, out var text))
                {
                    body = text;
                }
            }

            // The data is written back only when some text was found, so a payload with none of
            // these keys is left as it came.
            if (!string.IsNullOrEmpty(body))
            {
                message.Data[BodyKey] = body;
            }

            base.OnMessageReceived(message);
            CrossFirebaseCloudMessaging.Current.OnNotificationReceived(message.ToFCMNotification());
        }
        catch (Exception e)
        {
            // Any failure, including one in the plugin call, is logged here and not rethrown, so a
            // bad message does not end the service.
            e.LogError();
        }
    }

    public override async void OnNewToken(string token)
    {
        // The new token string is not passed on; the plugin is only told to refresh.
        await CrossFirebaseCloudMessaging.Current.OnTokenRefreshAsync();
    }
}
