/*
 * Sets up the self-service station activation page: the constructor builds the XAML view, adds a
 * guidance view and passes the activation details to the view model, each appearance reloads the
 * view model, and tapping the terms of use opens the link held in the loaded detail.
 */
using System.Diagnostics.CodeAnalysis;
using Move.EvApp.Generated.Portal.V4;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [SuppressMessage(
        "Xamarin.XamlInflator",
        "XFOUT003",
        Justification = "SelfServiceActivationViewModel is initialized in constructor, but compiler doesn't detect it.")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StationSelfServiceActivationPage : ContentPage
    {
        public StationSelfServiceActivationPage(ActivationDetails activationDetails)
        {
            // Must run first, because ActivationLayout and Vm only exist once the XAML is built.
            InitializeComponent();
            // Index 3 assumes the layout already has at least three children, or the insert
            // throws.
            ActivationLayout.Children.Insert(3, (View)CreateGuidanceView());
            Vm.ActivationDetails = activationDetails;

            this.LoadNotch();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Runs on every appearance, not just the first one.
            await Vm.LoadAsync(Navigation);
        }

        private void TermsOfUseTapped(object sender, System.EventArgs e)
        {
            // While the detail is still null, the tap does nothing.
            if (Vm.RentalSelfServiceActivationDetail is not null)
            {
                new OpenUri().TryExecute(Vm.RentalSelfServiceActivationDetail.TermsOfServiceLink);
            }
        }
    }
}
