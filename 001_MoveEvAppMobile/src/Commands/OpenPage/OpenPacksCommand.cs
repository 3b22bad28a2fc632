/*
 * Pushes a PacksPage non-modally. Each execution builds a new PacksViewModel and ignores the
 * parameter.
 */
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Mobile.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenPacksCommand : AbstractOpenPageCommand
    {
        protected override bool CanExecuteAction(object parameter) => true;

        public OpenPacksCommand()
        {
            IsModal = false;
        }

        protected override Page CreatePage(object parameter)
        {
            return new PacksPage(new PacksViewModel());
        }
    }
}
