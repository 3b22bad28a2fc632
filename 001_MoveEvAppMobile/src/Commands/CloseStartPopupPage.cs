using System.Threading.Tasks;
using Move.EvApp.Mobile.ViewModels;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Closes the start-up popup; when the driver asks, this promotion is not shown again.
    /// </summary>
    public class CloseStartPopupPage : CloseDetailsPage
    {
        private readonly StartPopupViewModel _viewModel;

        public CloseStartPopupPage(StartPopupViewModel viewModel) => _viewModel = viewModel;

        protected override Task<bool> ExecuteActionAsync(object parameter)
        {
            if (parameter is true) _viewModel.DoNotRepeatCurrentPromotion();
            return base.ExecuteActionAsync(parameter);
        }
    }
}
