/*
 * Shows a localized alert as a Mopups popup and reports which button the user pressed. The
 * parameterized constructor translates the text fields through LanguageHelper, stores them in the
 * bindable Params property and sets a shared popup-open flag. Both button handlers clear that
 * flag, pop the top popup with animation, and then raise OnClose.
 */
using Microsoft.Maui.Controls.Shapes;
using Mopups.Pages;
using Mopups.Services;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Helpers;

namespace Sportsbook.Native.Pages
{
    public partial class AlertPage : PopupPage
    {
        public delegate void OnCloseEvent(bool result);

        public AlertPage()
        {
            InitializeComponent();
        }
        public AlertPage(AlertParam param) : this()
        {
            param.Title = LanguageHelper.GetString(param.Title);
            param.Message = LanguageHelper.GetString(param.Message);
            param.YesTextKey = LanguageHelper.GetString(param.YesTextKey);
            param.NoTextKey = LanguageHelper.GetString(param.NoTextKey);
            param.CloseTextKey = LanguageHelper.GetString(param.CloseTextKey);
            
            Params = param;
            // This is the only place that sets the flag; the two click handlers below clear it.
            SystemResources.Resources.IsPopupDialogOpen = true;
        }
        public static readonly BindableProperty ParamsProperty =
            BindableProperty.Create("Params", typeof(AlertParam), typeof(AlertPage),
                coerceValue: null,
                defaultBindingMode: BindingMode.OneWay);
        public AlertParam Params
        {
            get => (AlertParam)GetValue(ParamsProperty);
            set => SetValue(ParamsProperty, value);
        }

        /// <summary>
        /// Subscribers receive true from the yes button and false from the close button, only after
        /// the popup has been popped.
        /// </summary>
        public event OnCloseEvent OnClose;

        private async void OnCloseClick(object sender, EventArgs e)
        {
            try
            {
                SystemResources.Resources.IsPopupDialogOpen = false;
                // If PopAsync throws, OnClose is never raised and the error is only logged.
                await MopupService.Instance.PopAsync(true);
                OnClose?.Invoke(false);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        } 
        
        private async void OnYesClick(object sender, EventArgs e)
        {
            try
            {
                SystemResources.Resources.IsPopupDialogOpen = false;
                await MopupService.Instance.PopAsync(true);
                // True marks the affirmative choice, unlike the false sent by OnCloseClick.
                OnClose?.Invoke(true);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
