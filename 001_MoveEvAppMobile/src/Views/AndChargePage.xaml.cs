/*
 * Code-behind for a XAML page that calls LoadNotch after building its view and awaits Vm.LoadAsync
 * each time it appears.
 */
using Move.EvApp.Mobile.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AndChargePage : ContentPage
    {
        public AndChargePage()
        {
            InitializeComponent();
            // Called after InitializeComponent, so the XAML-defined content already exists.
            this.LoadNotch();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Runs on every appearance, so returning to the page repeats the load.
            await Vm.LoadAsync();
        }
    }
}
