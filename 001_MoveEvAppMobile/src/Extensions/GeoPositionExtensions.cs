/*
 * Converts Geolocator and location DTO coordinates into Google Maps positions and measures
 * distances between them. The GetDistance overloads pass the four coordinates to a shared double
 * extension, which sets the unit. GetDistanceInMeter instead asks Xamarin.Essentials for the
 * distance in kilometres and scales the result to metres.
 */
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Location;
using Move.EvApp.Shared.Extensions;
using Plugin.Geolocator.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms.GoogleMaps;
using Position = Xamarin.Forms.GoogleMaps.Position;

namespace Move.EvApp.Mobile.Extensions
{
    public static class GeoPositionExtensions
    {
        public static Position ToPosition(this Plugin.Geolocator.Abstractions.Position position)
        {
            return new Position(position.Latitude, position.Longitude);
        }

        public static Position ToPosition(this ILocationDto position)
        {
            return new Position(position.Latitude, position.Longitude);
        }

        public static double GetDistance(this Position position, IHubLightDto dto)
        {
            // A hub without a position reads as zero distance instead of throwing on the null
            // position.
            if (dto.Position == null) { return 0; }
            return position.Latitude.GetDistance(position.Longitude, dto.Position.Latitude, dto.Position.Longitude);
        }

        public static double GetDistance(this Position position1, Position position2)
        {
            return position1.Latitude.GetDistance(position1.Longitude, position2.Latitude, position2.Longitude);
        }

        public static double GetDistanceInMeter(this GeoLocationDto center, Position to)
            => GetDistanceInMeter(center.Latitude, center.Longitude, to);

        private static double GetDistanceInMeter(double latitude, double longitude, Position to)
        {
            var distance = Location.CalculateDistance(latitude, longitude, to.Latitude, to.Longitude, DistanceUnits.Kilometers);
            // Converts kilometres to metres, so 1.25 km becomes 1250.
            return distance * 1000;
        }
    }
}
