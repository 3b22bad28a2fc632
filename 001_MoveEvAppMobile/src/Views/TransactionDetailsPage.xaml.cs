using System;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransactionDetailsPage : ContentPage
    {
        public TransactionDetailsPage(TransactionListDTO transactionListDto)
        {
            InitializeComponent();
            // Vm is created by InitializeComponent, so it must run first.
            Vm.TransactionListDto = transactionListDto;
            this.LoadNotch();
        }

        private async void OnDownloadBillButtonClicked(object sender, EventArgs args)
        {
            if (Vm.TransactionDetail?.DriverBillId.HasValue != true)
                return;

            // The button can be clicked before LoadAsync finishes, so TransactionDetail may still
            // be unset here: then, as for a transaction with no DriverBillId (no bill), the click
            // does nothing.
            await DownloadBillHelper.DownloadBill(Vm.TransactionDetail.DriverBillId.Value);
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Details reload every time the page appears, not just once.
            await Vm.LoadAsync();
        }
    }
}
