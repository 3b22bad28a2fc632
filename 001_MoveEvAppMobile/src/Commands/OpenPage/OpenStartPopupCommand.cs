/*
 * Opens the start promotion popup modally over a StartPopupViewModel. The view model's
 * CanOpenCurrentPromotion and CurrentPromotion are handed to Attach. Executability needs three
 * things: the static flag still set, the view model allowing the open, and a PromotionDto as
 * CurrentPromotion. The parameter is ignored.
 */
using Move.EvApp.Shared.DTOs.Promotion;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Mobile.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenStartPopupCommand : AbstractOpenPageCommand
    {
        private static readonly string[] _listenedProperties = { nameof(StartPopupViewModel.CanOpenCurrentPromotion), nameof(StartPopupViewModel.CurrentPromotion) };
        private readonly StartPopupViewModel _viewModel;
        /// <summary>
        /// Static, so the flag is shared by every instance. Only OnPagePushed changes it, and only
        /// to false, so once any instance pushes the popup no instance can open it again.
        /// </summary>
        private static bool _canOpenPopup = true;

        public OpenStartPopupCommand(StartPopupViewModel viewModel)
        {
            _viewModel = viewModel;
            Attach(_viewModel, _listenedProperties);
            IsModal = true;
        }

        protected override void OnPagePushed()
        {
            base.OnPagePushed();
            _canOpenPopup = false;
        }

        /// <summary>
        /// Also needs a promotion that is a PromotionDto and allowed to open.
        /// </summary>
        protected override bool CanExecuteAction(object parameter) => _canOpenPopup && _viewModel.CanOpenCurrentPromotion && _viewModel.CurrentPromotion is PromotionDto;

        protected override Page CreatePage(object parameter) => new StartPopupPage(_viewModel);
    }
}
