// Stand-in for Plugin.Firebase.CloudMessaging: the cross-platform messaging service records the notifications
// and token refreshes the app hands it.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Firebase.Messaging;

namespace Plugin.Firebase.CloudMessaging
{
	public sealed class FCMNotification
	{
		public FCMNotification (string body, string title, IDictionary<string, string> data)
		{
			Body = body;
			Title = title;
			Data = data;
		}

		public string Body { get; }
		public string Title { get; }
		public IDictionary<string, string> Data { get; }
	}

	public sealed class FirebaseCloudMessagingImplementation
	{
		readonly List<FCMNotification> receivedNotifications = new List<FCMNotification> ();
		int tokenRefreshCount;

		/// <summary>Every notification handed to OnNotificationReceived, oldest first.</summary>
		public IReadOnlyList<FCMNotification> ReceivedNotifications {
			get { lock (receivedNotifications) return receivedNotifications.ToArray (); }
		}

		/// <summary>How many times the app reported a refreshed token.</summary>
		public int TokenRefreshCount => tokenRefreshCount;

		public void OnNotificationReceived (FCMNotification message)
		{
			lock (receivedNotifications)
				receivedNotifications.Add (message);
		}

		public Task OnTokenRefreshAsync ()
		{
			Interlocked.Increment (ref tokenRefreshCount);
			return Task.CompletedTask;
		}
	}

	public static class CrossFirebaseCloudMessaging
	{
		public static FirebaseCloudMessagingImplementation Current { get; } = new FirebaseCloudMessagingImplementation ();
	}
}

namespace Plugin.Firebase.CloudMessaging.Platforms.Android.Extensions
{
	public static class RemoteMessageExtensions
	{
		/// <summary>The notification a data message carries: its "body" and "title" entries and the whole payload.</summary>
		public static FCMNotification ToFCMNotification (this RemoteMessage message)
		{
			message.Data.TryGetValue ("body", out var body);
			message.Data.TryGetValue ("title", out var title);
			return new FCMNotification (body, title, message.Data);
		}
	}
}
