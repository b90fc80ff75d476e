/*
 * Raises a .NET event when Java reports a successfully tracked event. The Java runtime calls
 * OnFinishedEventTrackingSucceeded on this registered peer object. That method wraps the success
 * object in EventTrackingSucceededEventArgs and invokes Handler with the sender stored by the
 * constructor.
 */
using System;
using Android.Runtime;

namespace Com.Adjust.Sdk
{
	public class EventTrackingSucceededEventArgs : EventArgs
	{
		private AdjustEventSuccess p0;

		public EventTrackingSucceededEventArgs(AdjustEventSuccess p0)
		{
			this.p0 = p0;
		}

		public AdjustEventSuccess P0
		{
			get { return p0; }
		}
	}

	[Register("mono/com/adjust/sdk/OnEventTrackingSucceededListenerImplementor")]
	internal sealed class IOnEventTrackingSucceededListenerImplementor : Java.Lang.Object, IOnEventTrackingSucceededListener
	{
		private object sender;

		public EventHandler<EventTrackingSucceededEventArgs> Handler;

		public unsafe IOnEventTrackingSucceededListenerImplementor(object sender)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			if (Handle != IntPtr.Zero)
				return;
			var peer = JniPeerMembers.InstanceMethods.StartCreateInstance(__id, GetType(), null);
			// TransferLocalRef hands the new local JNI reference to this object, and only then
			// does FinishCreateInstance run the Java constructor on it.
			SetHandle(peer.Handle, JniHandleOwnership.TransferLocalRef);
			JniPeerMembers.InstanceMethods.FinishCreateInstance(__id, this, null);
			this.sender = sender;
		}

		public void OnFinishedEventTrackingSucceeded(AdjustEventSuccess p0)
		{
			var handler = Handler;
			if (handler != null)
				handler(sender, new EventTrackingSucceededEventArgs(p0));
		}

		/// <summary>
		/// Returns true when no delegate is attached to Handler, meaning an incoming callback would
		/// be dropped.
		/// </summary>
		internal static bool __IsEmpty(IOnEventTrackingSucceededListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
