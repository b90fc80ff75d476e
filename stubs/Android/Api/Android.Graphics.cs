// Stand-in for Mono.Android's Android.Graphics: Color, Rect, and Bitmap (only named by WebViewClient).
using Android.Runtime;

namespace Android.Graphics
{
	/// <summary>
	/// Plain values: Color holds a packed ARGB int, Rect four edges, and Bitmap nothing.
	/// </summary>
	public readonly struct Color
	{
		public Color (int argb) { Argb = argb; }

		public int Argb { get; }

		public static Color White => new Color (unchecked ((int) 0xFFFFFFFF));

		public override string ToString () => $"#{Argb:X8}";
	}

	[Register ("android/graphics/Rect", DoNotGenerateAcw = true)]
	public sealed class Rect : Java.Lang.Object
	{
		public Rect () { }

		public Rect (int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Left;
		public int Top;
		public int Right;
		public int Bottom;
	}

	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object
	{
	}
}
