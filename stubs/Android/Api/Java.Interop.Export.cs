// Stand-in for Mono.Android.Export's Java.Interop.ExportAttribute: the Java name under which a managed method
// is seen (the web view stand-in finds a JavaScript interface's methods by it).
using System;

namespace Java.Interop
{
	[AttributeUsage (AttributeTargets.Method)]
	public sealed class ExportAttribute : Attribute
	{
		public ExportAttribute (string name) { Name = name; }

		public string Name { get; }
	}
}
