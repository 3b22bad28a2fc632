/*
 * Prepares the rating edit form for one charging hub. Load builds lookup filters from the hub's
 * charging station location id, or from its latitude and longitude when there is no id. It fetches
 * the user's own rating and convenience states from the driver service. It then merges them into
 * one SaveStationRatingsDto that holds an entry for every convenience type. HubDetails must be set
 * before Load runs, and Navigation must be set before the save command completes, because its
 * Executed handler pops the page. Load clears IsBusy both on its early return and after its
 * try/catch.
 */
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Commands.Ratings;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Localization;
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Move.EvApp.Mobile.ViewModels
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class HubEditInformationsViewModel : BaseViewModel
    {
        private HubDto hubDetails;
        public HubDto HubDetails
        {
            get => hubDetails;
            set
            {
                if (Equals(hubDetails, value))
                    return;

                hubDetails = value;
                NotifyPropertyChanged(nameof(HubDetails));
            }
        }

        private INavigation navigation;
        public INavigation Navigation
        {
            get => navigation;
            set
            {
                if (Equals(navigation, value))
                    return;

                navigation = value;
                NotifyPropertyChanged(nameof(Navigation));
            }
        }

        /// <summary>
        /// Holds every value of the convenience state enum, read once in the constructor, so that
        /// Load can give each type a default entry even when the service returns no state for it.
        /// </summary>
        private ConvenienceStateDTOConvenienceType[] ConvenienceTypes { get; }

        public SaveStationRatingsCommand SaveRatingsCommand { get; }

        private SaveStationRatingsDto saveStationRatingsInput;
        public SaveStationRatingsDto SaveStationRatingsInput
        {
            get => saveStationRatingsInput;
            set
            {
                if (Equals(saveStationRatingsInput, value))
                    return;

                saveStationRatingsInput = value;
                NotifyPropertyChanged(nameof(SaveStationRatingsInput));
            }
        }

        public HubEditInformationsViewModel()
        {
            ConvenienceTypes = (ConvenienceStateDTOConvenienceType[])Enum.GetValues(typeof(ConvenienceStateDTOConvenienceType));
            SaveRatingsCommand = new SaveStationRatingsCommand();
            // The handler reads Navigation when the event fires and does not check it for null.
            SaveRatingsCommand.Executed += async (sender, args) => await Navigation.PopAsync();
        }

        public async Task Load()
        {
            // With no position, Load returns before any service call, even when a location id
            // exists, so SaveStationRatingsInput keeps whatever it held before.
            if (HubDetails?.Position is null)
            {
                IsBusy = false;
                return;
            }

            float? positionLatitude;
            float? positionLongitude;
            List<string> evseIds;

            var hubDetailsChargingStationLocationId = HubDetails?.ChargingStationLocationId;
            // A location id takes priority: the coordinates become null, so every request and
            // input names the place by id alone. With no id, the floats cast from the position are
            // sent instead.
            if (hubDetailsChargingStationLocationId is { })
            {
                positionLatitude = null;
                positionLongitude = null;
            }
            else
            {
                positionLatitude = (float?)HubDetails?.Position.Latitude;
                positionLongitude = (float?)HubDetails?.Position.Longitude;
            }
            // The station ids are reused as EvseIds in the overall rating and in each convenience
            // rating.
            evseIds = HubDetails?.Stations.Select(s => s.Id).ToList();

            try
            {
                RatingFilteringInputDTO ratingsInput;
                ConvenienceRatingFilteringInputDTO convenienceRatingsInput;
                if (hubDetailsChargingStationLocationId is null)
                {
                    ratingsInput = new RatingFilteringInputDTO
                    {
                        Latitude = positionLatitude,
                        Longitude = positionLongitude
                    };
                    convenienceRatingsInput = new ConvenienceRatingFilteringInputDTO
                    {
                        Latitude = positionLatitude,
                        Longitude = positionLongitude,
                    };
                } else
                {
                    ratingsInput = new RatingFilteringInputDTO
                    {
                        ChargingStationLocationId = hubDetailsChargingStationLocationId
                    };
                    convenienceRatingsInput = new ConvenienceRatingFilteringInputDTO
                    {
                        ChargingStationLocationId = hubDetailsChargingStationLocationId,
                    };
                }

                // The two calls run one after the other, and DI resolves the client separately for
                // each.
                var ratingUserDto = await DI.Get<IDriverServiceClient>().GetPersonalRatingForChargingStationLocation(ratingsInput);
                var convenienceStates = await DI.Get<IDriverServiceClient>().GetPersonalRatingsConveniencesForChargingStationLocation(convenienceRatingsInput);

                // Each enum value gets an entry with Value false, keyed by the state enum, and its
                // input type is matched by name through ToConvenienceRatingInputDtoType. For
                // example, a type the user never rated stays false and has no ConvenienceRatingId.
                var convenienceRatings = ConvenienceTypes
                    .Select(s => new KeyValuePair<ConvenienceStateDTOConvenienceType, ConvenienceRatingInputDTO>(s, new ConvenienceRatingInputDTO
                    {
                        Latitude = positionLatitude,
                        Longitude = positionLongitude,
                        Type = ToConvenienceRatingInputDtoType(s),
                        Value = false,
                        EvseIds = evseIds,
                        ChargingStationLocationId = hubDetailsChargingStationLocationId,
                    }))
                    .ToDictionary(rating => rating.Key, rating => rating.Value);

                foreach (var convenienceState in convenienceStates)
                {
                    // A single state that lacks its type or its value sends the whole load into
                    // the catch, so no partial input is published.
                    if (convenienceState.ConvenienceType is null || convenienceState.Value is null)
                        throw new ArgumentNullException();

                    var convenienceType = (ConvenienceStateDTOConvenienceType)convenienceState.ConvenienceType;
                    var value = (bool)convenienceState.Value;
                    // If the service returns the same type twice, the later state overwrites the
                    // earlier one's value and id.
                    convenienceRatings[convenienceType].Value = value;
                    convenienceRatings[convenienceType].ConvenienceRatingId = convenienceState.ConvenienceRatingId;
                }

                // The overall rating's value and id come from the user's existing rating. The
                // convenience inputs follow the dictionary's enumeration order. Assigning the
                // property raises change notification for the bound view.
                SaveStationRatingsInput = new SaveStationRatingsDto
                {
                    RatingInput = new RatingInputDTO
                    {
                        Latitude = positionLatitude,
                        Longitude = positionLongitude,
                        Value = ratingUserDto.Value,
                        EvseIds = evseIds,
                        RatingId = ratingUserDto.Id,
                        ChargingStationLocationId = hubDetailsChargingStationLocationId,
                    },
                    ConvenienceRatingInputs = convenienceRatings
                        .Select(rating => rating.Value)
                        .ToList(),
                };
            }
            catch (Exception e)
            {
                // A failure is reported to crash tracking and shown as a generic alert. Execution
                // then falls through to clear IsBusy.
                Crashes.TrackError(e);
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
            }

            IsBusy = false;
        }

        private ConvenienceRatingInputDTOType ToConvenienceRatingInputDtoType(ConvenienceStateDTOConvenienceType type)
        {
            // The enums are matched by member name. If no member has that name, TryParse fails and
            // the method returns the target enum's default value.
            Enum.TryParse<ConvenienceRatingInputDTOType>(
                type.ToString(),
                out var convenienceType);
            return convenienceType;
        }

        /// <summary>
        /// Pops the page only when Navigation is set, so this handler, unlike the constructor's,
        /// tolerates a null Navigation.
        /// </summary>
        private async void OnRatingCompleted(object sender, ResultEventArgs<Unit> args)
        {
            if (Navigation is { })
            {
                await Navigation.PopAsync();
            }
        }
    }
}
