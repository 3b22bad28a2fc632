/*
 * Holds a help request form: a topic picked from a fixed list, an EVSE id and a message, and it
 * reacts to the outcome of SendHelpRequestCommand. On success it shows a confirmation alert and
 * then clears the topic and message so the form is ready for another request. The EVSE id is kept.
 * On failure it shows a generic error alert and leaves all input in place.
 */
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Extensions;
using Xamarin.Forms;
using System.Collections.Generic;

namespace Move.EvApp.Mobile.ViewModels
{
    using Errors = Move.EvApp.Shared.Localization.Errors;
    using Views = Move.EvApp.Shared.Localization.Views;

    public class ContactUsViewModel : BaseViewModel
    {
        private IReadOnlyCollection<HelpRequestDTOTopic> _possibleThemes;
        private string _evseId;
        /// <summary>
        /// Nullable so that null can mean no topic chosen, which is the state the success handler
        /// restores.
        /// </summary>
        private HelpRequestDTOTopic? _selectedTopic;
        private string _message;

        public IReadOnlyCollection<HelpRequestDTOTopic> PossibleThemes
        {
            get => _possibleThemes;
            set
            {
                // Compares by reference through the getter, so assigning a new array with the same
                // topics still raises a change notice.
                if (Equals(PossibleThemes, value)) return;
                _possibleThemes = value;
                RaisePropertyChanged(nameof(PossibleThemes));
            }
        }
        public SendHelpRequestCommand SendHelpRequestCommand { get; }
        public string EvseId
        {
            get => _evseId;
            set
            {
                if (string.Equals(_evseId, value)) return;
                _evseId = value;
                RaisePropertyChanged(nameof(EvseId));
            }
        }
        public HelpRequestDTOTopic? SelectedTopic
        {
            get => _selectedTopic;
            set
            {
                if (Equals(SelectedTopic, value)) return;
                _selectedTopic = value;
                RaisePropertyChanged(nameof(SelectedTopic));
            }
        }
        public string Message
        {
            get => _message;
            set
            {
                if (string.Equals(_message, value)) return;
                _message = value;
                RaisePropertyChanged(nameof(Message));
            }
        }

        public ContactUsViewModel()
        {
            // The list starts with the enum's zero value, default(HelpRequestDTOTopic), followed
            // by two named topics; each instance builds its own array.
            PossibleThemes = new[]
            {
                default(HelpRequestDTOTopic),
                HelpRequestDTOTopic.ChargingSession,
                HelpRequestDTOTopic.General
            };
            SendHelpRequestCommand = new SendHelpRequestCommand();
            // Wired once in the constructor, so the handler runs on every execution of the command
            // for the life of this view model.
            SendHelpRequestCommand.Executed += OnSendHelpRequestCommandExecuted;
        }

        private async void OnSendHelpRequestCommandExecuted(object sender, ResultEventArgs<bool> args)
        {
            if (args.Value)
            {
                await Application.Current.MainPage.DisplayAlert(Views.ContactUs_SendHelpRequestTitleOK, Views.ContactUs_SendHelpRequestMsgOK, Views.Common_OK);
                // Cleared only after the awaited alert is dismissed, so the user's input stays
                // visible behind the confirmation.
                SelectedTopic = null;
                // Reset to an empty string, not null, so bound text fields receive a non-null
                // value.
                Message = "";
            }
            else
            {
                // On failure nothing is cleared, so the user can send the same request again.
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
            }
        }
    }
}
