using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Enums;
using Xamarin.Forms;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Localization;
using Move.EvApp.Mobile.Models.DTOs;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Move.EvApp.Shared.ValueTypes;
using Move.EvApp.Mobile.Commands.OpenPage;

namespace Move.EvApp.Mobile.ViewModels
{
    /// <summary>
    /// Holds the hub details, photos, convenience ratings and the computed height for the hub
    /// details page.
    /// </summary>
    public class HubExtendedDetailsViewModel : BaseViewModel
    {

        HubDto _hubDetails;
        LocationPhotoMinimizedDto _locationPhotoMinimized;
        ObservableCollection<ConvenienceRatingsAverage> _conveniencesRatingsList;
        double _avgRating;
        bool _isBusy;
        byte[] _photoBytes;
        double _HeightOfTheView;

        /// <summary>
        /// Bound as HeightRequest of the photo collection view.
        /// </summary>
        public double HeightOfTheView
        {
            get
            {
                return _HeightOfTheView;
            }
            set
            {
                _HeightOfTheView = value;
                OnPropertyChanged();
            }
        }


        public HubDto HubDetails { get => _hubDetails; set => SetProperty(ref _hubDetails, value); }
        public LocationPhotoMinimizedDto LocationPhotoMinimized { get => _locationPhotoMinimized; set => SetProperty(ref _locationPhotoMinimized, value); }
        public ObservableCollection<ConvenienceRatingsAverage> ConveniencesRatingsList { get => _conveniencesRatingsList; set => SetProperty(ref _conveniencesRatingsList, value); }
        public double AvgRating { get => _avgRating; set => SetProperty(ref _avgRating, value); }
        public bool IsBusy { get => _isBusy; set => SetProperty(ref _isBusy, value); }
        public byte[] PhotoBytes { get => _photoBytes; set => SetProperty(ref _photoBytes, value); }

        /// <summary>
        /// HubDetails must be set before this runs, since every request is keyed on it.
        /// </summary>
        public async Task Load()
        {
            IsBusy = true;

            LocationPhotoMinimized = await Services.DI.Get<IHubService>().GetLocationPhotoMinimizedAsync((HubDetails.ChargingStationLocationId, HubDetails.Id, HubDetails.PricingInfo?.CurrencyCode));

            ConveniencesRatingsList = new ObservableCollection<ConvenienceRatingsAverage>(await Services.DI.Get<IHubService>().GetRatingConveniencesLevelAsync(HubDetails.Id));
            // An empty list divides by zero, which throws DivideByZeroException if Value is an
            // integer type and gives NaN if it is floating point.
            AvgRating = ConveniencesRatingsList.Sum(x => x.Value) / ConveniencesRatingsList.Count;
            // IsBusy is reset only on success, so a failing request keeps the busy indicator
            // showing.
            IsBusy = false;

            // Runs after both loads so that the photo and rating counts are known.
            heightCalculator();
        }

        /// <summary>
        /// Estimates the height of the ratings block: 4 ratings give 32+6+60+30+72 = 200.
        /// </summary>
        double calculateComponentAValue()
        {
            var titleHeight = 32;
            var topAndBottomMargin = 3 + 3;
            var btnHeight = 60;

            var avgConvSize = ConveniencesRatingsList?.Count * 18;
            var topAndBotConvMargin = 15 + 15;
            // The fallback of 100 applies only when the ratings list is null, because the lifted
            // sum is then null.
            return titleHeight + topAndBottomMargin + btnHeight + topAndBotConvMargin + avgConvSize ?? 100;
        }

        /// <summary>
        /// Estimates the height of the photo block: 6 photos give 32+10+120+40+30+60 = 292.
        /// </summary>
        double calculateComponentGValue()
        {
            var titleHeight = 32;
            var topAndBottomMargin = 5 + 5;
            var addPhotoHeight = 40;
            var topAndBotAddPhotoMargin = 15 + 15;
            var btnHeight = 60;
            var collectionViewSize = LocationPhotoMinimized?.PhotoMinimized?.Count * 20;

            // Becomes 100 when the photo DTO or its list is null.
            return titleHeight + topAndBottomMargin + collectionViewSize + addPhotoHeight + topAndBotAddPhotoMargin + btnHeight ?? 100;
        }

        void heightCalculator()
        {
            var componentAValue = calculateComponentAValue();
            var componentGValue = calculateComponentGValue();
            // The view takes the taller of the two estimated blocks.
            HeightOfTheView = componentAValue > componentGValue ? componentAValue : componentGValue;
        }
    }

}
