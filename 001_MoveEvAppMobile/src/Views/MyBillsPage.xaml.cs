/*
 * Shows bills in a list backed by BillsViewModel: the list refreshes whenever the page appears or
 * is pulled down, more bills load once the last row scrolls into view, and tapping a downloadable
 * bill passes its id to DownloadBillHelper.
 */
using System;
using System.Linq;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Mobile.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyBillsPage : ContentPage
    {
        public MyBillsPage()
        {
            InitializeComponent();

            this.LoadNotch();
        }

        protected override async void OnAppearing()
        {
            await this.BillsViewModel.RefreshAsync();
        }

        private async void BillsListView_OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            // This is the paging trigger: only the row that is currently the list's last item
            // starts LoadAsync, so earlier rows scrolling back into view load nothing more.
            if (e.Item is BillListDto billListDto && this.BillsViewModel.Bills.Last() == billListDto)
            {
                await this.BillsViewModel.LoadAsync();
            }
        }

        private async void BillsListView_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Only bills with an id and not in error are downloaded, the same status for which the
            // row shows the download icon.
            if (e.Item is BillListDto billListDto &&
                billListDto.Id.HasValue &&
                billListDto.BillStatus != BillListDtoBillStatus.Errored)
            {
                await DownloadBillHelper.DownloadBill(billListDto.Id.Value);
            }
        }

        private async void BillsListView_OnRefreshing(object sender, EventArgs e)
        {
            // Pull-to-refresh uses the same RefreshAsync call as OnAppearing.
            await this.BillsViewModel.RefreshAsync();
        }
    }
}
