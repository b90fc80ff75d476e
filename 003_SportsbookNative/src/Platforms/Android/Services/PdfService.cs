using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.DependencyServices;

namespace Sportsbook.Native.Platforms;

/// <summary>
/// Saves a downloaded document to the cache folder and hands it to the phone: IpApp opens it in
/// the phone's viewer for its type, ChooseApp lets the user pick the app to send it to.
/// </summary>
public class PdfService : IPdfService
{
    public async Task SaveAndView(string fileName, MemoryStream stream, PdfOpenOption context, string contentType = "application/pdf")
    {
        try
        {
            // The cache folder may be cleared by the OS, so opened documents do not pile up.
            string filePath = Path.Combine(FileSystem.Current.CacheDirectory, fileName);
            await File.WriteAllBytesAsync(filePath, stream.ToArray());

            var file = new ReadOnlyFile(filePath, contentType);
            if (context == PdfOpenOption.ChooseApp)
                await Share.Default.RequestAsync(new ShareFileRequest(fileName, file));
            else
                await Launcher.Default.OpenAsync(new OpenFileRequest(fileName, file));
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }
}
