/*
 * Delivers Java session-tracking-success callbacks to .NET subscribers. The Java runtime calls
 * OnFinishedSessionTrackingSucceeded on this registered peer. That method wraps the success object
 * in SessionTrackingSucceededEventArgs and invokes Handler with the sender supplied at
 * construction.
 */
using System;
using Android.Runtime;

namespace Com.Adjust.Sdk
{
	public class SessionTrackingSucceededEventArgs : EventArgs
	{
		private AdjustSessionSuccess p0;

		public SessionTrackingSucceededEventArgs(AdjustSessionSuccess p0)
		{
			this.p0 = p0;
		}

		public AdjustSessionSuccess P0
		{
			get { return p0; }
		}
	}

	[Register("mono/com/adjust/sdk/OnSessionTrackingSucceededListenerImplementor")]
	internal sealed class IOnSessionTrackingSucceededListenerImplementor : Java.Lang.Object, IOnSessionTrackingSucceededListener
	{
		private object sender;

		public EventHandler<SessionTrackingSucceededEventArgs> Handler;

		public unsafe IOnSessionTrackingSucceededListenerImplementor(object sender)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// An existing handle means the peer is already bound to a Java object, so the method
			// returns before creating another one.
			if (Handle != IntPtr.Zero)
				return;
			var peer = JniPeerMembers.InstanceMethods.StartCreateInstance(__id, GetType(), null);
			SetHandle(peer.Handle, JniHandleOwnership.TransferLocalRef);
			JniPeerMembers.InstanceMethods.FinishCreateInstance(__id, this, null);
			this.sender = sender;
		}

		public void OnFinishedSessionTrackingSucceeded(AdjustSessionSuccess p0)
		{
			// Reading Handler once into a local keeps the null check and the invocation on the
			// same delegate, even if subscribers change concurrently.
			var handler = Handler;
			if (handler != null)
				handler(sender, new SessionTrackingSucceededEventArgs(p0));
		}

		/// <summary>
		/// Reports whether Handler has no delegates left.
		/// </summary>
		internal static bool __IsEmpty(IOnSessionTrackingSucceededListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
