/*
 * Opens a HubDetailPage for an IHubLightDto and shares state through the MapViewModel resolved
 * from DI. The page is built empty. The hub goes into the shared view model's selection, and its
 * details load there.
 */
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.Extensions;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenHubDetailCommand : AbstractOpenPageCommand
    {
        private readonly MapViewModel _viewModel = DI.Get<MapViewModel>();

        protected override bool CanExecuteAction(object parameter) => parameter is IHubLightDto;

        protected override Page CreatePage(object parameter)
        {
            var hub = (IHubLightDto) parameter;

            var page = new HubDetailPage();

            // Reopening the hub that is already selected keeps the selection and skips the reload.
            if (_viewModel.SelectedHubLight?.GetIdentifier() != hub.GetIdentifier())
            {
                _viewModel.SelectedHubLight = hub;
                // The load is not awaited, so the page is returned before the details arrive.
                _viewModel.LoadDetailsAsync().SafeFireAndForget();
            }

            return page;
        }
    }
}
