/*
 * Contract for displaying a PDF file identified by a file path.
 */
namespace Move.EvApp.Mobile.Services.Interfaces
{
    public interface IPdfViewerService
    {
        void OpenPdfFile(string filePath);
    }
}
