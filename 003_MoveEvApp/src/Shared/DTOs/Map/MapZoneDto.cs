/*
 * Holds the content of one map zone: the hubs and the clusters, as read-only collections with
 * one-letter JSON names and protobuf fields 1 and 2.
 */
using Move.EvApp.Shared.DTOs.Hubs;
using Newtonsoft.Json;
using ProtoBuf;
using System.Collections.Generic;

namespace Move.EvApp.Shared.DTOs.Map
{
    [ProtoContract]
    public class MapZoneDto
    {
        [JsonProperty("h")]
        [ProtoMember(1)]
        public IReadOnlyCollection<HubListLightDto> Hubs { get; set; }

        [JsonProperty("c")]
        [ProtoMember(2)]
        public IReadOnlyCollection<ClusterDto> Clusters { get; set; }
    }
}
