using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Location;
using Move.EvApp.Shared.DTOs.Plugs;
using Newtonsoft.Json;
using ProtoBuf;

namespace Move.EvApp.Shared.DTOs.Hubs
{
    /// <summary>
    /// The hub fields that a map pin and a list row need, sent with short JSON names and protobuf
    /// tags.
    /// </summary>
    [ProtoContract]
    public class HubListLightDto : IHubLightDto
    {
        [JsonProperty("i")]
        [ProtoMember(1)]
        public string Id { get; set; }

        [JsonProperty("n")]
        [ProtoMember(2)]
        public string Name { get; set; }

        [JsonProperty("ad")]
        [ProtoMember(3)]
        public string Address { get; set; }

        [JsonProperty("p")]
        [ProtoMember(4)]
        public GeoLocationDto Position { get; set; }

        [JsonProperty("a")]
        [ProtoMember(5)]
        public AvailabilityType Availability { get; set; }

        [JsonProperty("ps")]
        [ProtoMember(6)]
        public double PowerSupplied { get; set; }

        [JsonProperty("pt")]
        [ProtoMember(7)]
        public PaymentType PaymentType { get; set; }

        [JsonProperty("ds")]
        [ProtoMember(8)]
        public DisplaySpeed DisplaySpeed { get; set; }

        [JsonProperty("t")]
        [ProtoMember(9)]
        public PlugType[] PlugsTypes { get; set; }

        [JsonProperty("pl")]
        [ProtoMember(10)]
        public PlugDto[] Plugs { get; set; }

        [JsonProperty("cl")]
        [ProtoMember(11)]
        public long? ChargingStationLocationId { get; set; }

        [JsonProperty("cs")]
        [ProtoMember(12)]
        public long? ChargingStationId { get; set; }

        /// <summary>
        /// The plug types as one number, a bit for each type, for filtering without the array.
        /// </summary>
        [JsonProperty("f")]
        [ProtoMember(13)]
        public long PlugsTypesAsFlags { get; set; }
    }
}
