/*
 * Shows a preview of a hub photo built from its raw bytes and lets the user upload it or go back.
 * The constructor stores the photo on the view model, and the upload handler later reads its
 * position from there. Upload runs in a fixed order: get the device location, check its distance
 * from the hub, call the view model upload, then report the result and close the page on success.
 */
using System;
using System.IO;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DI = Move.EvApp.Mobile.Services.DI;
using Move.EvApp.Mobile.Services.Interfaces;

namespace Move.EvApp.Mobile.Views
{
    using Views = Move.EvApp.Shared.Localization.Views;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HubPhotoPage : ContentPage
    {
        public HubPhotoPage(HubPhoto hubPhoto)
        {            
            InitializeComponent();
            Vm.HubDetails = hubPhoto;
            // The factory makes a new MemoryStream on each call, so the image can be read again.
            PhotoPreview.Source = ImageSource.FromStream(() => new MemoryStream(hubPhoto.PhotoBytes));

            this.LoadNotch();
        }

        private async void UploadPhoto(object sender, EventArgs e)
        {
            Vm.IsBusy = true;
            var deviceService = DI.Get<IDeviceService>();

            var position = await deviceService.GetCurrentLocationAsync(true);
            // When no location is available, the upload stops quietly with no alert.
            if (!position.HasValue)
            {
                Vm.IsBusy = false;
                return;
            }

            // Only a distance strictly above the threshold is rejected, so exactly at the limit
            // still uploads.
            if (Vm.HubDetails.Position.GetDistanceInMeter(position.Value) > ImageHelper.DistanceFromStationInMeter)
            {
                await Application.Current.MainPage.DisplayAlert(
                    Errors.Temporary_Error_Title,
                    Views.HubPhotoPage_Upload_Localisation_Error_Message,
                    Views.Common_OK);
                Vm.IsBusy = false;
                return;
            }

            if (await Vm.UploadChargingStationPhoto())
            {
                await Application.Current.MainPage.DisplayAlert(
                    Views.HubPhotoPage_Upload_Success_Title,
                    Views.HubPhotoPage_Upload_Success_Message,
                    Views.Common_OK);
                // Busy is cleared before closing the page on success; the line after the branch
                // clears it after the failure alert.
                Vm.IsBusy = false;
                await Navigation.PopAsync();
            }
            else
            {
                await Application.Current.MainPage.DisplayAlert(
                    Errors.Temporary_Error_Title,
                    Views.HubPhotoPage_Upload_Error_Message,
                    Views.Common_OK);
            }
            Vm.IsBusy = false;
        }

        private void Back(object sender, EventArgs e)
        {
            Navigation.PopAsync();
        }
    }
}
