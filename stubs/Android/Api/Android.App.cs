// Stand-in for Mono.Android's Android.App: the manifest attributes, Activity, Application and Service. No OS
// runs them: an activity records what the app asked of the phone (activities started for a result,
// lifecycle callbacks registered, the orientation asked for), and the OS's part (creating it, handing back a
// result, resuming, pausing, stopping and restarting it) is played by the host or a test through the
// Perform* methods.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public bool HardwareAccelerated { get; set; }
		public bool Exported { get; set; }
		public LaunchMode LaunchMode { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string [] actions) { Actions = actions; }

		public string [] Actions { get; }
	}

	public enum Result
	{
		Ok = -1,
	}

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : ContextWrapper
	{
		readonly List<(Intent Intent, int RequestCode)> startedForResult = new List<(Intent, int)> ();
		readonly List<Application.IActivityLifecycleCallbacks> lifecycleCallbacks = new List<Application.IActivityLifecycleCallbacks> ();

		public Activity ()
		{
			Window = new Window (this);
		}

		public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;

		public Window Window { get; }

		public Resources Resources { get; } = new Resources ();

		/// <summary>Every intent the app started with StartActivityForResult, oldest first.</summary>
		public IReadOnlyList<(Intent Intent, int RequestCode)> StartedForResult => startedForResult;

		/// <summary>The lifecycle callbacks registered on this activity.</summary>
		public IReadOnlyList<Application.IActivityLifecycleCallbacks> LifecycleCallbacks => lifecycleCallbacks;

		protected virtual void OnCreate (Bundle savedInstanceState) { }

		protected virtual void OnResume () { }

		protected virtual void OnPause () { }

		protected virtual void OnStop () { }

		protected virtual void OnRestart () { }

		protected virtual void OnDestroy () { }

		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }

		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, [GeneratedEnum] Permission [] grantResults) { }

		public virtual void StartActivityForResult (Intent intent, int requestCode) => startedForResult.Add ((intent, requestCode));

		public void RegisterActivityLifecycleCallbacks (Application.IActivityLifecycleCallbacks callback) => lifecycleCallbacks.Add (callback);

		#region The OS's part (the host or a test)

		public void PerformCreate (Bundle savedInstanceState)
		{
			OnCreate (savedInstanceState);
			foreach (var callback in lifecycleCallbacks.ToArray ())
				callback.OnActivityCreated (this, savedInstanceState);
		}

		public void PerformResume ()
		{
			OnResume ();
			foreach (var callback in lifecycleCallbacks.ToArray ())
				callback.OnActivityResumed (this);
		}

		public void PerformPause ()
		{
			OnPause ();
			foreach (var callback in lifecycleCallbacks.ToArray ())
				callback.OnActivityPaused (this);
		}

		/// <summary>The activity leaves the screen (the user went to another app).</summary>
		public void PerformStop () => OnStop ();

		/// <summary>The user comes back to the stopped activity: it restarts, then resumes.</summary>
		public void PerformRestart ()
		{
			OnRestart ();
			PerformResume ();
		}

		/// <summary>Hands back the result of an activity started with StartActivityForResult.</summary>
		public void PerformActivityResult (int requestCode, Result resultCode, Intent data) => OnActivityResult (requestCode, resultCode, data);

		#endregion
	}

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : ContextWrapper
	{
		public Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual void OnCreate () { }

		[Register ("android/app/Application$ActivityLifecycleCallbacks", "", "Android.App.Application/IActivityLifecycleCallbacksInvoker")]
		public interface IActivityLifecycleCallbacks : IJavaObject
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);
			void OnActivityDestroyed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityStarted (Activity activity);
			void OnActivityStopped (Activity activity);
		}
	}

	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public class Service : ContextWrapper
	{
	}
}
