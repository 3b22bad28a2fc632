/*
 * Code-behind for the page shown after a charging session ends: the constructor stores the hub
 * data, one button pops back, and the other switches to the map tab before opening that hub's
 * extended details.
 */
using System;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Shared.DTOs.Hubs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuccessEndChargingSessionPage : ContentPage
    {
        public SuccessEndChargingSessionPage(HubDto hubDetails)
        {
            // Builds the XAML-defined elements, so it must run before anything declared in XAML is
            // touched.
            InitializeComponent();
            Vm.HubDetails = hubDetails;
        }

        private async void BackToSessionList_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private void BtnAddInformations_OnClicked(object sender, EventArgs e)
        {
            // Stop if the tab switch fails, so the hub details are opened only on the map tab.
            if (!CommandExtension.TryExecute(new ChangeNavigationTab(), PageIdentifier.MapPage))
            {
                return;
            }

            // The result is ignored because nothing follows this step.
            CommandExtension.TryExecute(new OpenHubExtendedDetailsPageCommand(), Vm.HubDetails);
        }
    }
}
