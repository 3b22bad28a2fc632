using Move.EvApp.Shared.DTOs.Interfaces;

namespace Move.EvApp.Shared.DTOs.Location
{
    /// <summary>
    /// A search circle: its centre and its radius in kilometres.
    /// </summary>
    public class RadarDto : IRadarDto
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Radius { get; set; }
    }
}
