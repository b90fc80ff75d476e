// Stand-in for Xamarin.GooglePlayServices.Tasks' Android.Gms.Tasks: a task that a service (here the remote
// config stand-in) completes, and the listeners it tells. As on the phone, a listener added to a finished
// task is told later on the caller's main thread (its SynchronizationContext, when it has one), never inside
// AddOnCompleteListener.
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Runtime;

namespace Android.Gms.Tasks
{
	[Register ("com/google/android/gms/tasks/OnCompleteListener", "", "Android.Gms.Tasks.IOnCompleteListenerInvoker")]
	public interface IOnCompleteListener : IJavaObject
	{
		void OnComplete (Task task);
	}

	[Register ("com/google/android/gms/tasks/Task", DoNotGenerateAcw = true)]
	public class Task : Java.Lang.Object
	{
		readonly List<(IOnCompleteListener Listener, SynchronizationContext Context)> listeners = new List<(IOnCompleteListener, SynchronizationContext)> ();

		public bool IsComplete { get; private set; }
		public bool IsCanceled { get; private set; }
		public bool IsSuccessful => IsComplete && !IsCanceled && Exception == null;
		public Java.Lang.Object Result { get; private set; }
		public Java.Lang.Exception Exception { get; private set; }

		public Task AddOnCompleteListener (Activity activity, IOnCompleteListener listener)
		{
			var context = SynchronizationContext.Current;
			lock (listeners) {
				if (!IsComplete) {
					listeners.Add ((listener, context));
					return this;
				}
			}
			Tell (listener, context);
			return this;
		}

		#region The service's part

		public void SetResult (Java.Lang.Object result) => Complete (() => Result = result);

		public void SetException (Java.Lang.Exception exception) => Complete (() => Exception = exception);

		public void SetCanceled () => Complete (() => IsCanceled = true);

		#endregion

		void Complete (System.Action outcome)
		{
			(IOnCompleteListener Listener, SynchronizationContext Context) [] waiting;
			lock (listeners) {
				outcome ();
				IsComplete = true;
				waiting = listeners.ToArray ();
				listeners.Clear ();
			}
			foreach (var (listener, context) in waiting)
				Tell (listener, context);
		}

		void Tell (IOnCompleteListener listener, SynchronizationContext context)
		{
			if (context != null)
				context.Post (_ => listener.OnComplete (this), null);
			else
				listener.OnComplete (this);
		}
	}
}
