/*
 * Pushes a StationSelfServiceActivationPage non-modally for an ActivationDetails parameter. Any
 * other parameter, including null, makes CanExecuteAction false.
 */
using Move.EvApp.Generated.Portal.V4;
using Move.EvApp.Mobile.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenSelfServiceActivationPageCommand : AbstractOpenPageCommand
    {
        public OpenSelfServiceActivationPageCommand()
        {
            IsModal = false;
        }

        protected override bool CanExecuteAction(object parameter) => parameter is ActivationDetails;

        protected override Page CreatePage(object parameter)
        {
            return new StationSelfServiceActivationPage((ActivationDetails) parameter);
        }
    }
}
