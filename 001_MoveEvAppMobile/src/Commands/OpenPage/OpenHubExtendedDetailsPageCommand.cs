/*
 * Pushes a HubExtendedDetailsPage non-modally for the hub passed as parameter.
 */
using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.DTOs.Hubs;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenHubExtendedDetailsPageCommand : AbstractOpenPageCommand
    {
        protected override bool CanExecuteAction(object parameter) => true;

        public OpenHubExtendedDetailsPageCommand()
        {
            IsModal = false;
        }

        protected override Page CreatePage(object parameter)
        {
            // CanExecuteAction accepts anything, so a non-null parameter that is not a HubDto
            // throws InvalidCastException here.
            return new HubExtendedDetailsPage((HubDto) parameter);
        }
    }
}
