/*
 * Backs a place search. Typed text goes to the Google Maps autocomplete helper and the suggestions
 * fill Places. A chosen suggestion is resolved to a location, which moves the map through
 * MapViewModel and closes the page. Each new search cancels the token of the one before it through
 * the shared _src field.
 */
namespace Move.EvApp.Mobile.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.AppCenter.Crashes;
    using Commands;
    using Models;
    using Extensions;
    using Helpers;
    using Shared.Extensions;
    using Shared.Localization;
    using Services;
    using System.Windows.Input;
    using Xamarin.Forms;

    public class SearchViewModel : BaseViewModel
    {
        private readonly MapViewModel _mapViewModel;
        private string _lastText;
        private CancellationTokenSource _src;

        public ICommand SearchPlacesCommand { get; }
        public ICommand SelectPlaceCommand { get; }
        public CloseDetailsPage CloseViewCommand { get; }
        public ObservableCollection<GeoPlace> Places { get; }

        public SearchViewModel()
        {
            Title = Views.Mobile_Tab_Map;
            _mapViewModel = DI.Get<MapViewModel>();
            this.SearchPlacesCommand = new Command<string>(this.SearchPlacesAsync, (text) => true);
            // The suggestions are cleared at once. SelectPlaceAsync is async void, so the command
            // returns before the lookup finishes and errors are handled inside it.
            this.SelectPlaceCommand = new Command<GeoPlace>((place) =>
            {
                this.Places.Clear();
                SelectPlaceAsync(place);
            });
            this.Places = new ObservableCollection<GeoPlace>();
            CloseViewCommand = new CloseDetailsPage();
        }

        /// <summary>
        /// Text shorter than two characters normally clears the results without a request, and
        /// cancels the request still pending, so its results cannot fill the cleared list.
        /// _lastText only remembers such short text, and null keeps the previous value.
        /// </summary>
        private async void SearchPlacesAsync(string text)
        {
            // A repeated single character is the exception: after "a" has cleared the list and
            // been stored, "a" again finds _lastText equal and non-empty, and falls through to a
            // real search.
            if ((text == null || text.Length < 2) && (this._lastText == null || this._lastText != text || this._lastText.Length < 1))
            {
                this._src?.Cancel();
                this._lastText = text ?? this._lastText;
                this.Places.Clear();
                return;
            }

            this._src?.Cancel();
            this._src = new CancellationTokenSource();
            
            // Cleared before the request so old suggestions vanish while waiting, and cleared
            // again after it so the list holds only this response.
            this.Places.Clear();

            // A TaskCanceledException ends the search silently with the list left cleared. Every
            // other exception is logged and alerted.
            try
            {
                var places = await GoogleMapsApi.GetAutocompletePlacesAsync(text)
                    .AsCancellable(this._src.Token);

                this.Places.Clear();
                this.Places.AddRange(places);
            }
            catch (TaskCanceledException)
            {
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);

                await Application.Current.MainPage.DisplayAlert(Errors.RestAPI_Error_Title, Errors.RestAPI_Search_Common, Views.Common_OK);
            }
        }

        private async void SelectPlaceAsync(GeoPlace place)
        {
            // A null location leaves the map and the page unchanged, and so does a failed lookup,
            // after the same alert as a failed search.
            try
            {
                var placeLocation = await GoogleMapsApi.GetLocationAsync(place.PlaceId);
                if (placeLocation != null)
                {
                    // The page closes only after the map command has been tried with the converted
                    // position.
                    this._mapViewModel.SetMapPositionCommand.TryExecute(placeLocation.ToPosition());
                    CloseViewCommand.TryExecute(null);
                }
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);

                await Application.Current.MainPage.DisplayAlert(Errors.RestAPI_Error_Title, Errors.RestAPI_Search_Common, Views.Common_OK);
            }
        }

    }
}
