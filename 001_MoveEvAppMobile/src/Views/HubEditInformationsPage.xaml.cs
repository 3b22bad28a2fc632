/*
 * Page that hands the given hub details and its navigation to Vm when built, then awaits Vm.Load
 * each time it appears.
 */
using System.CodeDom.Compiler;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Shared.DTOs.Hubs;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HubEditInformationsPage
    {
        public HubEditInformationsPage(HubDto hubDetails)
        {
            InitializeComponent();

            // These are set in the constructor, before OnAppearing can run, so Vm.Load sees them.
            Vm.HubDetails = hubDetails;
            Vm.Navigation = Navigation;

            this.LoadNotch();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // OnAppearing fires on every appearance, so Load runs again each time.
            await Vm.Load();
        }
    }
}
