/*
 * Turns a Java listener callback into a .NET event: the constructor creates the Java peer object
 * unless a handle already exists, and Ready passes the stored sender and the module, wrapped in
 * ModuleReadyEventArgs, to Handler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Sfmcsdk.Modules
{
	[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/sfmcsdk/modules/ModuleReadyListenerImplementor")]
	internal sealed class IModuleReadyListenerImplementor : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.IModuleReadyListener {
		object sender;
		public EventHandler<global::Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.ModuleReadyEventArgs> Handler;

		public unsafe IModuleReadyListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a handle already exists, creation is skipped and sender is left unset.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java instance with the no-argument constructor, taking ownership of the
			// local reference before construction finishes.
			JniObjectReference reference = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
			this.sender = sender;
		}

		public void Ready (global::Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.IModuleInterface module)
		{
			// Copying Handler first means a change by another thread between the check and the
			// call cannot null it.
			var handler = Handler;
			if (handler != null)
				handler (this.sender, new global::Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.ModuleReadyEventArgs (module));
		}

		internal static bool __IsEmpty (IModuleReadyListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
