using System.Threading.Tasks;
using Move.EvApp.Mobile.ViewModels;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Loads the AndCharge page again: the subscription check and the summary.
    /// </summary>
    public class LoadAndChargeSummaryCommand : AbstractCommand
    {
        private readonly AndChargeViewModel _viewModel;

        public LoadAndChargeSummaryCommand(AndChargeViewModel viewModel) => _viewModel = viewModel;

        protected override bool CanExecuteAction(object parameter) => true;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            await _viewModel.LoadAsync();
            return true;
        }
    }
}
