/*
 * Carries Java session-tracking-failure callbacks into .NET. This Java-registered listener
 * receives OnFinishedSessionTrackingFailed, packs the failure into SessionTrackingFailedEventArgs
 * and passes it, along with the sender kept from construction, to every delegate in Handler.
 */
using System;
using Android.Runtime;

namespace Com.Adjust.Sdk
{
	public class SessionTrackingFailedEventArgs : EventArgs
	{
		private AdjustSessionFailure p0;

		public SessionTrackingFailedEventArgs(AdjustSessionFailure p0)
		{
			this.p0 = p0;
		}

		public AdjustSessionFailure P0
		{
			get { return p0; }
		}
	}

	[Register("mono/com/adjust/sdk/OnSessionTrackingFailedListenerImplementor")]
	internal sealed class IOnSessionTrackingFailedListenerImplementor : Java.Lang.Object, IOnSessionTrackingFailedListener
	{
		private object sender;

		public EventHandler<SessionTrackingFailedEventArgs> Handler;

		public unsafe IOnSessionTrackingFailedListenerImplementor(object sender)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			if (Handle != IntPtr.Zero)
				return;
			var peer = JniPeerMembers.InstanceMethods.StartCreateInstance(__id, GetType(), null);
			// The Java object is created first and its local reference is owned here before
			// FinishCreateInstance runs the no-argument Java constructor, so the peer handle is
			// valid when that constructor executes.
			SetHandle(peer.Handle, JniHandleOwnership.TransferLocalRef);
			JniPeerMembers.InstanceMethods.FinishCreateInstance(__id, this, null);
			this.sender = sender;
		}

		public void OnFinishedSessionTrackingFailed(AdjustSessionFailure p0)
		{
			var handler = Handler;
			// With no subscribers the callback is silently ignored.
			if (handler != null)
				handler(sender, new SessionTrackingFailedEventArgs(p0));
		}

		internal static bool __IsEmpty(IOnSessionTrackingFailedListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
