/*
 * Radius tests that measure distance in kilometres with GeoLocationDtoExtensions and accept points
 * on the boundary.
 */
namespace Move.EvApp.Shared.Extensions
{
    using DTOs.Interfaces;
    using DTOs.Location;

    public static class HubFilteringExtensions
    {
        public static bool Match(this ILocationDto dto, double latitude, double longitude, double radius)
        {
            // The distance uses the default Km unit, so radius must be in kilometres, and a
            // distance equal to the radius matches.
            return GeoLocationDtoExtensions.GetDistance(dto.Latitude, dto.Longitude, latitude, longitude) <= radius;
        }

        public static bool Contains(this RadarDto radar, ILocationDto location)
        {
            // Delegates to the overload below and discards the computed distance.
            return radar.Contains(location, out _);
        }

        public static bool Contains(this RadarDto radar, ILocationDto location, out double distance)
        {
            distance = GeoLocationDtoExtensions.GetDistance(
                location.Latitude,
                location.Longitude,
                radar.Latitude,
                radar.Longitude);
            return distance <= radar.Radius;
        }
    }
}
