/*
 * Shows a web page in the app and reacts to its navigation events and to messages the page posts
 * back. The constructor takes the title and start URL from the shared page parameter. Every script
 * is injected through EvaluateJavaScriptCommand, which the view sets; while it is null, each
 * injection is skipped. NavigatingCommand records when the browser leaves the start URL, and
 * BackCommand uses that record to step back once inside the page before leaving it.
 */
using Microsoft.Maui.Devices;
using Sportsbook.Native.Pages;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.DependencyServices;
using Sportsbook.Native.Resources.Helpers;
using System;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace Sportsbook.Native.ViewModels.Common
{
    public class WebViewPageViewModel : BaseViewModel
    {
        private string _url;
        private Command _evaluateJavaScriptCommand;
        /// <summary>
        /// Set by NavigatingCommand on a move to any URL other than StartUrl, and cleared after one
        /// in-page step back. It is a single flag, not a depth count.
        /// </summary>
        private bool OpenedSubUrl = false;
        /// <summary>
        /// Stays empty when no page parameter is present, so any non-empty navigated string then
        /// counts as a sub-URL.
        /// </summary>
        private string StartUrl = "";


        public WebViewPageViewModel()
        {
            IsBusy = true;
            NavigateBackCommand = new Command(BackCommand);
            // If the parameter is null or not a BasePageParamObject, Title, Url and StartUrl keep
            // their defaults and IsBusy stays true until the first navigation completes.
            var baseRENVAVEXParam = SystemResources.Resources.PageParam as BasePageParamObject;
            if (baseRENVAVEXParam != null)
            {
                Title = baseRENVAVEXParam.Title;
                Url = baseRENVAVEXParam.Url;
                StartUrl = baseRENVAVEXParam.Url;
            }

        }

        public string Url
        {
            get { return _url; }
            set
            {
                _url = value;
                OnPropertyChanged(nameof(Url));
            }
        }

        public Command EvaluateJavaScriptCommand
        {
            get => _evaluateJavaScriptCommand;
            set
            {
                _evaluateJavaScriptCommand = value;
                OnPropertyChanged(nameof(EvaluateJavaScriptCommand));
            }
        }

        /// <summary>
        /// Runs after each load and accepts either navigated event args or a plain URL string,
        /// which is why the matching check appears twice. A case-insensitive match of the
        /// registration title inside the URL injects the sign-up script and then, if tracking is
        /// off, the consent cookie. For example, with a title of Register, a URL ending in
        /// /register matches.
        /// </summary>
        public Command WebViewNavigatedCommand => new(async (param) =>
        {
            try
            {
                IsBusy = false;

                if (param is WebNavigatedEventArgs web && web.Url != null && web.Url.ToLower().Contains(MainConfig.RegistrationTitle.ToLower()))
                {
                    EvaluateJavaScriptCommand?.Execute(SystemResources.GetSignUpAdjustScript());
                    DisableAxeptio();
                }

                if (param is string url && url.ToLower().Contains(MainConfig.RegistrationTitle.ToLower()))
                {
                    EvaluateJavaScriptCommand?.Execute(SystemResources.GetSignUpAdjustScript());
                    DisableAxeptio();
                }

                // On iOS, this adds a timer that rewrites links opening a new window so they open
                // in the same view, every 300 ms. Because it runs repeatedly, it also catches
                // links the page adds later. Each navigated event injects one more timer.
                if (DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    EvaluateJavaScriptCommand?.Execute(@"setInterval(()=>{
                        var links = document.getElementsByTagName('a');
                        for (var i = 0; i < links.length; i++)
                        {
                            if(links[i].getAttribute('target')=='_blank'){
                            links[i].setAttribute('target', '_self');}
                        }
                    },300)");
                }

            }
            catch (Exception ex) { SystemResources.LogError(ex); }
        });

        /// <summary>
        /// Before each navigation, this requests camera access unless it is granted, and photo
        /// access unless it is granted or limited. The answers are not checked, so navigation
        /// continues either way.
        /// </summary>
        public Command NavigatingCommand => new(async (param) =>
        {
            try
            {
                var cameraPermission = await Permissions.CheckStatusAsync<Permissions.Camera>();
                if (cameraPermission != PermissionStatus.Granted)
                {
                    await Permissions.RequestAsync<Permissions.Camera>();
                }

                var photosPermission = await Permissions.CheckStatusAsync<Permissions.Photos>();
                switch (photosPermission)
                {
                    case PermissionStatus.Granted: break;
                    case PermissionStatus.Limited: break;

                    default:
                        await Permissions.RequestAsync<Permissions.Photos>();
                        break;
                }
                // Only a string parameter is compared. For example, with StartUrl ending in /home,
                // navigating to /help sets the flag, while returning to /home leaves it as it was.
                if (param is string url && StartUrl != url)
                {
                    OpenedSubUrl = true;
                }
            }
            catch (Exception ex) { SystemResources.LogError(ex); }
        });

        /// <summary>
        /// Parses the posted string once for its action and, for a registration-finished action, a
        /// second time into its detailed form. A non-string payload makes the cast throw, and the
        /// catch logs it.
        /// </summary>
        public Command ActionFromWebCommand => new((object data) =>
        {
            try
            {
                SportsWebResponse response = WebResponseHelper.GetResponse((string)data);
                if (response.Action == SportsWebTypesEnum.RenvavexRegisterFinish)
                {
                    var renvavex = WebResponseHelper.GetRenvavexResponse((string)data);
                    if (renvavex != null && renvavex != new RenvavexRegisterFinishResponse())
                    {
                        // Only the commands signup and deposit are forwarded to the tracking
                        // service; any other value is ignored.
                        if (renvavex.Command == "signup")
                        {
                            // If the lookup yields no service, the null-conditional call drops the
                            // event.
                            var instance = DependencyService.Get<IAdjustService>(DependencyFetchTarget.GlobalInstance);
                            instance?.SetRegistrationFinished(renvavex.Command, renvavex.UserId, renvavex.Montant, renvavex.CodePromo);
                        }
                        else if (renvavex.Command == "deposit")
                        {
                            var instance = DependencyService.Get<IAdjustService>(DependencyFetchTarget.GlobalInstance);
                            instance?.SetFirstDepositFinished(renvavex.Command, renvavex.UserId, renvavex.Montant, renvavex.CodePromo);
                        }
                    }
                }
                else if (response.Action == SportsWebTypesEnum.BlankUrlAction)
                {
                    if (string.IsNullOrEmpty(response?.Url))
                        return;
                    SystemResources.OpenWebView(false, response.Url, "");
                }
            }
            catch (Exception ex) { SystemResources.LogError(ex); }
        });

        /// <summary>
        /// When a sub-URL was opened, this goes back one step in the page history and clears the
        /// flag. Otherwise it leaves the page, and raises the back-clicked event only after the
        /// awaited GoBack returns.
        /// </summary>
        private async void BackCommand()
        {
            try
            {
                if (OpenedSubUrl)
                {
                    EvaluateJavaScriptCommand?.Execute("history.back()");
                    OpenedSubUrl = false;
                }
                else
                {
                    await SystemResources.GoBack();
                    RaiseOnNavBackClicked();
                }
            }
            catch (Exception ex) { SystemResources.LogError(ex); }
        }

        /// <summary>
        /// Runs only when tracking is not allowed. It writes a site-wide consent cookie with a
        /// far-off expiry that sets every listed tracking vendor to false and marks the choice as
        /// completed. With tracking allowed, nothing is injected.
        /// </summary>
        private void DisableAxeptio()
        {
            if (!Settings.IsTrackingAllowed)
                EvaluateJavaScriptCommand?.Execute(
                    @"
                    document.cookie = 'axeptio_cookies=' +
                    encodeURIComponent(JSON.stringify({
                        ""$$token"": """",
                        ""$$date"": ""2025-11-18T16:53:48.198Z"",
                        ""$$cookiesVersion"": { ""name"": ""custom pump"", ""identifier"": ""YOUR_AXEPTIO_COOKIES_VERSION_ID"" },
                        ""Content Square"": false,
                        ""kameleoon"": false,
                        ""Piano Analytics"": false,
                        ""adjust"": false,
                        ""facebook_pixel"": false,
                        ""Google_Ads"": false,
                        ""GMP_FL"": false,
                        ""kwanko"": false,
                        ""ms_ads"": false,
                        ""snap_pixel"": false,
                        ""the_tradedesk"": false,
                        ""twitter"": false,
                        ""xandr"": false,
                        ""Kameleoon"": false,
                        ""google_ads"": false,
                        ""Snap_Pixel"": false,
                        ""Twitter"": false,
                        ""$$scope"": ""persistent"",
                        ""$$duration"": 30,
                        ""$$completed"": true
                    })) +
                    '; path=/; domain=betting-operator.example; expires=Tue, 01 Jan 2050 00:00:00 UTC';
                    ");
        }

    }
}
