using System;
using LocalizationResourceManager.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Mopups.Services;
using Newtonsoft.Json;
using Sportsbook.Native.Pages;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.DependencyServices;
using Sportsbook.Native.Resources.Helpers;
using Sportsbook.Native.ThemeResources;

namespace Sportsbook.Native;

public partial class App
{
    #region Properties
    /// <summary>
    /// Static, so it is shared by every App instance; nothing in this class sets or reads it.
    /// </summary>
    public static int ActionBarHeight;

    /// <summary>
    /// Records that the geo-location alert has been shown, so repeated checks do not stack a second
    /// alert on top of the first. It is cleared again only when the check returns true and the open
    /// popup is removed.
    /// </summary>
    public bool ShowGeoLocation { get; set; }
    #endregion

    #region CTOR
    public App()
    {
        InitializeComponent();
        try
        {
            MainPage = new AppShell();
            
            SystemResources.Resources.MainEnvironment = EnvironmentType.Production;
            
            // On Android, the window resizes when the soft keyboard opens, so page content shrinks
            // to stay above the keyboard.
            Microsoft.Maui.Controls.Application.Current.On<Microsoft.Maui.Controls.PlatformConfiguration.Android>().UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Resize);
            
            #region Keyboard Listener
            // The service may not be registered on every platform. When it is null, no handlers
            // are attached and KeyboardIsVisible is never updated here.
            var keyboardService = DependencyService.Get<IKeyboardService>();
            if (keyboardService != null)
            {
                keyboardService.OnKeyboardShow += (sender, args) =>
                {
                    SystemResources.Resources.KeyboardIsVisible = true;
                };

                keyboardService.OnKeyboardHide += (sender, args) =>
                {
                    SystemResources.Resources.KeyboardIsVisible = false;
                };
            }
            #endregion

            // Init must run before the timer starts, so language, theme and the shell are in place
            // before the first balance refresh can fire.
            Init();

            SolmeDexSessionTimer();
        }
        catch (Exception exception)
        {
            SystemResources.LogError(exception);
        }
    }
    #endregion
    
    #region Methods    
    void Init()
    {
        try
        {
            LanguageHelper.LoadLanguage();
            ThemeManager.LoadTheme();

            // Display metrics are read on the main thread. Dividing pixels by density gives
            // device-independent units, for example 1080 px / 2.625 = about 411 wide.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                SystemResources.Resources.DeviceWidth = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
                SystemResources.Resources.DeviceHeight = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;
            });
            
            MainPage = new AppShell();
        }
        catch (Exception exception)
        {
            SystemResources.LogError(exception);
        }
    }
    
    void SolmeDexSessionTimer()
    {
        try
        {
            // Returning true from the callback keeps the timer repeating every 30 seconds. The
            // balance is only requested while the user is authorized.
            Dispatcher.StartTimer(TimeSpan.FromSeconds(30), ()=>
            {
                if (SystemResources.Resources.IsAuthorized)
                {
                    LoadBalance();
                }
                
                return true;
            });
        }
        catch (Exception exception)
        {
            SystemResources.LogError(exception);
        }
    }
    
    private void CheckGeoLocation()
    {
        GetGeoLocation();
    }
    
    /// <summary>
    /// This method is async void, so its caller cannot await it or observe its exceptions. Any
    /// failure is therefore logged inside the catch below.
    /// </summary>
    private async void GetGeoLocation()
    {
        try
        {
            bool isblocking = await SolmeDexServiceHelper.GetIsGeoBlocking();

            if (isblocking)
            {
                // Both flags must be set, so a popup is only popped when this method's own alert
                // was the one shown. An unrelated popup is left open when the geo alert never
                // appeared.
                if (SystemResources.Resources.IsPopupDialogOpen && ShowGeoLocation)
                {
                    ShowGeoLocation = false;
                    SystemResources.Resources.IsPopupDialogOpen = false;
                    await MopupService.Instance.PopAsync();
                }
            }
            else
            {
                if (!ShowGeoLocation)
                {
                    ShowGeoLocation = true;
                    // The alert is built with no buttons. The only dismissal in this class is the
                    // PopAsync call in the branch above.
                    var alertParam = new AlertParam()
                    {
                        Title = "GeoLocationTitle",
                        Message = "GeoLocationDescription",
                        BackgroundColor = Color.FromArgb("#DC4605"),
                        Buttons = ButtonsEnum.None
                    };
                    await AlertHelper.DisplayAlert(alertParam);
                }
            }
        }
        catch (Exception exception)
        {
            SystemResources.LogError(exception);
        }
    }
    
    /// <summary>
    /// The fetched value is written to the shared CurrentBalance. This method is reached both from
    /// the 30-second timer and from OnResume.
    /// </summary>
    async void LoadBalance()
    {
        try
        {
            SystemResources.Resources.CurrentBalance = await SolmeDexServiceHelper.LoadBalance();
        }
        catch (Exception exception)
        {
            SystemResources.LogError(exception);
        }
    }
    #endregion
    
    #region Override Methods
    protected override void OnStart()
    {
        try
        {
            SystemResources.Resources.AppIsRunning = true;

            // The tracking page is shown at every start until Settings.IsTrackingModalShowed
            // becomes true.
            if (!Settings.IsTrackingModalShowed)
            {
                SystemResources.GoTo("ConfirmTrakingPage");
            }
            
            CheckGeoLocation();
            
            if (Settings.IsFirstLoad)
            {
                Settings.IsFirstLoad = false;
            }
        }
        catch (Exception exception)
        {
            SystemResources.LogError(exception);
        }
    }

    protected override void OnSleep()
    {
        try
        {
            // AppIsRunning stays false while the app is in the background, until OnResume or
            // OnStart sets it again.
            SystemResources.Resources.AppIsRunning = false;
        }
        catch (Exception exception)
        {
            SystemResources.LogError(exception);
        }
    }

    protected override void OnResume()
    {
        try
        {
            SystemResources.Resources.AppIsRunning = true;
            
            CheckGeoLocation();

            // The balance is refreshed at once on resume, rather than waiting up to 30 seconds for
            // the next timer tick.
            LoadBalance();
        }
        catch (Exception exception)
        {
            SystemResources.LogError(exception);
        }
    }    
    #endregion
}
