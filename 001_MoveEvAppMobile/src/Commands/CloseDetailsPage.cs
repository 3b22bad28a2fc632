using System.Linq;
using System.Threading.Tasks;
using Move.EvApp.Mobile.Services;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Closes the page on top: a modal page, else the last page pushed.
    /// </summary>
    public class CloseDetailsPage : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => DI.Navigation != null;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var navigation = DI.Navigation;
            if (navigation.ModalStack.Any()) await navigation.PopModalAsync();
            else await navigation.PopAsync();
            return true;
        }
    }
}
