/*
 * Wraps hub DTOs in models that carry their distance from the map camera and from the device
 * location. In the generic overload, a missing camera or device position leaves that distance
 * null. A hub with no position of its own gets 0 through GetDistance.
 */
using Move.EvApp.Mobile.Models;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.Extensions;
using Xamarin.Forms.GoogleMaps;

namespace Move.EvApp.Mobile.Extensions
{
    public static class ModelsExtensions
    {
        public static HubWithDistance<T> ToModel<T>(this T hubListDto, Position? cameraPosition, Position? geoLocation) where T : IHubLightDto
        {
            return new HubWithDistance<T>
            {
                Dto = hubListDto,
                CameraDistance = cameraPosition?.GetDistance(hubListDto),
                GeoDistance = geoLocation?.GetDistance(hubListDto),
            };
        }

        /// <summary>
        /// Unlike the generic overload, this one requires the camera position, so Distance is
        /// always computed and only GeoDistance can be null.
        /// </summary>
        public static HubModel ToModel(this HubDto hubDto, Position cameraPosition, Position? geoLocation)
        {
            return new HubModel
            {
                Dto = hubDto,
                Distance = cameraPosition.GetDistance(hubDto),
                GeoDistance = geoLocation?.GetDistance(hubDto)
            };
        }
    }
}
