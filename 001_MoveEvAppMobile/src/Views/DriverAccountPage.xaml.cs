/*
 * Builds the driver account page from its compiled XAML, then starts an asynchronous load every
 * time the page appears.
 */
using Move.EvApp.Mobile.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DriverAccountPage : ContentPage
    {
        public DriverAccountPage()
        {
            InitializeComponent();

            this.LoadNotch();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, not only the first.
            await this.Vm.LoadAsync();
        }
    }
}
