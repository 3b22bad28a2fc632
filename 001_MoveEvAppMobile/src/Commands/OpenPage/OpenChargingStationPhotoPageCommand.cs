using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.DTOs.Hubs;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    /// <summary>
    /// Opens the page that uploads the photo the driver took of a hub.
    /// </summary>
    public class OpenChargingStationPhotoPageCommand : AbstractOpenPageCommand
    {
        protected override bool CanExecuteAction(object parameter) => parameter is HubPhoto;

        protected override Page CreatePage(object parameter) => new HubPhotoPage((HubPhoto)parameter);
    }
}
