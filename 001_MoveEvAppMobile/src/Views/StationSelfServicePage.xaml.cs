/*
 * Code-behind for a page whose buttons, bound to rental subscriptions, send the user either to the
 * scan tab or to an activation summary. The constructor sets up the rentals list template and the
 * expander content. The view model reloads on each appearance. The tap handler reads the
 * subscription from the button's binding context and chooses a route by how many EVSE ids its
 * station has.
 */
using System;
using System.Linq;
using Move.EvApp.Generated.Portal.V4;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    using Views = Move.EvApp.Shared.Localization.Views;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StationSelfServicePage : ContentPage
    {
        public StationSelfServicePage()
        {
            InitializeComponent();
            NotchExtensions.LoadNotch(this);
            // Each rental row is built from RentalItemTemplate, with this page passed as both its
            // root and its parent value.
            BindableLayout.SetItemTemplate(RentalsLayout, new DataTemplate(() => new RentalItemTemplate { parentValues = new object[] { this }, root = this }.LoadDataTemplate()));
            AuthorizeAnotherUserExpander.ContentTemplate = CreateAuthorizeAnotherUserTemplate();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Because the override is async void, no caller can observe an exception thrown while
            // loading.
            await Vm.LoadAsync(Navigation);
        }

        private void ShowSummaryOrScanPage(object sender, EventArgs e)
        {
            // get info of subscription from datacontext
            if (!(((Button) sender).BindingContext is RentalSubscriptionDTO selectedSubscription) ||
                selectedSubscription.ChargingStation?.EvseIds == null)
            {
                // should never happen, show temp error
                Application.Current.MainPage.DisplayAlert(
                    Errors.Temporary_Error_Title,
                    Errors.Temporary_Error_Message,
                    Views.Common_OK
                );
                // Returning here keeps the code below from reading a missing station or id list.
                return;
            }

            var stationIds = selectedSubscription.ChargingStation.EvseIds;

            // for multiple evses chargers the user should be guided to the scan page
            if (stationIds.Count > 1)
            {
                // Example: a station with two EVSE ids switches to the scan tab instead of picking
                // one.
                new ChangeNavigationTab().TryExecute(PageIdentifier.ScanPage);
            }
            else
            {
                // for single evseId chargers the user is redirected to the summary page
                var mainVm = DI.Get<MainViewModel>();
                new OpenActivationSummaryCommand
                {
                    // The subscription passed on comes from MainViewModel, not from the tapped
                    // rental item.
                    Subscription = mainVm.Subscription
                }.TryExecute(stationIds.First().EvseId);
            }
        }
    }
}
