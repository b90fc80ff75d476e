using Mopups.Pages;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.CustomObjects;

namespace Sportsbook.Native.Pages.Common
{
    /// <summary>
    /// Tells the player a newer version is in the store. The popup does not close itself: OnClose
    /// reports true for Update and false for Not now, and the caller decides (AlertHelper opens the
    /// store on true and closes the popup on false).
    /// </summary>
    public partial class AppUpdatePopup : PopupPage
    {
        public delegate void OnCloseEvent(bool result);

        public event OnCloseEvent OnClose;

        public AppUpdatePopup(AppUpdateObject appUpdate)
        {
            InitializeComponent();
            VersionLabel.Text = appUpdate?.AppVersion;
            // Cleared by SystemResources.ClosePopup.
            SystemResources.Resources.IsPopupDialogOpen = true;
        }

        private void OnUpdateClick(object sender, EventArgs e)
        {
            try
            {
                OnClose?.Invoke(true);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private void OnNotNowClick(object sender, EventArgs e)
        {
            try
            {
                OnClose?.Invoke(false);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
