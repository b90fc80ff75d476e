// Stand-in for Mono.Android's Java.Lang types (Object, Throwable, Exception, the boxed numbers and the few
// interfaces the bindings name). A Java.Lang.Object is a managed peer of a handle in the JNI stand-in
// (Java.Interop.JniJournal); creating one journals the Java constructor call.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;

		/// <summary>A managed subclass: creates its Java object (of the subclass's registered class).</summary>
		public Object ()
		{
			if (Handle != IntPtr.Zero)
				return;
			unsafe {
				var reference = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>Wraps an existing Java object (IntPtr.Zero: the subclass creates it).</summary>
		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		public JniObjectReference PeerReference => new JniObjectReference (handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => typeof (Object);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			if (value != IntPtr.Zero)
				JniJournal.SetPeer (value, this);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			JniJournal.RemovePeer (handle, this);
			handle = IntPtr.Zero;
		}

		/// <summary>
		/// The managed peer of a Java object: the existing one, else a new wrapper of T (an interface or abstract
		/// class is wrapped by its generated Invoker, found by name as the runtime does).
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (JniJournal.PeerOf (handle) is T peer)
				return peer;
			Type type = typeof (T);
			if (type.IsInterface || type.IsAbstract)
				type = type.Assembly.GetType (type.FullName + "Invoker", true);
			var ctor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			try {
				return (T) ctor.Invoke (new object [] { handle, transfer });
			} catch (TargetInvocationException e) {
				// The wrapper's own check (an invoker's Validate) throws as it would at run time.
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		/// <summary>A Java array of the given objects (the real runtime converts Object[] to a Java array).</summary>
		public static implicit operator Object (Object [] value)
		{
			if (value == null)
				return null;
			return new Object (JniJournal.NewObject ("[Ljava/lang/Object;", value), JniHandleOwnership.TransferLocalRef);
		}

		public override string ToString () => JniJournal.ValueOf (handle)?.ToString () ?? $"{JniJournal.ClassOf (handle)}@{handle:x}";
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject
	{
		public Throwable () { }
		public Throwable (string message) : base (message) { }
		public Throwable (IntPtr handle, JniHandleOwnership transfer) : base (JNIEnv.GetString (handle, transfer)) { Handle = handle; }

		public IntPtr Handle { get; }

		public void Dispose () { }
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object
	{
		public Integer (int value) : base (JniJournal.NewObject ("java/lang/Integer", value), JniHandleOwnership.TransferLocalRef) { }
		internal Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/Double", DoNotGenerateAcw = true)]
	public sealed class Double : Object
	{
		public Double (double value) : base (JniJournal.NewObject ("java/lang/Double", value), JniHandleOwnership.TransferLocalRef) { }
		internal Double (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
	public interface IRunnable : IJavaObject
	{
		void Run ();
	}

	[Register ("java/lang/Iterable", "", "Java.Lang.IIterableInvoker")]
	public interface IIterable : IJavaObject
	{
	}
}
