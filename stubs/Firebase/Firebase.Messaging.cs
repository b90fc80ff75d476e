// Stand-in for Xamarin.Firebase.Messaging: the service the phone hands push messages and new tokens to (the
// host or a test plays Firebase's part by calling OnMessageReceived / OnNewToken with a RemoteMessage it makes).
using System.Collections.Generic;
using Android.App;
using Android.Runtime;

namespace Firebase.Messaging
{
	[Register ("com/google/firebase/messaging/FirebaseMessagingService", DoNotGenerateAcw = true)]
	public class FirebaseMessagingService : Service
	{
		public virtual void OnMessageReceived (RemoteMessage message) { }

		public virtual void OnNewToken (string token) { }
	}

	[Register ("com/google/firebase/messaging/RemoteMessage", DoNotGenerateAcw = true)]
	public sealed class RemoteMessage : Java.Lang.Object
	{
		public RemoteMessage (IDictionary<string, string> data)
		{
			Data = new Dictionary<string, string> (data);
		}

		/// <summary>The message's data payload.</summary>
		public IDictionary<string, string> Data { get; }
	}
}
