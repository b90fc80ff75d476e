/*
 * Turns a Java-side event-tracking-failure callback into a .NET event. The registered listener
 * object receives OnFinishedEventTrackingFailed, wraps the failure in EventTrackingFailedEventArgs
 * and invokes Handler with the sender captured at construction.
 */
using System;
using Android.Runtime;

namespace Com.Adjust.Sdk
{
	public class EventTrackingFailedEventArgs : EventArgs
	{
		private AdjustEventFailure p0;

		public EventTrackingFailedEventArgs(AdjustEventFailure p0)
		{
			this.p0 = p0;
		}

		public AdjustEventFailure P0
		{
			get { return p0; }
		}
	}

	[Register("mono/com/adjust/sdk/OnEventTrackingFailedListenerImplementor")]
	internal sealed class IOnEventTrackingFailedListenerImplementor : Java.Lang.Object, IOnEventTrackingFailedListener
	{
		private object sender;

		public EventHandler<EventTrackingFailedEventArgs> Handler;

		public unsafe IOnEventTrackingFailedListenerImplementor(object sender)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// If a Java peer handle already exists, construction stops here so no second Java
			// object is created; "()V" is the JNI signature of the no-argument Java constructor.
			if (Handle != IntPtr.Zero)
				return;
			var peer = JniPeerMembers.InstanceMethods.StartCreateInstance(__id, GetType(), null);
			SetHandle(peer.Handle, JniHandleOwnership.TransferLocalRef);
			JniPeerMembers.InstanceMethods.FinishCreateInstance(__id, this, null);
			this.sender = sender;
		}

		public void OnFinishedEventTrackingFailed(AdjustEventFailure p0)
		{
			// Copying the delegate first means an unsubscribe between the null check and the call
			// cannot leave a null delegate to invoke.
			var handler = Handler;
			if (handler != null)
				handler(sender, new EventTrackingFailedEventArgs(p0));
		}

		internal static bool __IsEmpty(IOnEventTrackingFailedListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
