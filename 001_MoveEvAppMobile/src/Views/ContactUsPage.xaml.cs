/*
 * Lets the user send a help request: the constructor can pre-fill the topic and EVSE id from a
 * given request. The send button then builds a new request from the view model's message, topic
 * and EVSE id and passes it to the view model's send command.
 */
using System;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Converters;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactUsPage : ContentPage
    {
        public ContactUsPage() : this(null)
        {
        }

        public ContactUsPage(HelpRequestDTO helpRequest)
        {
            InitializeComponent();

            if (helpRequest != null)
            {
                // Null fields are skipped, so the view model's defaults stay in place.
                if (helpRequest.Topic != null) Vm.SelectedTopic = helpRequest.Topic;
                if (helpRequest.EvseId != null) Vm.EvseId = helpRequest.EvseId;

                ThemePicker.Focus();
            }

            this.LoadNotch();
        }

        private void BtnSend_OnClicked(object sender, EventArgs e)
        {
            // Values are read when the button is clicked, so later edits are included.
            Vm.SendHelpRequestCommand.TryExecute(new HelpRequestDTO
            {
                Msg = Vm.Message,
                Topic = Vm.SelectedTopic,
                EvseId = Vm.EvseId
            });
        }

        private void OnPickerTapped(object sender, EventArgs e)
        {
            // Tapping routes to the picker itself, as the pre-filled path does.
            ThemePicker.Focus();
        }
    }
}
