/*
 * Coordinate pair with localized display labels, where the Display Order values put latitude first
 * and longitude second.
 */
using System.ComponentModel.DataAnnotations;
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Shared.DTOs.Interfaces
{
    public interface ILocationDto
    {
        [Display(Name = nameof(Entities.GeoLocation_Latitude_Title), Order = 1, ResourceType = typeof(Entities))]
        double Latitude { get; set; }

        [Display(Name = nameof(Entities.GeoLocation_Longitude_Title), Order = 2, ResourceType = typeof(Entities))]
        double Longitude { get; set; }
    }
}
