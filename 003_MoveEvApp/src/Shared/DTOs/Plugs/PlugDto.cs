/*
 * Describes one plug: its type, its availability and an optional connector id. It uses short JSON
 * names and protobuf fields 1 to 3. Display metadata titles the first two from localized enum
 * resources and hides the connector id from generated fields.
 */
using Move.EvApp.Shared.DTOs.Enums;
using Newtonsoft.Json;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;

namespace Move.EvApp.Shared.DTOs.Plugs
{
    [ProtoContract]
    public class PlugDto
    {
        [Display(ResourceType = typeof(Localization.Enums), Name = nameof(Localization.Enums.PlugType_Title), Order = 8)]
        [JsonProperty("t")]
        [ProtoMember(1)]
        public PlugType PlugType { get; set; }

        [Display(ResourceType = typeof(Localization.Enums), Name = nameof(Localization.Enums.AvailabilityType_Title), Order = 4)]
        [JsonProperty("a")]
        [ProtoMember(2)]
        public AvailabilityType Availability { get; set; }

        [Display(AutoGenerateField = false)]
        [JsonProperty("cc")]
        [ProtoMember(3)]
        public long? ChargingStationConnectorId { get; set; }
    }
}
