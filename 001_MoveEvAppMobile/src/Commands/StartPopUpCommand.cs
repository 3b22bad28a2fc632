using System.Threading.Tasks;
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Opens the start-up popup of the current promotion, once its promotion is loaded.
    /// </summary>
    public class StartPopUpCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => true;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var viewModel = DI.Get<StartPopupViewModel>();
            await viewModel.LoadAsync();
            return new OpenStartPopupCommand(viewModel).TryExecute(null);
        }
    }
}
