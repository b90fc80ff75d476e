// Stand-in for Mono.Android's Android.Content (ContextWrapper, Intent), Android.Content.PM and
// Android.Content.Res: plain values. An intent keeps what the app put in it (action, data, type, categories,
// extras) for the host or a test to read.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public class ContextWrapper : Context
	{
		public ContextWrapper () { }
		public ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object, IParcelable
	{
		public const string ActionGetContent = "android.intent.action.GET_CONTENT";
		public const string CategoryOpenable = "android.intent.category.OPENABLE";
		public const string ExtraInitialIntents = "android.intent.extra.INITIAL_INTENTS";
		const string ActionChooser = "android.intent.action.CHOOSER";
		const string ExtraIntent = "android.intent.extra.INTENT";
		const string ExtraTitle = "android.intent.extra.TITLE";

		public Intent (string action) { Action = action; }

		public string Action { get; }

		/// <summary>The data the intent carries; the host or a test sets it on a result intent.</summary>
		public Android.Net.Uri Data { get; set; }

		public string Type { get; private set; }

		public IList<string> Categories { get; } = new List<string> ();

		/// <summary>The extras by name: an IParcelable, an IParcelable[], an Intent or a string (a chooser's title).</summary>
		public IDictionary<string, object> Extras { get; } = new Dictionary<string, object> ();

		public Intent PutExtra (string name, IParcelable value)
		{
			Extras [name] = value;
			return this;
		}

		public Intent PutExtra (string name, IParcelable [] value)
		{
			Extras [name] = value;
			return this;
		}

		public Intent AddCategory (string category)
		{
			Categories.Add (category);
			return this;
		}

		public Intent SetType (string type)
		{
			Type = type;
			return this;
		}

		public static Intent CreateChooser (Intent target, string title)
		{
			var chooser = new Intent (ActionChooser);
			chooser.Extras [ExtraIntent] = target;
			chooser.Extras [ExtraTitle] = title;
			return chooser;
		}
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1,
	}

	[Flags]
	public enum ConfigChanges
	{
		KeyboardHidden = 32,
		Orientation = 128,
		ScreenSize = 1024,
	}

	public enum LaunchMode
	{
		SingleTop = 1,
	}

	public enum Permission
	{
		Denied = -1,
		Granted = 0,
	}
}

namespace Android.Content.Res
{
	[Flags]
	public enum ScreenLayout
	{
		SizeLarge = 3,
		SizeMask = 15,
	}

	/// <summary>The device configuration; a caller sets ScreenLayout (a tablet has SizeLarge).</summary>
	public class Configuration
	{
		public ScreenLayout ScreenLayout { get; set; }
	}

	public class Resources
	{
		public Configuration Configuration { get; } = new Configuration ();
	}
}
