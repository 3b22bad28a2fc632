/*
 * Extends the light hub contract with operator, accessibility, charging speed and a typed station
 * list. The type parameter lets each implementer fix its own station DTO.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Shared.DTOs.Interfaces
{
    public interface IHubDto<TStationDto> : IHubLightDto where TStationDto : IStationDto
    {
        string OperatorName { get; set; }
        AccessibilityType Accessibility { get; set; }
        ChargingSpeed ChargingSpeed { get; set; }
        /// <summary>
        /// The label reuses the Station_Plugs_Title resource key, and Required rejects only a null
        /// collection; an empty one still passes.
        /// </summary>
        [Display(Name = nameof(Entities.Station_Plugs_Title), Order = 7, ResourceType = typeof(Entities)), Required(ErrorMessageResourceType = typeof(Errors), ErrorMessageResourceName = nameof(Errors.Validation_Required))]
        ICollection<TStationDto> Stations { get; set; }
    }
}
