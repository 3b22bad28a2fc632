/*
 * Adds a radius to a coordinate pair to describe a circular area.
 */
using System.ComponentModel.DataAnnotations;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Shared.DTOs.Interfaces
{
    public interface IRadarDto : ILocationDto
    {
        /// <summary>
        /// Order 2 equals Longitude's, so Order alone does not rank these two labels.
        /// </summary>
        [Display(Name = nameof(Entities.GeoLocation_Radius_Title), Order = 2, ResourceType = typeof(Entities))]
        double Radius { get; set; }
    }
}
