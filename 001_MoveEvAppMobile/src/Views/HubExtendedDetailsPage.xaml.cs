/*
 * Code-behind for the hub extended details page. The constructor stores the hub in Vm.HubDetails,
 * OnAppearing awaits Vm.Load(), and the TakePhoto handler leads the user from a camera capture to
 * the charging-station photo page. A photo needs a subscription id, a device position within
 * ImageHelper.DistanceFromStationInMeter of the hub, and camera permission. A missing subscription
 * id, too great a distance or a refused permission each end with an alert.
 */
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.DTOs.Hubs;
using System;
using System.IO;
using System.Threading;
using Xamarin.Essentials;
using Xamarin.Forms;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Commands.OpenPage;

namespace Move.EvApp.Mobile.Views
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class HubExtendedDetailsPage : ContentPage
    {
        public HubExtendedDetailsPage(HubDto hubDetails)
        {
            InitializeComponent();
            // Set before the page first appears, because Load returns at once when HubDetails has
            // no position.
            Vm.HubDetails = hubDetails;
            this.LoadNotch();
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, not only the first, so each return to this page fetches
            // the ratings and photos again.
            await Vm.Load();
        }


        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<App>(this, "OnResume");
        }

        private async void TakePhoto(Object sender, EventArgs e)
        {
            // Checks the subscription id, not just the subscription, so a subscription without an
            // id is refused as well.
            if (Services.DI.Get<MainViewModel>().Subscription?.SubscriptionId == null)
            {
                await Application.Current.MainPage.DisplayAlert(Shared.Localization.Views.Info_Message, Shared.Localization.Views.HubPhotoPage_Upload_Login_Error_Message, Shared.Localization.Views.Common_OK);
                return;
            }

            var position = await Services.DI.Get<IDeviceService>().GetCurrentLocationAsync(true);
            // When no position is returned, the handler ends without an alert.
            if (position != null)
            {
                // Compares the hub's position with the device's location; beyond the allowed
                // distance, the localisation alert is shown instead of the camera.
                if (Vm.HubDetails.Position.GetDistanceInMeter(position.Value) > ImageHelper.DistanceFromStationInMeter)
                {
                    await Application.Current.MainPage.DisplayAlert(Shared.Localization.Views.Info_Message, Shared.Localization.Views.HubPhotoPage_Upload_Localisation_Error_Message, Shared.Localization.Views.Common_OK);
                }
                else
                {
                    var status = await Helpers.PermissionHelper.AskForCameraAvailability();

                    if (!status)
                    {
                        // The four-argument DisplayAlert returns true for the accept button, here
                        // labelled Settings, which opens the app's settings screen.
                        if (await Application.Current.MainPage.DisplayAlert(Shared.Localization.Views.Camera_Needed, Shared.Localization.Views.Camera_Messages_Request, Shared.Localization.Views.Common_Settings, Shared.Localization.Views.Common_Cancel))
                        {
                            AppInfo.ShowSettingsUI();
                        }
                    }
                    else
                    {
                        var photo = await NativeMedia.MediaGallery.CapturePhotoAsync(CancellationToken.None);
                        if (photo != null)
                        {
                            await using (var stream = await photo.OpenReadAsync())
                            {
                                using(var reader = new BinaryReader(stream))
                                {
                                    // The whole photo is read into memory in one call, sized by
                                    // the stream's reported Length.
                                    var image = reader.ReadBytes((int)stream.Length);
                                    Vm.PhotoBytes = image;
                                }

                                // Copies the hub's identity, position, address and operator
                                // together with the captured bytes, so the photo page gets the
                                // photo along with the hub it belongs to.
                                HubPhoto hubToEdit = new HubPhoto
                                {
                                    Id = Vm.HubDetails.Id,
                                    PhotoBytes = Vm.PhotoBytes,
                                    Name = Vm.HubDetails.Name,
                                    ChargingStationLocationId = Vm.HubDetails.ChargingStationLocationId,
                                    Position = Vm.HubDetails.Position,
                                    Address = Vm.HubDetails.Address,
                                    OperatorName = Vm.HubDetails.OperatorName
                                };

                                // The page receives only the copied bytes, not the stream, which
                                // is disposed when this block ends.
                                new OpenChargingStationPhotoPageCommand().Execute(hubToEdit);
                            }
                        }
                    }
                }

            }
        }
    }
}
