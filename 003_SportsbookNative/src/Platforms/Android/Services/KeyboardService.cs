using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.DependencyServices;
using AndroidView = Android.Views.View;
using Rect = Android.Graphics.Rect;
using ViewTreeObserver = Android.Views.ViewTreeObserver;

namespace Sportsbook.Native.Platforms;

/// <summary>
/// Watches the layout of the activity's window: the keyboard counts as shown while it covers more
/// than 15% of the window. Each event is raised only when that state changes. The service is
/// created before the activity, so it attaches when MainActivity announces a new instance.
/// </summary>
public class KeyboardService : IKeyboardService
{
    public event EventHandler OnKeyboardShow;
    public event EventHandler OnKeyboardHide;

    private readonly GlobalLayoutListener layoutListener;
    private AndroidView decorView;
    private bool isKeyboardVisible;

    public KeyboardService()
    {
        layoutListener = new GlobalLayoutListener(this);
        MainActivity.OnInstanceChanged += (sender, args) => Attach();
        Attach();
    }

    #region Methods
    /// <summary>
    /// Moves the listener to the current activity's window, so a recreated activity keeps
    /// reporting and the old window is let go.
    /// </summary>
    private void Attach()
    {
        try
        {
            decorView?.ViewTreeObserver.RemoveOnGlobalLayoutListener(layoutListener);
            decorView = MainActivity.Instance?.Window?.DecorView;
            decorView?.ViewTreeObserver.AddOnGlobalLayoutListener(layoutListener);
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }

    private void OnGlobalLayout()
    {
        try
        {
            // The visible frame ends where the keyboard begins.
            var visibleFrame = new Rect();
            decorView.GetWindowVisibleDisplayFrame(visibleFrame);
            int windowHeight = decorView.Height;
            bool isVisible = windowHeight - visibleFrame.Bottom > windowHeight * 0.15;

            if (isVisible == isKeyboardVisible)
                return;

            isKeyboardVisible = isVisible;
            if (isVisible)
                OnKeyboardShow?.Invoke(this, EventArgs.Empty);
            else
                OnKeyboardHide?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }
    #endregion

    private class GlobalLayoutListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
    {
        private readonly KeyboardService service;

        public GlobalLayoutListener(KeyboardService service)
        {
            this.service = service;
        }

        public void OnGlobalLayout()
        {
            service.OnGlobalLayout();
        }
    }
}
