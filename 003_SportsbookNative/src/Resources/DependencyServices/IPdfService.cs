/*
 * Saves a named stream and opens it per PdfOpenOption; content type defaults to application/pdf.
 */
using Sportsbook.Native.Resources.CustomObjects;

namespace Sportsbook.Native.Resources.DependencyServices
{
    public interface IPdfService
    {
        Task SaveAndView(string fileName, MemoryStream stream, PdfOpenOption context,
            string contentType = "application/pdf");
    }
}
