// Stand-in for Mono.Android's Android.Views: View, ViewGroup, Window and the window-insets and system-UI
// flags. Nothing is drawn: a view keeps what the app set on it (background, system-UI flags, children) and
// the sizes a caller sets (Height, WindowVisibleDisplayFrame: a shown keyboard shrinks the visible frame);
// the host or a test tells a view's observers of a new layout with ViewTreeObserver.DispatchOnGlobalLayout.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;

namespace Android.Views
{
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }

		public Context Context { get; }

		/// <summary>The colour last given to SetBackgroundColor.</summary>
		public Color? BackgroundColor { get; private set; }

		public StatusBarVisibility SystemUiVisibility { get; set; }

		/// <summary>The layout parameters given when the view was added to a parent.</summary>
		public ViewGroup.LayoutParams LayoutParameters { get; set; }

		/// <summary>The view's height in pixels (set by a caller).</summary>
		public int Height { get; set; }

		/// <summary>The part of the window not covered by system windows such as the keyboard (set by a caller; by default the whole view).</summary>
		public Rect WindowVisibleDisplayFrame { get; set; }

		public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver ();

		public virtual void SetBackgroundColor (Color color) => BackgroundColor = color;

		public void GetWindowVisibleDisplayFrame (Rect outRect)
		{
			var frame = WindowVisibleDisplayFrame ?? new Rect (0, 0, 0, Height);
			outRect.Left = frame.Left;
			outRect.Top = frame.Top;
			outRect.Right = frame.Right;
			outRect.Bottom = frame.Bottom;
		}
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }

		public IReadOnlyList<View> Children => children;

		public virtual void AddView (View child, LayoutParams @params)
		{
			child.LayoutParameters = @params;
			children.Add (child);
		}

		public virtual void RemoveView (View view) => children.Remove (view);

		[Register ("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
		public class LayoutParams : Java.Lang.Object
		{
			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}
	}

	[Register ("android/view/ViewTreeObserver", DoNotGenerateAcw = true)]
	public sealed class ViewTreeObserver : Java.Lang.Object
	{
		readonly List<IOnGlobalLayoutListener> globalLayoutListeners = new List<IOnGlobalLayoutListener> ();

		public void AddOnGlobalLayoutListener (IOnGlobalLayoutListener listener) => globalLayoutListeners.Add (listener);

		public void RemoveOnGlobalLayoutListener (IOnGlobalLayoutListener victim) => globalLayoutListeners.Remove (victim);

		/// <summary>Tells every listener that the view tree was laid out (the host or a test calls it after changing sizes).</summary>
		public void DispatchOnGlobalLayout ()
		{
			foreach (var listener in globalLayoutListeners.ToArray ())
				listener.OnGlobalLayout ();
		}

		[Register ("android/view/ViewTreeObserver$OnGlobalLayoutListener", "", "Android.Views.ViewTreeObserver/IOnGlobalLayoutListenerInvoker")]
		public interface IOnGlobalLayoutListener : IJavaObject
		{
			void OnGlobalLayout ();
		}
	}

	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public class Window : Java.Lang.Object
	{
		public Window (Context context)
		{
			DecorView = new FrameLayout (context);
		}

		/// <summary>The window's top-level view (a FrameLayout, as on the phone).</summary>
		public View DecorView { get; }

		/// <summary>The insets controller (Android 11 and later); a caller may set null.</summary>
		public IWindowInsetsController InsetsController { get; set; } = new WindowInsetsController ();

		/// <summary>The value last given to SetDecorFitsSystemWindows.</summary>
		public bool DecorFitsSystemWindows { get; private set; } = true;

		public virtual void SetDecorFitsSystemWindows (bool decorFitsSystemWindows) => DecorFitsSystemWindows = decorFitsSystemWindows;
	}

	[Register ("android/view/WindowInsetsController", "", "Android.Views.IWindowInsetsControllerInvoker")]
	public interface IWindowInsetsController : IJavaObject
	{
		void Hide (int types);
		void Show (int types);
	}

	/// <summary>The stand-in's insets controller: it keeps which inset types are hidden.</summary>
	public class WindowInsetsController : Java.Lang.Object, IWindowInsetsController
	{
		public int HiddenTypes { get; private set; }

		public virtual void Hide (int types) => HiddenTypes |= types;

		public virtual void Show (int types) => HiddenTypes &= ~types;
	}

	public sealed class WindowInsets
	{
		public static class Type
		{
			/// <summary>Status bars, navigation bars and caption bar.</summary>
			public static int SystemBars () => 7;
		}
	}

	[Flags]
	public enum SystemUiFlags
	{
		HideNavigation = 2,
		Fullscreen = 4,
		LayoutStable = 256,
		LayoutHideNavigation = 512,
		LayoutFullscreen = 1024,
		Immersive = 2048,
	}

	[Flags]
	public enum StatusBarVisibility
	{
		Visible = 0,
	}
}
