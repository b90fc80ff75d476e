// Stand-in for the Java VM behind JNI. It does not run Java: it keeps a table of the Java objects that
// the bindings create or receive (a fresh handle each, with its class and, for strings, numbers and arrays,
// its value), journals every constructor, method call and field access with its decoded arguments, and
// answers each call with its default result unless a caller (a test or the host) has set an answer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
	/// <summary>One journalled JNI call. Kind is "new", "call", "static", "get" or "set".</summary>
	public sealed class JniCall
	{
		internal JniCall (string kind, string javaClass, string member, string signature, IntPtr target, object [] args)
		{
			Kind = kind;
			JavaClass = javaClass;
			Member = member;
			Signature = signature;
			Target = target;
			Args = args;
		}

		public string Kind { get; }
		/// <summary>The JNI class name, e.g. "com/adjust/sdk/AdjustEvent".</summary>
		public string JavaClass { get; }
		/// <summary>The Java method or field name; "&lt;init&gt;" for a constructor.</summary>
		public string Member { get; }
		/// <summary>The JNI signature (a field's type for field access).</summary>
		public string Signature { get; }
		/// <summary>The handle of the receiving (or created) object; zero for a static member.</summary>
		public IntPtr Target { get; }
		/// <summary>
		/// The arguments: Java strings, numbers and arrays as their values, objects that have a managed peer as
		/// that peer, other objects as their handle, Java null as null.
		/// </summary>
		public object [] Args { get; }

		public override string ToString () => $"{Kind} {JavaClass}.{Member}{Signature} ({string.Join (", ", Args.Select (a => a ?? "null"))})";
	}

	public static class JniJournal
	{
		static readonly object gate = new object ();
		static readonly List<JniCall> calls = new List<JniCall> ();
		static readonly Dictionary<IntPtr, (string javaClass, object value)> objects = new Dictionary<IntPtr, (string, object)> ();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<IntPtr, (string javaClass, string name, string signature)> methods = new Dictionary<IntPtr, (string, string, string)> ();
		static readonly Dictionary<(IntPtr, string), object> fields = new Dictionary<(IntPtr, string), object> ();
		static readonly Dictionary<string, object> answers = new Dictionary<string, object> ();
		static readonly Dictionary<IntPtr, object> peers = new Dictionary<IntPtr, object> ();
		static long lastHandle = 0x1000;

		#region Public API (tests and the host)

		/// <summary>Every call journalled so far, oldest first.</summary>
		public static IReadOnlyList<JniCall> Calls {
			get { lock (gate) return calls.ToArray (); }
		}

		/// <summary>The calls made on (or creating) one Java object.</summary>
		public static IReadOnlyList<JniCall> CallsOn (IJavaObject target) => Calls.Where (c => target != null && c.Target == target.Handle).ToArray ();

		/// <summary>The calls made to members of one Java class, e.g. "com/adjust/sdk/Adjust".</summary>
		public static IReadOnlyList<JniCall> CallsTo (string javaClass) => Calls.Where (c => c.JavaClass == javaClass).ToArray ();

		/// <summary>
		/// Sets what every later call of javaClass.member (any overload, instance or static, or a field read)
		/// answers: a bool or number, a string, a Java object (IJavaObject or handle), or a
		/// Func&lt;JniCall, object&gt; that computes the answer from the call (and may call managed listeners
		/// the call was given, as the Java side would). Null removes the answer.
		/// </summary>
		public static void SetAnswer (string javaClass, string member, object answer)
		{
			lock (gate) {
				if (answer == null)
					answers.Remove (javaClass + "." + member);
				else
					answers [javaClass + "." + member] = answer;
			}
		}

		/// <summary>A fresh Java object of the given class, holding value (a string, number or array) if given.</summary>
		public static IntPtr NewObject (string javaClass, object value = null)
		{
			lock (gate) {
				var handle = (IntPtr) (++lastHandle);
				objects [handle] = (javaClass, value);
				return handle;
			}
		}

		/// <summary>The JNI class name of a Java object, or null for a handle the stand-in never gave out.</summary>
		public static string ClassOf (IntPtr handle)
		{
			lock (gate) return objects.TryGetValue (handle, out var o) ? o.javaClass : null;
		}

		/// <summary>The value a Java string, number or array holds.</summary>
		public static object ValueOf (IntPtr handle)
		{
			lock (gate) return objects.TryGetValue (handle, out var o) ? o.value : null;
		}

		#endregion

		#region Peers, classes and methods (used by the stand-in's JNIEnv, peer members and Java.Lang.Object)

		internal static void SetPeer (IntPtr handle, object peer)
		{
			lock (gate) {
				if (!objects.ContainsKey (handle))
					objects [handle] = (JavaClassOf (peer.GetType ()) ?? "java/lang/Object", null);
				peers [handle] = peer;
			}
		}

		internal static void RemovePeer (IntPtr handle, object peer)
		{
			lock (gate) {
				if (peers.TryGetValue (handle, out var p) && p == peer)
					peers.Remove (handle);
			}
		}

		internal static object PeerOf (IntPtr handle)
		{
			lock (gate) return peers.TryGetValue (handle, out var p) ? p : null;
		}

		/// <summary>The Java class a managed type is registered for, or null for a type without [Register].</summary>
		internal static string JavaClassOf (Type type) => type.GetCustomAttribute<RegisterAttribute> (false)?.Name;

		internal static IntPtr ClassHandle (string javaClass)
		{
			if (javaClass == null)
				return IntPtr.Zero;
			lock (gate) {
				if (!classes.TryGetValue (javaClass, out var handle))
					classes [javaClass] = handle = NewObject ("java/lang/Class", javaClass);
				return handle;
			}
		}

		internal static string ClassNameOf (IntPtr classHandle) => ValueOf (classHandle) as string;

		internal static IntPtr MethodId (string javaClass, string name, string signature)
		{
			lock (gate) {
				var id = (IntPtr) (++lastHandle);
				methods [id] = (javaClass, name, signature);
				return id;
			}
		}

		internal static (string javaClass, string name, string signature) MethodOf (IntPtr methodId)
		{
			lock (gate) return methods [methodId];
		}

		#endregion

		#region Calls and fields

		internal static int ParameterCount (string signature) => Parameters (signature).Count;

		/// <summary>The type descriptors between the parentheses of a JNI method signature.</summary>
		static List<string> Parameters (string signature)
		{
			var list = new List<string> ();
			int i = 1;
			while (i < signature.Length && signature [i] != ')') {
				int start = i;
				while (signature [i] == '[')
					i++;
				i = signature [i] == 'L' ? signature.IndexOf (';', i) + 1 : i + 1;
				list.Add (signature.Substring (start, i - start));
			}
			return list;
		}

		internal static unsafe object Invoke (string kind, string javaClass, string name, string signature, IntPtr target, JniArgumentValue* args)
		{
			var types = Parameters (signature);
			var values = new object [types.Count];
			for (int i = 0; i < types.Count; i++)
				values [i] = Decode (types [i], args [i]);
			var call = Journal (kind, javaClass, name, signature, target, values);
			return kind == "new" ? null : Answer (call, signature.Substring (signature.IndexOf (')') + 1));
		}

		internal static object GetField (string javaClass, string encodedMember, IntPtr target)
		{
			var (name, type) = JniPeerMembers.Split (encodedMember);
			var call = Journal ("get", javaClass, name, type, target, Array.Empty<object> ());
			lock (gate) {
				if (fields.TryGetValue ((target, javaClass + "." + name), out var value))
					return value;
			}
			return Answer (call, type);
		}

		internal static void SetField (string javaClass, string encodedMember, IntPtr target, object value)
		{
			var (name, type) = JniPeerMembers.Split (encodedMember);
			Journal ("set", javaClass, name, type, target, new [] { value is IntPtr h ? DecodeObject (h) : value });
			lock (gate) fields [(target, javaClass + "." + name)] = value;
		}

		static JniCall Journal (string kind, string javaClass, string name, string signature, IntPtr target, object [] args)
		{
			var call = new JniCall (kind, javaClass, name, signature, target, args);
			lock (gate) calls.Add (call);
			return call;
		}

		static object Decode (string type, JniArgumentValue value)
		{
			switch (type [0]) {
			case 'Z': return value.j != 0;
			case 'B': case 'S': case 'I': return (int) value.j;
			case 'C': return (char) value.j;
			case 'J': return value.j;
			case 'F': case 'D': return value.d;
			default: return DecodeObject ((IntPtr) value.j);
			}
		}

		static object DecodeObject (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			return ValueOf (handle) ?? PeerOf (handle) ?? handle;
		}

		/// <summary>
		/// The caller's answer, else the default: false, zero, null for a string, the receiver for a call that
		/// returns its own class (builders and editors), else a fresh object of the declared class.
		/// </summary>
		static object Answer (JniCall call, string returnType)
		{
			object answer;
			lock (gate) answers.TryGetValue (call.JavaClass + "." + call.Member, out answer);
			if (answer is Func<JniCall, object> compute)
				answer = compute (call);
			switch (returnType [0]) {
			case 'V': return null;
			case 'Z': return answer != null && Convert.ToBoolean (answer);
			case 'B': case 'S': case 'I': return Convert.ToInt32 (answer ?? 0);
			case 'C': return Convert.ToChar (answer ?? '\0');
			case 'J': return Convert.ToInt64 (answer ?? 0L);
			case 'F': case 'D': return Convert.ToDouble (answer ?? 0.0);
			}
			string javaClass = returnType [0] == 'L' ? returnType.Substring (1, returnType.Length - 2) : returnType;
			switch (answer) {
			case IntPtr handle: return handle;
			case IJavaObject peer: return peer.Handle;
			case string text: return JNIEnv.NewString (text);
			case null when javaClass == "java/lang/String": return IntPtr.Zero;
			case null: return call.Target != IntPtr.Zero && ClassOf (call.Target) == javaClass ? call.Target : NewObject (javaClass);
			default: return NewObject (javaClass, answer);
			}
		}

		#endregion
	}
}
