// Stand-in for Xamarin.Firebase.Config: Firebase's remote config server and the client's activated values.
// The server's values are set by a caller (the host from a file, or a test): ServerValues. FetchAndActivate
// makes them the active values and completes its task successfully; GetString reads the active values ("" for
// a key the server does not hold, as on the phone).
using System.Collections.Generic;
using Android.Gms.Tasks;
using Android.Runtime;

namespace Firebase.RemoteConfig
{
	[Register ("com/google/firebase/remoteconfig/FirebaseRemoteConfig", DoNotGenerateAcw = true)]
	public sealed class FirebaseRemoteConfig : Java.Lang.Object
	{
		readonly Dictionary<string, string> active = new Dictionary<string, string> ();

		public static FirebaseRemoteConfig Instance { get; } = new FirebaseRemoteConfig ();

		/// <summary>What the remote config server holds, by key (set by the host or a test).</summary>
		public IDictionary<string, string> ServerValues { get; } = new Dictionary<string, string> ();

		/// <summary>The settings last given to SetConfigSettingsAsync.</summary>
		public FirebaseRemoteConfigSettings Settings { get; private set; }

		public Task SetConfigSettingsAsync (FirebaseRemoteConfigSettings settings)
		{
			Settings = settings;
			var task = new Task ();
			task.SetResult (null);
			return task;
		}

		public Task FetchAndActivate ()
		{
			var task = new Task ();
			lock (active) {
				active.Clear ();
				foreach (var entry in ServerValues)
					active [entry.Key] = entry.Value;
			}
			task.SetResult (null);
			return task;
		}

		public string GetString (string key)
		{
			lock (active)
				return key != null && active.TryGetValue (key, out var value) ? value : "";
		}
	}

	[Register ("com/google/firebase/remoteconfig/FirebaseRemoteConfigSettings", DoNotGenerateAcw = true)]
	public sealed class FirebaseRemoteConfigSettings : Java.Lang.Object
	{
		FirebaseRemoteConfigSettings (long fetchTimeoutInSeconds, long minimumFetchIntervalInSeconds)
		{
			FetchTimeoutInSeconds = fetchTimeoutInSeconds;
			MinimumFetchIntervalInSeconds = minimumFetchIntervalInSeconds;
		}

		public long FetchTimeoutInSeconds { get; }
		public long MinimumFetchIntervalInSeconds { get; }

		[Register ("com/google/firebase/remoteconfig/FirebaseRemoteConfigSettings$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			long fetchTimeoutInSeconds = 60;
			long minimumFetchIntervalInSeconds = 43200;

			public Builder SetFetchTimeoutInSeconds (long duration)
			{
				fetchTimeoutInSeconds = duration;
				return this;
			}

			public Builder SetMinimumFetchIntervalInSeconds (long duration)
			{
				minimumFetchIntervalInSeconds = duration;
				return this;
			}

			public FirebaseRemoteConfigSettings Build () => new FirebaseRemoteConfigSettings (fetchTimeoutInSeconds, minimumFetchIntervalInSeconds);
		}
	}
}
