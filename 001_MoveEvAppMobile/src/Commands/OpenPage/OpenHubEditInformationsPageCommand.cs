/*
 * Opens the hub information editing page without a modal presentation. Any parameter is accepted,
 * and it is cast to a HubDto for the page's constructor.
 */
using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.DTOs.Hubs;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenHubEditInformationsPageCommand : AbstractOpenPageCommand
    {
        protected override bool CanExecuteAction(object parameter) => true;

        public OpenHubEditInformationsPageCommand()
        {
            IsModal = false;
        }

        protected override Page CreatePage(object parameter)
        {
            return new HubEditInformationsPage((HubDto) parameter);
        }
    }
}
