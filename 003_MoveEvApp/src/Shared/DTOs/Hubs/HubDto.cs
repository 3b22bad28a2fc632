using Move.EvApp.Shared.DTOs.Stations;

namespace Move.EvApp.Shared.DTOs.Hubs
{
    /// <summary>
    /// A hub with the details of its stations and its opening hours.
    /// </summary>
    public class HubDto : AbstractHubDto<StationDto>
    {
        public StationOpeningHourDto[] OpeningHours { get; set; }

        /// <summary>
        /// Null means the 24/7 status is unknown, which is distinct from false.
        /// </summary>
        public bool? OpenTwentyfourSeven { get; set; }

        public string ResellerPublicName { get; set; }
    }
}
