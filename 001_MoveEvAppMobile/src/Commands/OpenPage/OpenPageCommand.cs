/*
 * Base for commands that open a page needing no arguments. It can always execute, ignores the
 * parameter and builds a new TPage with its parameterless constructor.
 */
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenPageCommand<TPage> : AbstractOpenPageCommand
        where TPage : ContentPage, new()
    {
        protected override bool CanExecuteAction(object parameter) => true;

        protected override Page CreatePage(object parameter)
        {
            return new TPage();
        }
    }
}
