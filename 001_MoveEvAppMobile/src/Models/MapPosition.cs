using System;
using Move.EvApp.Shared.DTOs.Interfaces;

namespace Move.EvApp.Mobile.Models
{
    /// <summary>
    /// Where the map's camera was, and the radius in kilometres that it showed.
    /// </summary>
    public class MapPosition : IRadarDto
    {
        private const double Tolerance = 1e-6;

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Radius { get; set; }
        public double Zoom { get; set; }
        public double Tilt { get; set; }
        public double Bearing { get; set; }

        /// <summary>
        /// The same view: centre, radius and zoom agree to within rounding.
        /// </summary>
        public bool IsEquivalent(MapPosition other) =>
            Math.Abs(Latitude - other.Latitude) < Tolerance
            && Math.Abs(Longitude - other.Longitude) < Tolerance
            && Math.Abs(Radius - other.Radius) < Tolerance
            && Math.Abs(Zoom - other.Zoom) < Tolerance;
    }

    /// <summary>
    /// A place that the search proposes.
    /// </summary>
    public class GeoPlace
    {
        public string Title { get; set; }
        public string PlaceId { get; set; }
    }
}
