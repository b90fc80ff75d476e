/*
 * Provides a base view model for pages: a title, a busy flag, navigation parameters, and the state
 * and commands for the navigation bar's back, save and skip buttons. Several read-only properties
 * pass through app-wide values from SystemResources.Resources and Settings. Because those values
 * live elsewhere, the constructor subscribes to their change events and re-raises matching
 * PropertyChanged notifications on this model. Page lifecycle events reach subscribers only when
 * outside code calls the matching Raise method. OpenPdfCommand downloads a document from a URL and
 * passes it to the platform PDF service.
 */
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Configs;
using Microsoft.Maui.ApplicationModel;
using Sportsbook.Native.Resources.Helpers;
using Microsoft.Maui.Controls;
using Sentry.Protocol;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.DependencyServices;
using Ext = Sportsbook.Native.Extensions;
using Sportsbook.Native.Platforms;
using PdfService = Sportsbook.Native.Platforms.PdfService;

namespace Sportsbook.Native.ViewModels
{
    public class BaseViewModel : Resources.Classes.ObservableObject
    {
        private string _title;
        private object _navigationParameters;
        private bool _isBusy;
        private bool _safeAreaVisible = true;
        private Command _navigateBackCommand;
        private Command _navigationSaveCommand;
        private Command _navigationSkipCommand;
        private bool _isNavigationSaveVisible;
        private bool _isNavigationSkipVisible;

        /// <summary>
        /// Each Raise method invokes its event only if it has subscribers; with none, the call does
        /// nothing.
        /// </summary>
        public event Action OnShowing;
        public void RaiseOnShowing()
        {
            OnShowing?.Invoke();
        }

        public event Action OnAppearing;
        public void RaiseOnAppearing()
        {
            OnAppearing?.Invoke();
        }
        public event Action OnDisappearing;
        public void RaiseOnDisappearing()
        {
            OnDisappearing?.Invoke();
        }
        public event Action OnNavParametersChanged;
        public void RaiseOnNavParametersChanged()
        {
            OnNavParametersChanged?.Invoke();
        }
        public event Action OnNavBackClicked;
        public void RaiseOnNavBackClicked()
        {
            OnNavBackClicked?.Invoke();
        }

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }
        /// <summary>
        /// The setter notifies and fires OnNavParametersChanged on every assignment, even when the
        /// same value is assigned again.
        /// </summary>
        public object NavigationParameters
        {
            get => _navigationParameters;
            set
            {
                _navigationParameters = value;
                OnPropertyChanged(nameof(NavigationParameters));
                RaiseOnNavParametersChanged();
            }
        }

        /// <summary>
        /// Each view model gets its own PdfService instance, which OpenPdfCommand uses to save and
        /// show downloaded files.
        /// </summary>
        private IPdfService PdfService = new PdfService();

        /// <summary>
        /// These pass-through properties have no backing field. Bindings learn of their changes
        /// only through the handlers the constructor subscribes.
        /// </summary>
        public bool IsAuthorized => SystemResources.Resources.IsAuthorized;

