/*
 * Loads the rental offer for the station in ActivationDetails. On ActivateCommand it creates a
 * self-service rental subscription for that station and then pops the page. ActivationDetails must
 * be set before LoadAsync, which also stores the Navigation that ActivateAsync needs in order to
 * pop. Both calls set IsBusy while they run and turn any exception into a tracked error and a
 * generic alert.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Generated.Portal.V4;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.ViewModels
{
    using Views = Move.EvApp.Shared.Localization.Views;
    using Errors = Move.EvApp.Shared.Localization.Errors;

    /// <summary>
    /// Renting a self-service station: its offer is loaded, and the driver subscribes to it with
    /// the selected subscription.
    /// </summary>
    public class SelfServiceActivationViewModel : BaseViewModel
    {
        private RentalSelfServiceActivationDetailDTO _rentalSelfServiceActivationDetail;

        public SelfServiceActivationViewModel()
        {
            ActivateCommand = new BaseCommand(async _ => await ActivateAsync());
        }

        /// <summary>
        /// Set by whoever opens the page; if it is null, LoadAsync requests the detail with a null
        /// evse id.
        /// </summary>
        public ActivationDetails ActivationDetails { get; set; }

        public INavigation Navigation { get; private set; }

        public ICommand ActivateCommand { get; }

        public RentalSelfServiceActivationDetailDTO RentalSelfServiceActivationDetail
        {
            get => _rentalSelfServiceActivationDetail;
            set => SetProperty(ref _rentalSelfServiceActivationDetail, value);
        }

        public async Task LoadAsync(INavigation navigation)
        {
            Navigation = navigation;
            IsBusy = true;
            try
            {
                // On failure the previous detail stays in place (null on first load), and
                // ActivateAsync then falls back to the evse id in ActivationDetails.
                RentalSelfServiceActivationDetail = await DI.Get<IDriverServiceClient>().GetRentalSelfServiceActivationDetail(ActivationDetails?.Evse?.EvseId);
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task ActivateAsync()
        {
            IsBusy = true;
            try
            {
                await DI.Get<IDriverServiceClient>().CreateRentalSelfServiceSubscription(new RentalSelfServiceSubscriptionCreateDTO
                {
                    EvseId = RentalSelfServiceActivationDetail?.EvseId ?? ActivationDetails?.Evse?.EvseId,
                    SubscriptionId = DI.Get<MainViewModel>().Subscription?.SubscriptionId
                });
                // Pops only after the rental has been created; on failure the driver stays on the
                // page and can try again.
                await Navigation.PopAsync();
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
