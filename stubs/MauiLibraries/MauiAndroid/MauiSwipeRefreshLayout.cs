// Stands in for MAUI's Android-only Microsoft.Maui.Platform.MauiSwipeRefreshLayout: the pull-to-refresh layout
// of a RefreshView. The host or a test plays the user's pull with Pull: as on the phone, the pull starts a
// refresh only when the content cannot scroll further up (CanChildScrollUp).
using System;
using Android.Content;

namespace Microsoft.Maui.Platform
{
    public class MauiSwipeRefreshLayout : global::Android.Views.ViewGroup
    {
        public MauiSwipeRefreshLayout(Context context) : base(context)
        {
        }

        public event EventHandler Refresh;

        public virtual bool CanChildScrollUp() => false;

        /// <summary>The user pulls down; returns whether a refresh started.</summary>
        public bool Pull()
        {
            if (CanChildScrollUp())
                return false;
            Refresh?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }
}
