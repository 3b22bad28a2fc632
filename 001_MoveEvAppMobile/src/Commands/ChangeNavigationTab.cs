/*
 * Switches the main tabbed page to the tab whose title equals the localized description of the
 * given page identifier. First it closes the current tab's modal page and pops its pushed pages.
 */
using System.Linq;
using System.Threading.Tasks;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.Extensions;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Shows the tab that the page identifier names; the tabs carry its title.
    /// </summary>
    public class ChangeNavigationTab : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) =>
            parameter is PageIdentifier && DI.CurrentApplication?.MainPage is MainPage;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var mainPage = (MainPage)DI.CurrentApplication.MainPage;
            var navigation = mainPage.CurrentPage.Navigation;
            // Only the topmost modal page is closed. The navigation was taken from the current
            // tab, before any switch happens.
            if (navigation.ModalStack.Any()) await navigation.PopModalAsync();
            await navigation.PopToRootAsync();
            var title = ((PageIdentifier)parameter).GetLocalizedDescription();
            // First throws when no tab has that title.
            mainPage.CurrentPage = mainPage.Children.First(tab => tab.Title == title);
            return true;
        }
    }
}
