/*
 * Backs the hub extended details page. Once HubDetails is set, Load fetches the average rating,
 * the convenience rating levels and the minimized photos through IRestApiServiceClient, then sizes
 * two grid areas from the counts. Rating requests identify the hub by its charging-station
 * location id when there is one, and otherwise by its coordinates. A failed REST call is reported
 * to App Center Crashes and leaves the earlier values in place. IsBusy starts true in the
 * constructor and is cleared on both of Load's return paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.Services.Interfaces;

namespace Move.EvApp.Mobile.ViewModels
{
    public class HubExtendedDetailsViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved from the DI container when the view model is constructed; Load reads its
        /// Subscription to set CanTakePhoto.
        /// </summary>
        public MainViewModel MainViewModel { get; } = DI.Get<MainViewModel>();
        
        private IReadOnlyCollection<LocationPhotoMinimizedWrapper> _photoMinimized;

        private double _heightOfTheView;
        
        /// <summary>
        /// Starts as one row of 65 units; Load recomputes it as 65 units per row of three
        /// conveniences.
        /// </summary>
        private double _heightOfTheConveniences = 65;

        private HubDto _hubDetails;

        private byte[] _photoBytes = null;

        private long _avgRating;

        private bool _canTakePhoto;

        private IReadOnlyCollection<ConvenienceRatingLevelDTO> _conveniencesRatingsLevel;
        
        #region Getter and Setter
        public IReadOnlyCollection<LocationPhotoMinimizedWrapper> PhotoMinimized
        {
            get => _photoMinimized;
            set
            {
                // Equals compares references for collections, so assigning a new list always
                // raises the change notification, even with the same content.
                if(Equals(PhotoMinimized, value)) return;
                _photoMinimized = value;
                OnPropertyChanged();
            }            
        }
        
        public double HeightOfTheView
        {
            get => _heightOfTheView;
            set
            {
                if (_heightOfTheView == value) return;
                _heightOfTheView = value;
                OnPropertyChanged();
            }
        }

        public double HeightOfTheConveniences
        {
            get => _heightOfTheConveniences;
            set
            {
                if (_heightOfTheConveniences == value) return;
                _heightOfTheConveniences = value;
                OnPropertyChanged();
            }
        }

        public HubDto HubDetails
        {
            get => _hubDetails;
            set
            {
                if(Equals(_hubDetails, value)) return;
                _hubDetails = value;
                OnPropertyChanged();
            }            
        }

        /// <summary>
        /// Set by the page after a camera capture, just before it opens the photo page with these
        /// bytes.
        /// </summary>
        public byte[] PhotoBytes
        {
            get => _photoBytes;
            set
            {
                // Byte arrays also compare by reference here, so a new array with identical
                // content still notifies.
                if(Equals(PhotoBytes, value)) return;
                _photoBytes = value;
                OnPropertyChanged();
            }            
        }

        public long AvgRating
        {
            get => _avgRating;
            set
            {
                if(Equals(_avgRating, value)) return;
                _avgRating = value;
                OnPropertyChanged();
            }            
        }

        public bool CanTakePhoto
        {
            get => _canTakePhoto;
            set
            {
                if(Equals(_canTakePhoto, value)) return;
                _canTakePhoto = value;
                OnPropertyChanged();
            }            
        }

        public IReadOnlyCollection<ConvenienceRatingLevelDTO> ConveniencesRatingsLevel
        {
            get => _conveniencesRatingsLevel;
            set
            {
                if(Equals(_conveniencesRatingsLevel, value)) return;
                _conveniencesRatingsLevel = value;
                OnPropertyChanged();
            }            
        }
        
        #endregion
        

        public HubExtendedDetailsViewModel()
        {
            // Starts busy so that the page shows its loading state until Load finishes.
            IsBusy = true;
        }
        
        public async Task Load()
        {
            // Without a position, no request is made and every value keeps its default.
            if(HubDetails?.Position == null)
            {
                IsBusy = false;
                return;
            }

            RatingFilteringInputDTO averageRatingInput;

            ConvenienceRatingFilteringInputDTO conveniencesInput;

            // When the id is present it takes precedence, and no coordinates are sent for the
            // rating or the conveniences. The photo request below sends both the id and the
            // coordinates.
            if(HubDetails?.ChargingStationLocationId == null)
            {
                // The coordinates are narrowed to float for the generated DTOs.
                averageRatingInput = new RatingFilteringInputDTO()
                {
                    Latitude = (float?)HubDetails?.Position.Latitude,
                    Longitude = (float?)HubDetails?.Position.Longitude
                };
                conveniencesInput = new ConvenienceRatingFilteringInputDTO()
                {
                    Latitude = (float?)HubDetails?.Position.Latitude,
                    Longitude = (float?)HubDetails?.Position.Longitude
                };
            }
            else
            {
                var chargingStationLocationId = HubDetails.ChargingStationLocationId;

                averageRatingInput = new RatingFilteringInputDTO
                {
                    ChargingStationLocationId = chargingStationLocationId
                };
                conveniencesInput = new ConvenienceRatingFilteringInputDTO()
                {
                    ChargingStationLocationId = chargingStationLocationId
                };

            }
        
            try
            {
                // Both calls share one try, so if the average rating fails, the convenience levels
                // are not fetched and keep their previous values.
                AvgRating = await DI.Get<IRestApiServiceClient>().GetAvgRatingForChargingStation(averageRatingInput);
                
                var conveniencesRatingLevels = await DI.Get<IRestApiServiceClient>().GetConveniencesRatingsLevelForChargingStation(conveniencesInput);
            
                if (conveniencesRatingLevels != null)
                {
                    // Keeps only levels with a positive value; a null Value counts as 0 and is
                    // dropped.
                    ConveniencesRatingsLevel = conveniencesRatingLevels.Where(l => (l.Value ?? 0) > 0).ToList();

                    // Three conveniences per row at 65 units each: 7 levels give ceil(7/3) = 3
                    // rows, so 195. An empty result gives 0. A null response leaves the height
                    // unchanged.
                    HeightOfTheConveniences = Math.Ceiling(ConveniencesRatingsLevel.Count/3.0) * 65;
                }

            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
            
            // Enabled only with a subscription; the page's TakePhoto also requires the
            // subscription to have an id.
            CanTakePhoto = MainViewModel.Subscription != null;

            // The first entry wraps null and is kept even when the photo request fails, so the
            // list always has at least one item.
            List<LocationPhotoMinimizedWrapper> photos = new List<LocationPhotoMinimizedWrapper>()
            {
                    new LocationPhotoMinimizedWrapper(null),
            };

            try
            {
                var locationPhotoMinimized = await DI.Get<IRestApiServiceClient>()
                    .GetMinimizedPhotosAsync(new LocationPhotoMinimizedRequestDTO
                    {
                        ChargingStationLocationId = HubDetails?.ChargingStationLocationId,
                        Latitude = (float?)HubDetails?.Position?.Latitude,
                        Longitude = (float?)HubDetails?.Position?.Longitude
                    });
                           
                // A null response is treated as an empty set of photos.
                var locationPhotoMinimizedDtos = locationPhotoMinimized ?? new List<LocationPhotoMinimizedDTO>();

                var minimizedPhotosResult = 
                    locationPhotoMinimizedDtos
                        .Select(m => new LocationPhotoMinimizedWrapper(m));

                // AddRange enumerates the Select here, inside the try, so a failure while wrapping
                // a photo is caught too.
                photos.AddRange(minimizedPhotosResult);
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
            
            
            PhotoMinimized = photos;

            // Three items per row at 120 units each, with the null entry counted. One fetched
            // photo makes 2 items, ceil(2/3) = 1 row, so 120 units; four photos make 5 items, 2
            // rows, so 240.
            HeightOfTheView = Math.Ceiling(PhotoMinimized.Count / 3.0) * 120;
            
            // Cleared last, after all properties are set, so the page leaves its loading state
            // with complete data.
            IsBusy = false;
        }
    }
}
