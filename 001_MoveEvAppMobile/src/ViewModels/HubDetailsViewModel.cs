/*
 * Shows details for the hub currently selected in the shared MapViewModel. The constructor
 * prepares a help request filled in with that hub's station ids and routes the favorite command's
 * Executed event back into Load. Load works out the opening-hours flags and per-day hours and a
 * network label, then asks the driver service whether the hub is a favorite. Any failure resets
 * IsFavorite and shows a generic alert. After the favorite command runs, Load repeats and the user
 * is told whether the hub is now added or removed, based on the reloaded IsFavorite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Mobile.Models.OpeningHours;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.ViewModels
{
    [PublicAPI]
    public class HubDetailsViewModel : BaseViewModel
    {
        private string _networkWithReseller;
        public string NetworkWithReseller
        {
            get => _networkWithReseller;
            set => SetProperty(ref _networkWithReseller, value);
        }

        public MainViewModel MainViewModel { get; }
        public MapViewModel MapViewModel { get; }

        private HelpRequestDTO _helpRequest;
        public HelpRequestDTO HelpRequest
        {
            get => _helpRequest;
            set => SetProperty(ref _helpRequest, value);
        }

        private bool _isFavorite;
        public bool IsFavorite
        {
            get => _isFavorite;
            set => SetProperty(ref _isFavorite, value);
        }

        private bool _openTwentyfourSeven;
        public bool OpenTwentyfourSeven
        {
            get => _openTwentyfourSeven;
            set => SetProperty(ref _openTwentyfourSeven, value);
        }

        private bool _isHoursPresent;
        public bool IsHoursPresent
        {
            get => _isHoursPresent;
            set => SetProperty(ref _isHoursPresent, value);
        }

        private Dictionary<OpeningDay, OpeningHour> _openingHours;
        public Dictionary<OpeningDay, OpeningHour> OpeningHours
        {
            get => _openingHours;
            set => SetProperty(ref _openingHours, value);
        }

        private AddOrRemoveFavoriteCommand _addOrRemoveFavoriteCommand;
        public AddOrRemoveFavoriteCommand AddOrRemoveFavoriteCommand
        {
            get => _addOrRemoveFavoriteCommand;
            set => SetProperty(ref _addOrRemoveFavoriteCommand, value);
        }

        public HubDetailsViewModel()
        {
            MainViewModel = DI.Get<MainViewModel>();
            // The hub shown is read from SelectedHub both here and again in Load, so a selection
            // change between the two can make the help request and the details refer to different
            // hubs.
            MapViewModel = DI.Get<MapViewModel>();

            // Every help request from this page starts with the charging station details topic.
            _helpRequest = new HelpRequestDTO { Topic = HelpRequestDTOTopic.ChargingStationDetails };
            // The fields are assigned directly, so no change notification is raised during
            // construction.
            _addOrRemoveFavoriteCommand = new AddOrRemoveFavoriteCommand();

            // The pattern matches only when Stations is non-null; for example, stations with ids A
            // and B give an EvseId of "A, B".
            if (MapViewModel.SelectedHub?.Dto.Stations is { } stations)
            {
                var evseIds = stations.Select(dto => dto.Id);

                HelpRequest.EvseId = string.Join(", ", evseIds);
            }

            AddOrRemoveFavoriteCommand.Executed += OnAddOrRemoveFavoriteCommandExecuted;
        }

        public async Task Load()
        {
            try
            {
                var hub = MapViewModel.SelectedHub?.Dto;
                if (hub == null)
                {
                    // With no selected hub, no property changes, so the values from any earlier
                    // load remain.
                    return;
                }

                // The hours section is shown when the hub is flagged 24/7 or has at least one
                // opening-hours entry; a null flag counts as not 24/7.
                IsHoursPresent = hub.OpenTwentyfourSeven == true || (hub.OpeningHours != null && hub.OpeningHours.Length > 0);
                OpenTwentyfourSeven = OpeningHourHelper.IsOpenTwentyfourSeven(hub);
                // OpeningHours is rebuilt only for hubs that are not 24/7, so an earlier
                // dictionary stays in place otherwise; ToDictionary throws on a repeated
                // OpeningDay, which ends up in the catch below.
                if (!OpenTwentyfourSeven)
                {
                    OpeningHours = OpeningHourHelper.GetFormattedOpeningHours(hub).ToDictionary(p => p.OpeningDay);
                }

                NetworkWithReseller = hub.IsMove() ? Shared.Localization.Views.Move_Title : Shared.Localization.Views.Roaming;
                if (!string.IsNullOrEmpty(hub.ResellerPublicName))
                {
                    // For example, a roaming hub with reseller X gets the roaming label followed
                    // by " (X)".
                    NetworkWithReseller += $" ({hub.ResellerPublicName})";
                }

                // The hub is identified by its location id plus coordinates; the coordinates are
                // null when the hub has no position.
                IsFavorite = await DI.Get<IDriverServiceClient>().IsFavorite(new FavoriteRequestDTO
                {
                    ChargingStationLocationId = hub.ChargingStationLocationId,
                    Latitude = hub.Position?.Latitude,
                    Longitude = hub.Position?.Longitude
                });
            }
            catch (Exception exc)
            {
                // Cleared so a failed check never leaves an earlier true in place.
                IsFavorite = false;

                Crashes.TrackError(exc);
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Shared.Localization.Views.Common_OK);
            }
        }

        private async void OnAddOrRemoveFavoriteCommandExecuted(object sender, ResultEventArgs<bool> args)
        {
            // The command's own result in args is not used; the message below depends on the
            // IsFavorite value that Load fetches again, and a failed reload leaves it false.
            await Load();

            if (IsFavorite)
            {
                await Application.Current.MainPage.DisplayAlert(string.Empty, Shared.Localization.Views.HubDetails_FavoriteAdded, Shared.Localization.Views.Common_OK);
            }
            else
            {
                await Application.Current.MainPage.DisplayAlert(string.Empty, Shared.Localization.Views.HubDetails_FavoriteRemoved, Shared.Localization.Views.Common_OK);
            }
        }
    }
}
