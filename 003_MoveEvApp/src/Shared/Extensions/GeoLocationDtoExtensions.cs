namespace Move.EvApp.Shared.Extensions
{
    using System;
    using DTOs.Interfaces;

    /// <summary>
    /// Extension methods for <see cref="ILocationDto"/> to deal with GeoLocation calculations.
    /// </summary>
    public static class GeoLocationDtoExtensions
    {
        public enum DistanceUnit
        {
            /// <summary>
            ///     Distance in kilometers
            /// </summary>
            Km,

            /// <summary>
            ///     Distance in nautical miles
            /// </summary>
            Nautical,

            /// <summary>
            ///     Distance in miles
            /// </summary>
            Miles
        }

        public static double GetDistance(this ILocationDto position1, ILocationDto position2, DistanceUnit unit = DistanceUnit.Km)
        {
            return GetDistance(position1.Latitude, position1.Longitude, position2.Latitude, position2.Longitude, unit);
        }

        /// <summary>
        /// Spherical law of cosines. Nearly identical points return 0 early. Rounding can push the
        /// cosine just above 1, where Acos would return NaN, so it is held at 1.
        /// </summary>
        public static double GetDistance(this double lat1, double lon1, double lat2, double lon2, DistanceUnit unit = DistanceUnit.Km)
        {
            const double DistanceEpsilon = 1e-13;

            if (Math.Abs(lat1 - lat2) < DistanceEpsilon && Math.Abs(lon1 - lon2) < DistanceEpsilon)
            {
                return 0;
            }

            var radlat1 = Math.PI * lat1 / 180;
            var radlat2 = Math.PI * lat2 / 180;
            var theta = lon1 - lon2;
            var radtheta = Math.PI * theta / 180;
            var dist = Math.Sin(radlat1) * Math.Sin(radlat2) + Math.Cos(radlat1) * Math.Cos(radlat2) * Math.Cos(radtheta);

            dist = Math.Acos(Math.Min(dist, 1));
            // Converts the central angle to degrees, then to statute miles using 60 nautical miles
            // per degree times 1.1515. For example, 1 degree gives about 69.09 miles, or about
            // 111.2 km.
            dist = dist * 180 / Math.PI;
            dist = dist * 60 * 1.1515;
            switch (unit)
            {
                case DistanceUnit.Km:
                    return dist * 1.609344;
                case DistanceUnit.Nautical:
                    return dist * 0.8684;
                case DistanceUnit.Miles:
                    return dist;
                default:
                    return dist;
            }
        }
    }
}
