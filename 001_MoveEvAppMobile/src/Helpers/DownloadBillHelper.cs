/*
 * Saves a bill's PDF from the driver service under the app data folder, then opens it with the PDF
 * viewer service. Any failure inside the download is logged to App Center and shown as a generic
 * alert instead of reaching the caller.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Helpers
{
    using Errors = Move.EvApp.Shared.Localization.Errors;
    using Views = Move.EvApp.Shared.Localization.Views;

    /// <summary>
    /// Downloads a bill's PDF into the app's data folder and opens it.
    /// </summary>
    public static class DownloadBillHelper
    {
        public static async Task DownloadBill(long billId)
        {
            try
            {
                var folder = Path.Combine(DI.Get<IDeviceService>().GetLocalApplicationData(), "bills");
                Directory.CreateDirectory(folder);
                // Bill 42 is saved as bills/42.pdf, and File.Create overwrites an earlier download
                // of the same bill.
                var filePath = Path.Combine(folder, $"{billId}.pdf");
                await using (var pdf = await DI.Get<IDriverServiceClient>().DownloadBill(billId))
                await using (var file = File.Create(filePath))
                {
                    await pdf.CopyToAsync(file);
                }

                // Both streams are disposed before this line, so the file is complete and closed
                // when the viewer opens it.
                DI.Get<IPdfViewerService>().OpenPdfFile(filePath);
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
            }
        }
    }
}
