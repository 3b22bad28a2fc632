using Move.EvApp.Shared.DTOs.Interfaces;
using ProtoBuf;

namespace Move.EvApp.Shared.DTOs.Location
{
    /// <summary>
    /// A position in degrees; it travels inside the protobuf payloads of the light searches.
    /// </summary>
    [ProtoContract]
    public class GeoLocationDto : ILocationDto
    {
        /// <summary>
        /// The geographic centre of Switzerland.
        /// </summary>
        public static readonly GeoLocationDto SwissCenter = new GeoLocationDto { Latitude = 46.8182, Longitude = 8.2275 };

        /// <summary>
        /// Where the map of each flavour of the app starts: all of Switzerland, or Geneva.
        /// </summary>
        public static readonly GeoLocationDto MoveCenter = SwissCenter;

        public static readonly GeoLocationDto SigCenter = new GeoLocationDto { Latitude = 46.2044, Longitude = 6.1432 };

        [ProtoMember(1)]
        public double Latitude { get; set; }

        [ProtoMember(2)]
        public double Longitude { get; set; }
    }
}
