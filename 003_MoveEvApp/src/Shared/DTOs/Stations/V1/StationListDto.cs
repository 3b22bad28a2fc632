using Move.EvApp.Shared.DTOs.Enums;
using System.ComponentModel.DataAnnotations;

namespace Move.EvApp.Shared.DTOs.Stations.V1
{
    /// <summary>
    /// Version 1 list DTO. Here ChargingSpeed is shown at Order 3, and VerySlow reads back as Slow.
    /// </summary>
    public class StationListDto : AbstractStationListDto
    {
        [Display(ResourceType = typeof(Localization.Enums), Name = nameof(Localization.Enums.ChargingSpeed_Title), Order = 3)]
        public new ChargingSpeed ChargingSpeed
        {
            get
            {
                // Stored VerySlow reads as Slow; other values pass through unchanged.
                if (base.ChargingSpeed != ChargingSpeed.VerySlow)
                {
                    return base.ChargingSpeed;
                }
                return ChargingSpeed.Slow;
            }
            set
            {
                base.ChargingSpeed = value;
            }
        }
    }
}
