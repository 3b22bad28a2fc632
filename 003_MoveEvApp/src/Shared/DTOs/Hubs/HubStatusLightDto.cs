using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Location;
using Newtonsoft.Json;
using ProtoBuf;

namespace Move.EvApp.Shared.DTOs.Hubs
{
    /// <summary>
    /// Enough of a hub to refresh its map marker's status.
    /// </summary>
    [ProtoContract]
    public class HubStatusLightDto
    {
        [JsonProperty("i")]
        [ProtoMember(1)]
        public string Id { get; set; }

        [JsonProperty("p")]
        [ProtoMember(2)]
        public GeoLocationDto Position { get; set; }

        [JsonProperty("a")]
        [ProtoMember(3)]
        public AvailabilityType Availability { get; set; }
    }
}
