/*
 * Holds one hub photo record for binding and uploads its image. The setter raises a change
 * notification only when the value differs. The upload shrinks the photo bytes, then copies the
 * hub's identifiers, name, address and optional coordinates into a request. It sends that request
 * through the driver service client resolved from DI, and any failure comes back as false rather
 * than an exception.
 */
using System;
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.DTOs.Hubs;

namespace Move.EvApp.Mobile.ViewModels
{
    public class HubPhotoViewModel : BaseViewModel
    {
        private HubPhoto _hubDetails;

        public HubPhoto HubDetails
        {
            get => _hubDetails;
            set
            {
                if (Equals(_hubDetails, value)) return;
                _hubDetails = value;
                OnPropertyChanged();
            }
        }

        public async Task<bool> UploadChargingStationPhoto()
        {
            try
            {
                if(HubDetails.PhotoBytes == null)
                    return false;

                var resizeImageCounter = ImageHelper.NumberOfCompressTries;
                
                // Each pass replaces the bytes with the resized result; if the image is still over
                // the limit after all allowed tries, it is uploaded at that size.
                while (HubDetails.PhotoBytes.Length > ImageHelper.MaxLength && resizeImageCounter > 0)
                {
                    HubDetails.PhotoBytes = DI.Get<IImageService>().ResizeImage(HubDetails.PhotoBytes);

                    resizeImageCounter--;
                }
                
                var photoDTO = new LocationPhotoRequestDTO
                {
                    ChargingStationLocationId = HubDetails.ChargingStationLocationId,
                    Latitude = (float?)HubDetails.Position?.Latitude,
                    Longitude = (float?)HubDetails.Position?.Longitude,
                    Photo = HubDetails.PhotoBytes,
                    PartnerId = HubDetails.OperatorName,
                    ChargingStationName = HubDetails.Name,
                    ChargingStationAddress = HubDetails.Address

                };

                return await DI.Get<IDriverServiceClient>().ChargingStationPhotoUploadAsync(photoDTO);

            }
            catch (Exception)
            {
                // This also covers a null HubDetails, whose dereference throws inside the try.
                return false;
            }
        }
    }
}
