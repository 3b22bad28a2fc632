/*
 * Describes one map cluster as a position and a count, using short JSON names and protobuf fields
 * 1 and 2. The attached hub array is left out of both JSON and protobuf output.
 */
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Location;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Localization;
using Newtonsoft.Json;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;

namespace Move.EvApp.Shared.DTOs.Map
{
    [ProtoContract]
    public class ClusterDto
    {
        [Display(ResourceType = typeof(Entities), Name = nameof(Entities.GeoLocation_Title), Order = 0)]
        [JsonProperty("p")]
        [ProtoMember(1)]
        public GeoLocationDto Position { get; set; }

        [Display(AutoGenerateField = false)]
        [JsonProperty("c")]
        [ProtoMember(2)]
        public int Count { get; set; }

        /// <summary>
        /// Neither serializer writes this, so a deserialized cluster has Hubs null until code sets
        /// it.
        /// </summary>
        [JsonIgnore]
        [ProtoIgnore]
        public HubListLightDto[] Hubs { get; set; }
    }
}
