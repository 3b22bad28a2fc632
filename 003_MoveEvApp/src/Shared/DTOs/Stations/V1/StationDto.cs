using Move.EvApp.Shared.DTOs.Enums;

namespace Move.EvApp.Shared.DTOs.Stations.V1
{
    /// <summary>
    /// Version 1 contract. ChargingSpeed never reads back as VerySlow; it reads as Slow instead.
    /// </summary>
    public class StationDto : Stations.StationDto
    {
        public new ChargingSpeed ChargingSpeed
        {
            get
            {
                // Only reading is remapped. The setter still stores VerySlow as given.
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
