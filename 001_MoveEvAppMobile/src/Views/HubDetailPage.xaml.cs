/*
 * Shows details for the map's selected hub, reloading the view model whenever that selection
 * changes and staying busy while none is selected; the button opens a charging-session page for
 * the hub's data.
 */
using System.Threading.Tasks;
using Move.EvApp.Mobile.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HubDetailPage : ContentPage
    {
        public HubDetailPage()
        {
            InitializeComponent();
            // Inserting at index 4 needs the XAML layout to already hold at least four children,
            // or it throws.
            DetailsLayout.Children.Insert(4, CreateOpeningHoursView());
            this.LoadNotch();
            LoadSelectedHub();

            // Map view model changes
            Vm.MapViewModel.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Vm.MapViewModel.SelectedHub))
                {
                    LoadSelectedHub();
                }
            };
            IsBusy = Vm.MapViewModel.SelectedHub == null;
        }

        private async Task LoadSelectedHub()
        {
            IsBusy = Vm.MapViewModel.SelectedHub == null;
            await Vm.Load();
        }

        private async void StartChargingSession_Clicked(object sender, System.EventArgs e)
        {
            // Navigation is skipped when either the selected hub or its Dto is null.
            if (Vm.MapViewModel.SelectedHub?.Dto is { } hub)
            {
                await Navigation.PushAsync(new StartChargingSessionPage(hub));
            }
        }
    }
}
