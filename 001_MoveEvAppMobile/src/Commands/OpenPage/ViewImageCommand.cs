/*
 * Opens a full-screen image page without a modal presentation. CanExecuteAction accepts only
 * strings, which matches the cast that CreatePage makes on the same parameter.
 */
using Move.EvApp.Mobile.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class ViewImageCommand : AbstractOpenPageCommand
    {
        public ViewImageCommand()
        {
            IsModal = false;
        }

        protected override bool CanExecuteAction(object parameter) 
        {
            switch (parameter)
            {
                case string _: return true;
            }

            return false;
        }
        
        protected override Page CreatePage(object parameter) => new FullScreenImagePage((string) parameter);
    }
}
