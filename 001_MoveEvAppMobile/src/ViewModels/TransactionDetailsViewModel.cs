/*
 * Loads and exposes the details of one charging transaction picked from a transaction list. The
 * caller sets TransactionListDto, then awaits LoadAsync. LoadAsync reads the transaction id,
 * fetches the details through the driver service client resolved from DI, and copies the EVSE id
 * into the prefilled help request. IsBusy is true from construction until a load ends. Failures
 * are reported to crash tracking and shown as an alert instead of being thrown.
 */
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Generated.Portal.V1;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Localization;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.ViewModels
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class TransactionDetailsViewModel : BaseViewModel
    {
        public TransactionDetailDTO TransactionDetail
        {
            get => _transactionDetail;
            set
            {
                // Skipping equal values avoids change notifications that would make bound views
                // redraw for nothing.
                if (Equals(_transactionDetail, value))
                {
                    return;
                }

                _transactionDetail = value;
                RaisePropertyChanged(nameof(TransactionDetail));
            }
        }

        private TransactionDetailDTO _transactionDetail;

        public TransactionListDTO TransactionListDto
        {
            get => _transactionListDto;
            set
            {
                if (Equals(_transactionListDto, value))
                {
                    return;
                }

                _transactionListDto = value;
                RaisePropertyChanged(nameof(TransactionListDto));
            }
        }

        private TransactionListDTO _transactionListDto;

        public SummaryDTO AndChargeSummary
        {
            get => _andChargeSummary;
            set
            {
                if (Equals(_andChargeSummary, value))
                {
                    return;
                }

                _andChargeSummary = value;
                RaisePropertyChanged(nameof(AndChargeSummary));
            }
        }

        private SummaryDTO _andChargeSummary;

        public HelpRequestDTO HelpRequest
        {
            get => _helpRequest;
            set
            {
                if (Equals(_helpRequest, value))
                {
                    return;
                }

                _helpRequest = value;
                RaisePropertyChanged(nameof(HelpRequest));
            }
        }

        /// <summary>
        /// Resolved from the DI container once, when the instance is created.
        /// </summary>
        public MainViewModel MainViewModel { get; } = DI.Get<MainViewModel>();

        private HelpRequestDTO _helpRequest = new HelpRequestDTO
        {
            Topic = HelpRequestDTOTopic.ChargingStationDetails
        };

        public TransactionDetailsViewModel()
        {
            // Starting busy lets the view show a loading state before LoadAsync is first called.
            IsBusy = true;
        }

        public async Task LoadAsync()
        {
            IsBusy = true;
            try
            {
                // A missing id is thrown here so it goes through the same catch path as service
                // failures; a null TransactionListDto also ends up there.
                if (!TransactionListDto.TransactionId.HasValue)
                {
                    throw new ArgumentException("TransactionId is null");
                }

                var transactionId = TransactionListDto.TransactionId.Value;
                var driverService = DI.Get<IDriverServiceClient>();
                TransactionDetail = await driverService.GetDetailsTransaction(transactionId);
                // Changing EvseId on the existing help request object raises no HelpRequest change
                // notification.
                HelpRequest.EvseId = TransactionDetail.EvseId;
            }
            catch (Exception ex)
            {
                // The error is logged and the user alerted, but not rethrown, so the awaiting
                // caller sees normal completion.
                Crashes.TrackError(ex);
                await Application.Current.MainPage.DisplayAlert(
                    Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
            }
            finally
            {
                // Runs on success and failure alike, so the loading state always ends.
                IsBusy = false;
            }

        }
    }
}
