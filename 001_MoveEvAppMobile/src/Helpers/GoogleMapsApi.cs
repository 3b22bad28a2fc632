using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Shared.DTOs.Location;
using Newtonsoft.Json.Linq;

namespace Move.EvApp.Mobile.Helpers
{
    /// <summary>
    /// The places service of the map: places whose name matches a text, and where a place is. Its
    /// address is the setting MOVE_EVAPP_PLACES_URL, else "maps/api/" under the portal's.
    /// </summary>
    public static class GoogleMapsApi
    {
        private static readonly HttpClient Client = new HttpClient();

        private static Uri BaseUri
        {
            get
            {
                var setting = Environment.GetEnvironmentVariable("MOVE_EVAPP_PLACES_URL");
                return setting == null ? new Uri(AppSettings.UrlService.ServiceUri, "maps/api/") : new Uri(setting.TrimEnd('/') + "/");
            }
        }

        public static async Task<IEnumerable<GeoPlace>> GetAutocompletePlacesAsync(string text)
        {
            var json = JObject.Parse(await Client.GetStringAsync(new Uri(BaseUri, "place/autocomplete/json?input=" + Uri.EscapeDataString(text ?? ""))));
            return json["predictions"]?.Select(p => new GeoPlace
            {
                Title = (string)p["description"],
                PlaceId = (string)p["place_id"]
            }).ToArray() ?? Array.Empty<GeoPlace>();
        }

        /// <summary>
        /// Null when the service knows no place with that id.
        /// </summary>
        public static async Task<GeoLocationDto> GetLocationAsync(string placeId)
        {
            var json = JObject.Parse(await Client.GetStringAsync(new Uri(BaseUri, "place/details/json?place_id=" + Uri.EscapeDataString(placeId ?? ""))));
            var location = json["result"]?["geometry"]?["location"];
            return location == null ? null : new GeoLocationDto { Latitude = (double)location["lat"], Longitude = (double)location["lng"] };
        }
    }
}
