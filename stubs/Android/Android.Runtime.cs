// Stand-in for Mono.Android's Android.Runtime namespace (JNIEnv, JValue, JavaList, the Register attributes).
// There is no Java VM behind it: JNIEnv works on the plain object table of Java.Interop.JniJournal, and every
// call it makes goes into that journal.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum | AttributeTargets.Struct, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }

		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	/// <summary>Names the Java int constants a parameter takes (documentation only).</summary>
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Method)]
	public sealed class IntDefAttribute : Attribute
	{
		public string Type { get; set; }
		public string [] Fields { get; set; }
	}

	/// <summary>The Xamarin.Android flavour of the peer members the generated bindings create.</summary>
	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface) : base (jniPeerTypeName, managedPeerType, isInterface) { }
	}

	public static class JNINativeWrapper
	{
		// Java never calls into managed code here, so the marshal delegate is handed back as it is.
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	/// <summary>One JNI argument; the same layout as JniArgumentValue.</summary>
	public readonly struct JValue
	{
		internal readonly long j;
		internal readonly double d;

		public JValue (IntPtr value) { j = (long) value; d = 0; }
		public JValue (bool value) { j = value ? 1 : 0; d = 0; }
		public JValue (IJavaObject value) { j = (long) (value == null ? IntPtr.Zero : value.Handle); d = 0; }

		internal JniArgumentValue ToArgument () => new JniArgumentValue (j, d);
	}

	/// <summary>A java.util.List read as a managed list (a copy of the elements the Java object holds).</summary>
	public sealed class JavaList<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			return JniJournal.ValueOf (handle) is IEnumerable<T> e ? new List<T> (e) : new List<T> ();
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			return items == null ? IntPtr.Zero : JniJournal.NewObject ("java/util/ArrayList", new List<T> (items));
		}
	}

	/// <summary>A java.util.Map read as a managed dictionary (a copy of the entries the Java object holds).</summary>
	public sealed class JavaDictionary<K, V>
	{
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			return JniJournal.ValueOf (handle) is IDictionary<K, V> d ? new Dictionary<K, V> (d) : new Dictionary<K, V> ();
		}
	}

	/// <summary>A java.util.Set read as a managed collection (a copy of the elements the Java object holds).</summary>
	public sealed class JavaSet<T>
	{
		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			return JniJournal.ValueOf (handle) is IEnumerable<T> e ? new HashSet<T> (e) : new HashSet<T> ();
		}
	}

	/// <summary>
	/// The JNI functions the bindings call. References are plain handles into the journal's object table:
	/// local and global references are the same handle, and deleting one keeps the object (nothing is collected).
	/// </summary>
	public static class JNIEnv
	{
		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : JniJournal.NewObject ("java/lang/String", text);

		public static string GetString (IntPtr handle, JniHandleOwnership transfer) => JniJournal.ValueOf (handle) as string;

		public static void DeleteLocalRef (IntPtr handle) { }

		public static void DeleteGlobalRef (IntPtr handle) { }

		public static IntPtr NewGlobalRef (IntPtr handle) => handle;

		public static IntPtr GetObjectClass (IntPtr handle) => JniJournal.ClassHandle (JniJournal.ClassOf (handle));

		/// <summary>True when the object's class is the class asked for (the stand-in knows no class hierarchy beyond java/lang/Object).</summary>
		public static bool IsInstanceOf (IntPtr handle, IntPtr classHandle)
		{
			string className = JniJournal.ClassNameOf (classHandle);
			return handle != IntPtr.Zero && (className == "java/lang/Object" || className == JniJournal.ClassOf (handle));
		}

		public static string GetClassNameFromInstance (IntPtr handle) => JniJournal.ClassOf (handle)?.Replace ('/', '.');

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr GetMethodID (IntPtr classHandle, string name, string signature) => JniJournal.MethodId (JniJournal.ClassNameOf (classHandle), name, signature);

		public static unsafe IntPtr CallObjectMethod (IntPtr handle, IntPtr methodId, JValue* args) => (IntPtr) Call (handle, methodId, args);

		public static IntPtr CallObjectMethod (IntPtr handle, IntPtr methodId) { unsafe { return (IntPtr) Call (handle, methodId, null); } }

		public static unsafe bool CallBooleanMethod (IntPtr handle, IntPtr methodId, JValue* args) => (bool) Call (handle, methodId, args);

		public static bool CallBooleanMethod (IntPtr handle, IntPtr methodId) { unsafe { return (bool) Call (handle, methodId, null); } }

		public static unsafe void CallVoidMethod (IntPtr handle, IntPtr methodId, JValue* args) => Call (handle, methodId, args);

		static unsafe object Call (IntPtr handle, IntPtr methodId, JValue* args)
		{
			var (className, name, signature) = JniJournal.MethodOf (methodId);
			int count = JniJournal.ParameterCount (signature);
			var values = new JniArgumentValue [count];
			for (int i = 0; i < count; i++)
				values [i] = args [i].ToArgument ();
			fixed (JniArgumentValue* p = values)
				return JniJournal.Invoke ("call", className, name, signature, handle, p);
		}

		public static Array GetArray (IntPtr handle, JniHandleOwnership transfer, Type elementType)
		{
			if (!(JniJournal.ValueOf (handle) is Array source))
				return null;
			var copy = Array.CreateInstance (elementType, source.Length);
			Array.Copy (source, copy, source.Length);
			return copy;
		}

		public static IntPtr NewArray (string [] array) => array == null ? IntPtr.Zero : JniJournal.NewObject ("[Ljava/lang/String;", (string []) array.Clone ());

		/// <summary>Copies the Java array's elements into the managed array.</summary>
		public static void CopyArray (IntPtr source, Array destination)
		{
			if (JniJournal.ValueOf (source) is Array array)
				Array.Copy (array, destination, Math.Min (array.Length, destination.Length));
		}

		/// <summary>Copies the managed array's elements into the Java array.</summary>
		public static void CopyArray (Array source, IntPtr destination)
		{
			if (JniJournal.ValueOf (destination) is Array array)
				Array.Copy (source, array, Math.Min (array.Length, source.Length));
		}
	}
}
