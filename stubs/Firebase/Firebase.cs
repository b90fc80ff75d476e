// Stand-in for Xamarin.Firebase.Common's FirebaseApp: records the context it was initialised with.
using Android.Content;
using Android.Runtime;

namespace Firebase
{
	[Register ("com/google/firebase/FirebaseApp", DoNotGenerateAcw = true)]
	public sealed class FirebaseApp : Java.Lang.Object
	{
		FirebaseApp (Context context) { Context = context; }

		/// <summary>The app initialised last, or null before InitializeApp.</summary>
		public static FirebaseApp Instance { get; private set; }

		public Context Context { get; }

		public static FirebaseApp InitializeApp (Context context) => Instance = new FirebaseApp (context);
	}
}
