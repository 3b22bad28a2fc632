using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    /// <summary>
    /// Opens the contact form, filled from a help request or set to a topic.
    /// </summary>
    public class OpenContactUsCommand : AbstractOpenPageCommand
    {
        protected override bool CanExecuteAction(object parameter) => true;

        protected override Page CreatePage(object parameter) => new ContactUsPage(parameter switch
        {
            HelpRequestDTO request => request,
            HelpRequestDTOTopic topic => new HelpRequestDTO { Topic = topic },
            _ => null
        });
    }
}
