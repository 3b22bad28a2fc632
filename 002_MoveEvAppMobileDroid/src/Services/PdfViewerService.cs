/*
 * Hands a PDF path to the system through the Xamarin.Essentials launcher, which opens it in an app
 * that handles application/pdf.
 */
using Move.EvApp.Mobile.Services.Interfaces;
using Xamarin.Essentials;
using LauncherOpenFileRequest = Xamarin.Essentials.OpenFileRequest;

namespace Move.EvApp.Mobile.Droid.Services
{
    public class PdfViewerService : IPdfViewerService
    {
        public void OpenPdfFile(string filePath)
        {
            Launcher.OpenAsync(new LauncherOpenFileRequest
            {
                File = new ReadOnlyFile(filePath, "application/pdf")
            });
        }
    }
}