        public bool HasInternet => SystemResources.Resources.HasInternet;
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }
        public bool SafeAreaVisible
        {
            get => _safeAreaVisible;
            set
            {
                _safeAreaVisible = value;
                OnPropertyChanged(nameof(SafeAreaVisible));
            }
        }
        public BaseConfig MainConfig => ConfigHelper.Static.Config;

        /// <summary>
        /// Any exception during setup is logged and not rethrown. Since NavigateBackCommand is
        /// assigned last, a failure before it leaves that command null.
        /// </summary>
        public BaseViewModel()
        {
            try
            {
                // Both handlers below reach this model through a weak reference, so the global
                // events do not keep the model of a closed page alive; once the model is gone, a
                // handler removes itself at its next call.
                var model = new WeakReference<BaseViewModel>(this);
                // The handler variables are declared as null first so that each lambda can refer
                // to itself when it unsubscribes.
                System.ComponentModel.PropertyChangedEventHandler resourcesChanged = null;
                Action<string> settingsChanged = null;

                // Only four property names are forwarded; changes to any other SystemResources
                // property are ignored here.
                SystemResources.Resources.PropertyChanged += resourcesChanged = (_, args) =>
                {
                    if (!model.TryGetTarget(out var vm))
                        SystemResources.Resources.PropertyChanged -= resourcesChanged;
                    else if (args.PropertyName == nameof(SystemResources.Resources.IsAuthorized))
                        vm.OnPropertyChanged(nameof(IsAuthorized));
                    else if (args.PropertyName == nameof(SystemResources.Resources.CurrentBalance))
                        vm.OnPropertyChanged(nameof(CurrentBalance));
                    else if (args.PropertyName == nameof(SystemResources.Resources.KeyboardIsVisible))
                        vm.OnPropertyChanged(nameof(KeyboardIsVisible));
                    else if (args.PropertyName == nameof(SystemResources.Resources.HasInternet))
                        vm.OnPropertyChanged(nameof(HasInternet));
                };

                // A language change re-raises CurrentBalance so balance text re-renders in the new
                // language; a change of the show-balance choice re-raises ShowBalanceAmount.
                Settings.OnSettingsChanged += settingsChanged = (propertyName) =>
                {
                    if (!model.TryGetTarget(out var vm))
                    {
                        Settings.OnSettingsChanged -= settingsChanged;
                    }
                    else if (propertyName == nameof(Settings.CurrentLanguage))
                    {
                        vm.OnPropertyChanged(nameof(CurrentBalance));
                    }
                    else if (propertyName == nameof(Settings.ShowBalanceAmount))
                    {
                        vm.OnPropertyChanged(nameof(ShowBalanceAmount));
                    }
                };


                // The back command calls BackCommand, which navigates back and then raises
                // OnNavBackClicked.
                NavigateBackCommand = new Command(BackCommand);
            }
            catch (Exception exception)
            {
                SystemResources.LogError(exception);
            }
        }

        public bool IsAndroid => DeviceInfo.Platform == DevicePlatform.Android;
        /// <summary>
        /// Mac Catalyst counts as iOS here, so on a Mac build IsIos is true and IsAndroid is false.
        /// </summary>
        public bool IsIos => DeviceInfo.Platform == DevicePlatform.iOS || DeviceInfo.Platform == DevicePlatform.MacCatalyst;
        public BalanceObject CurrentBalance => SystemResources.Resources.CurrentBalance;
        /// <summary>
        /// Read from Settings on every access; the settings handler in the constructor raises its
        /// change notification.
        /// </summary>
        public bool ShowBalanceAmount => Settings.ShowBalanceAmount;
        public bool KeyboardIsVisible => SystemResources.Resources.KeyboardIsVisible;

        public Command NavigateBackCommand
        {
            get => _navigateBackCommand;
            set
            {
                _navigateBackCommand = value;
                OnPropertyChanged(nameof(NavigateBackCommand));
            }
        }

        public Command NavigationSaveCommand
        {
            get => _navigationSaveCommand;
            set
            {
                _navigationSaveCommand = value;
                OnPropertyChanged(nameof(NavigationSaveCommand));
            }
        }

        public Command NavigationSkipCommand
        {
            get => _navigationSkipCommand;
            set
            {
                _navigationSkipCommand = value;
                OnPropertyChanged(nameof(NavigationSkipCommand));
            }
        }

        /// <summary>
        /// The save button starts enabled but hidden, because the visibility flags default to
        /// false.
        /// </summary>
        private bool _isNavigationSaveEnabled = true;

        public bool IsNavigationSaveVisible
        {
            get => _isNavigationSaveVisible;
            set
            {
                _isNavigationSaveVisible = value;
                OnPropertyChanged(nameof(IsNavigationSaveVisible));
            }
        }

        public bool IsNavigationSaveEnabled
        {
            get => _isNavigationSaveEnabled;
            set
            {
                _isNavigationSaveEnabled = value;
                OnPropertyChanged(nameof(IsNavigationSaveEnabled));
            }
        }

        public bool IsNavigationSkipVisible
        {
            get => _isNavigationSkipVisible;
            set
            {
                _isNavigationSkipVisible = value;
                OnPropertyChanged(nameof(IsNavigationSkipVisible));
            }
        }

        /// <summary>
        /// The getter builds a new Command on every read, so two reads return different instances.
        /// </summary>
        public Command OpenPdfCommand
        {
            get
            {
                return new Command(async (data) =>
                {
                    try
                    {
                        IsBusy = true;

                        // A parameter that is not a string skips the download, and the command
                        // only toggles IsBusy.
                        if (data is string url)
                        {
                            using var httpClient = new HttpClient();
                            using var response = await httpClient.GetAsync(url);
                            // An error status throws here, so its page is logged, not opened.
                            response.EnsureSuccessStatusCode();
                            var bytes = await response.Content.ReadAsByteArrayAsync();
                            var stream = new MemoryStream(bytes);
                            var fileName = Path.GetFileName(url);

                            if (string.IsNullOrEmpty(fileName) || !fileName.Contains(".pdf"))
                            {
                                fileName = "file.pdf";
                            }
                        
                            await PdfService.SaveAndView(fileName, stream, PdfOpenOption.IpApp, "application/pdf");
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }

                    // This line runs after both success and a caught failure, so the busy
                    // indicator is always cleared once the command ends.
                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// Declared async void to fit the Command callback, so any exception it lets escape would
        /// not reach a caller; the catch here logs all of them. OnNavBackClicked is raised only
        /// after GoBack completes without throwing.
        /// </summary>
        private async void BackCommand()
        {
            try
            {
                await SystemResources.GoBack(null);
                RaiseOnNavBackClicked();
            }
            catch (Exception exception)
            {
                SystemResources.LogError(exception);
            }
        }
    }
}
