using System.Threading.Tasks;
using Move.EvApp.Mobile.Services;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    /// <summary>
    /// Opens the page that CreatePage makes, pushed on the current navigation, or as a modal page
    /// with its own navigation bar when IsModal is set.
    /// </summary>
    public abstract class AbstractOpenPageCommand : AbstractCommand
    {
        public bool IsModal { get; set; }

        protected INavigation Navigation => DI.Navigation;

        protected abstract Page CreatePage(object parameter);

        protected virtual void OnPagePushed()
        {
        }

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var page = CreatePage(parameter);
            if (IsModal)
            {
                await Navigation.PushModalAsync(new NavigationPage(page));
            }
            else
            {
                await Navigation.PushAsync(page);
            }

            OnPagePushed();
            return true;
        }
    }
}
