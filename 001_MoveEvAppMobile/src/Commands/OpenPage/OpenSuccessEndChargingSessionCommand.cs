/*
 * Pushes a SuccessEndChargingSessionPage non-modally for a HubDto parameter. A parameter that is
 * not a HubDto makes CanExecuteAction false.
 */
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.DTOs.Hubs;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenSuccessEndChargingSessionCommand : AbstractOpenPageCommand
    {
        public OpenSuccessEndChargingSessionCommand()
        {
            IsModal = false;
        }

        protected override bool CanExecuteAction(object parameter) => parameter is HubDto;

        protected override Page CreatePage(object parameter)
        {
            return new SuccessEndChargingSessionPage((HubDto) parameter);
        }
    }
}
