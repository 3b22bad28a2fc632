/*
 * Pages bills from IDriverServiceClient into an observable list, 20 at a time. RefreshAsync clears
 * the list and reloads under IsBusy, while LoadAsync appends the next page under IsLoading.
 * Neither starts while either flag is set, and both go through GetBills, which uses the current
 * count as its position.
 */
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.ViewModels
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class MyBillsViewModel : BaseViewModel
    {
        public ObservableCollection<BillListDto> Bills
        {
            get => _bills;
            set
            {
                if (Equals(Bills, value)) return;

                _bills = value;

                OnPropertyChanged();
            }
        }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value) return;

                _isLoading = value;

                OnPropertyChanged();
            }
        }

        private ObservableCollection<BillListDto> _bills;
        private bool _isLoading;

        public MyBillsViewModel() => Bills = new ObservableCollection<BillListDto>();

        /// <summary>
        /// Empties the existing collection instead of replacing it, so the Bills instance stays the
        /// same.
        /// </summary>
        private void Reset()
        {
            Bills.Clear();
        }

        /// <summary>
        /// Clears the list and reloads from offset 0. It is ignored while another refresh or a
        /// next-page load is running, so no late page lands in the cleared list.
        /// </summary>
        public async Task RefreshAsync()
        {
            if (IsBusy || IsLoading) return;

            IsBusy = true;

            Reset();

            await GetBills();

            IsBusy = false;
        }

        /// <summary>
        /// Appends the next page; a call made while any load is running is dropped, not queued.
        /// </summary>
        public async Task LoadAsync()
        {
            if (IsBusy || IsLoading) return;

            IsLoading = true;

            await GetBills();

            IsLoading = false;
        }

        private async Task GetBills()
        {
            try
            {
                // Passes the current count and 20; after a Reset the count is 0, so a refresh
                // starts over.
                var billsPage = await DI.Get<IDriverServiceClient>().GetBills(Bills.Count, 20);

                Bills.AddRange(billsPage.Items);

            }
            catch (System.Exception ex)
            {
                // The exception is swallowed after tracking and an alert, so the caller's flag
                // reset still runs after a failed request.
                Crashes.TrackError(ex);

                await Application.Current.MainPage.DisplayAlert(
                    Errors.Temporary_Error_Title,
                    Errors.Temporary_Error_Message,
                    Views.Common_OK);
            }
        }
    }
}
