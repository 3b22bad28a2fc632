/*
 * Shows the activation packs of a PacksViewModel, which the constructor also sets as the binding
 * context, and reloads them each time the page appears. Its button handler takes the pack from the
 * button's CommandParameter, asks the user to confirm with the pack's name and formatted VAT
 * price, then passes the pack id to the view model's activation command.
 */
using System;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Generated.Portal.V2;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    using Views = Move.EvApp.Shared.Localization.Views;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PacksPage : ContentPage
    {
        private PacksViewModel _vm;

        public PacksViewModel Vm
        {
            get => _vm;
            set
            {
                // Assigning the same or an equal view model again raises no property change.
                if (object.Equals(_vm, value))
                {
                    return;
                }

                _vm = value;
                OnPropertyChanged(nameof(Vm));
            }
        }

        public PacksPage(PacksViewModel vm)
        {
            InitializeComponent();
            Vm = vm;
            BindingContext = Vm;

            this.LoadNotch();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, not only the first, so returning to the page reloads the
            // packs.
            await Vm.Load();
        }

        private async void BuyAndActivatePack_OnClicked(object sender, EventArgs e)
        {
            App.Analytics.TrackEvent(App.ANALYTICS_EVENT_TRY_BUY_AND_ACTIVATE_PACK);
            var pack = ((Button)sender).CommandParameter as ActivableActivationPackDTO;
            // The analytics event above is already recorded, so attempts without a usable pack are
            // still counted.
            if (pack == null || pack.PackId == null) return;

            var answer = await Application.Current.MainPage.DisplayAlert(Views.Pack_ActivationRequestTitle,
                string.Format(Views.Pack_ActivationRequestQuestion, pack.Name, pack.PriceVAT.ToPriceFormat()),
                Views.Common_Oui, Views.Common_Non);

            if (!answer) return;

            Vm.ActivateActivationPackCommand.TryExecute(pack.PackId);
        }
    }
}
