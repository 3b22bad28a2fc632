/*
 * Fetches the full-size photo for NameUID through the REST client and exposes its bytes in Photo,
 * so NameUID has to be set before Load is called. IsBusy covers the request and is cleared in
 * finally, including after a failure. Failures are logged to App Center and shown as a generic
 * alert.
 */
using System;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Localization;
using Move.EvApp.Shared.Services.Interfaces;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.ViewModels
{
    [PublicAPI]
    public class FullScreenImageViewModel : BaseViewModel
    {
        private string _nameUID;
        public string NameUID
        {
            get => _nameUID;
            set => SetProperty(ref _nameUID, value);
        }

        private byte[] _photo;
        public byte[] Photo
        {
            get => _photo;
            set => SetProperty(ref _photo, value);
        }

        public FullScreenImageViewModel()
        { }

        public async Task Load()
        {
            try
            {
                IsBusy = true;
                var response = await DI.Get<IRestApiServiceClient>()
                    .GetOriginalPhotoAsync(new LocationPhotoFullScreenRequestDTO() { NameUID = NameUID });
                // A null response sets Photo to null instead of throwing.
                Photo = response?.Photo;
            }
            catch (Exception exc)
            {
                Crashes.TrackError(exc);
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Shared.Localization.Views.Common_OK);
            }
            finally
            {
                // Runs after the alert has been dismissed in the failure case, so the busy state
                // lasts through the alert.
                IsBusy = false;
            }
        }
    }
}
