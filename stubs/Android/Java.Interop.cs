// Stand-in for Java.Interop (the JNI peer layer under Mono.Android): peer members, object references and
// argument values, only as far as the bindings call them. Every call goes to the journal in JniJournal.cs.
using System;

namespace Java.Interop
{
	public interface IJavaPeerable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public readonly struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle) { Handle = handle; }

		public IntPtr Handle { get; }
	}

	/// <summary>One JNI argument: a reference or integral value in j, a floating value in d.</summary>
	public readonly struct JniArgumentValue
	{
		/// <summary>
		/// These are two separate fields here, while the real JniArgumentValue lays every JNI value
		/// type over the same eight bytes.
		/// </summary>
		internal readonly long j;
		internal readonly double d;

		internal JniArgumentValue (long j, double d) { this.j = j; this.d = d; }

		public JniArgumentValue (IntPtr value) : this ((long) value, 0) { }
		public JniArgumentValue (bool value) : this (value ? 1 : 0, 0) { }
		public JniArgumentValue (long value) : this (value, 0) { }
		public JniArgumentValue (double value) : this (0, value) { }
	}

	public sealed class JniType
	{
		internal JniType (string name)
		{
			Name = name;
			// Any name gets a handle here, made once per name by the journal, while the real
			// JniType looks the class up through JNI and throws when it is not found.
			PeerReference = new JniObjectReference (JniJournal.ClassHandle (name));
		}

		public string Name { get; }
		public JniObjectReference PeerReference { get; }
	}

	/// <summary>
	/// The members of one Java class as the generated code reaches them. Encoded members are
	/// "name.signature" for methods and "name.type" for fields, as the generator writes them.
	/// </summary>
	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType) : this (jniPeerTypeName, managedPeerType, false) { }

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface)
		{
			ManagedPeerType = managedPeerType;
			JniPeerTypeName = jniPeerTypeName;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticMethods = new JniStaticMethods (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }

		internal static (string name, string signature) Split (string encodedMember)
		{
			int dot = encodedMember.IndexOf ('.');
			return (encodedMember.Substring (0, dot), encodedMember.Substring (dot + 1));
		}

		internal unsafe object Invoke (string kind, string encodedMember, IntPtr target, JniArgumentValue* parameters)
		{
			var (name, signature) = Split (encodedMember);
			return JniJournal.Invoke (kind, JniPeerTypeName, name, signature, target, parameters);
		}

		/// <summary>
		/// A null self gives a zero handle here, so the call is journalled against handle zero,
		/// while the real instance members throw ArgumentNullException for a null self.
		/// </summary>
		static IntPtr HandleOf (IJavaPeerable self) => self == null ? IntPtr.Zero : self.PeerReference.Handle;

		public sealed class JniInstanceMethods
		{
			readonly JniPeerMembers members;

			internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

			/// <summary>Allocates the Java object for declaringType (its own registered class) and journals the constructor call.</summary>
			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				// A managed subclass without [Register] gets a Java class of its own name, as the runtime generates one.
				string className = JniJournal.JavaClassOf (declaringType) ?? declaringType.FullName.Replace ('.', '/');
				IntPtr handle = JniJournal.NewObject (className);
				JniJournal.Invoke ("new", className, "<init>", constructorSignature, handle, parameters);
				return new JniObjectReference (handle);
			}

			public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

			public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> members.Invoke ("call", encodedMember, HandleOf (self), parameters);

			/// <summary>
			/// This journals the same "call" entry as the virtual form, while the real nonvirtual
			/// call runs the declaring class's own implementation and bypasses overrides.
			/// </summary>
			public unsafe void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> members.Invoke ("call", encodedMember, HandleOf (self), parameters);

			public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> (bool) members.Invoke ("call", encodedMember, HandleOf (self), parameters);

			public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> new JniObjectReference ((IntPtr) members.Invoke ("call", encodedMember, HandleOf (self), parameters));

			public unsafe JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> new JniObjectReference ((IntPtr) members.Invoke ("call", encodedMember, HandleOf (self), parameters));

			public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> new JniObjectReference ((IntPtr) members.Invoke ("call", encodedMember, HandleOf (self), parameters));
		}

		public sealed class JniStaticMethods
		{
			readonly JniPeerMembers members;

			internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

			public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters)
				=> members.Invoke ("static", encodedMember, IntPtr.Zero, parameters);

			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
				=> new JniObjectReference ((IntPtr) members.Invoke ("static", encodedMember, IntPtr.Zero, parameters));
		}

		public sealed class JniInstanceFields
		{
			readonly JniPeerMembers members;

			internal JniInstanceFields (JniPeerMembers members) { this.members = members; }

			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self)
				=> new JniObjectReference ((IntPtr) JniJournal.GetField (members.JniPeerTypeName, encodedMember, HandleOf (self)));

			public bool GetBooleanValue (string encodedMember, IJavaPeerable self)
				=> (bool) JniJournal.GetField (members.JniPeerTypeName, encodedMember, HandleOf (self));

			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value)
				=> JniJournal.SetField (members.JniPeerTypeName, encodedMember, HandleOf (self), value.Handle);

			public void SetValue (string encodedMember, IJavaPeerable self, bool value)
				=> JniJournal.SetField (members.JniPeerTypeName, encodedMember, HandleOf (self), value);
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;

			internal JniStaticFields (JniPeerMembers members) { this.members = members; }

			public JniObjectReference GetObjectValue (string encodedMember)
				=> new JniObjectReference ((IntPtr) JniJournal.GetField (members.JniPeerTypeName, encodedMember, IntPtr.Zero));
		}
	}
}
