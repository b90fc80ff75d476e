// Stands in for the phone's other apps that MAUI Essentials hands work to: the browser (Browser),
// apps that open a link or a file (Launcher) and the share sheet (Share). Nothing is shown; each
// request is recorded in Phone.Opened in the order made.
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;

namespace Device
{
    sealed class PhoneBrowser : IBrowser
    {
        readonly Phone phone;

        public PhoneBrowser(Phone phone) => this.phone = phone;

        public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
        {
            phone.Record("Browser", uri.AbsoluteUri, options.LaunchMode.ToString());
            return Task.FromResult(true);
        }
    }

    sealed class PhoneLauncher : ILauncher
    {
        readonly Phone phone;

        public PhoneLauncher(Phone phone) => this.phone = phone;

        // Web addresses open in the browser; other schemes need an installed app.
        public Task<bool> CanOpenAsync(Uri uri) =>
            Task.FromResult(uri.Scheme is "http" or "https" || phone.InstalledAppSchemes.Contains(uri.Scheme));

        public async Task<bool> OpenAsync(Uri uri)
        {
            if (!await CanOpenAsync(uri))
                throw new InvalidOperationException($"No app can open {uri}.");
            phone.Record("Launcher", uri.AbsoluteUri);
            return true;
        }

        public Task<bool> OpenAsync(OpenFileRequest request)
        {
            phone.Record("Launcher", request.File.FullPath, request.Title);
            return Task.FromResult(true);
        }

        public async Task<bool> TryOpenAsync(Uri uri)
        {
            if (!await CanOpenAsync(uri)) return false;
            phone.Record("Launcher", uri.AbsoluteUri);
            return true;
        }
    }

    sealed class PhoneShare : IShare
    {
        readonly Phone phone;

        public PhoneShare(Phone phone) => this.phone = phone;

        public Task RequestAsync(ShareTextRequest request)
        {
            phone.Record("Share", request.Uri ?? request.Text, request.Title);
            return Task.CompletedTask;
        }

        public Task RequestAsync(ShareFileRequest request)
        {
            phone.Record("Share", request.File.FullPath, request.Title);
            return Task.CompletedTask;
        }

        public Task RequestAsync(ShareMultipleFilesRequest request)
        {
            foreach (var file in request.Files)
                phone.Record("Share", file.FullPath, request.Title);
            return Task.CompletedTask;
        }
    }
}
