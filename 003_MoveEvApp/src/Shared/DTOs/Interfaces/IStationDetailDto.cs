/*
 * Extends the station contract with payment type and a parking flag for detail views.
 */
using System.ComponentModel.DataAnnotations;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Shared.DTOs.Interfaces
{
    public interface IStationDetailDto : IStationDto
    {
        /// <summary>
        /// Order 9 here and 5 on HasParking place parking before payment wherever fields are sorted
        /// by Order.
        /// </summary>
        [Display(Name = nameof(Move.EvApp.Shared.Localization.Enums.PaymentType_Title), Order = 9, ResourceType = typeof(Move.EvApp.Shared.Localization.Enums))]
        PaymentType PaymentType { get; set; }

        [Display(Name = nameof(Entities.Station_HasParking_Title), Order = 5, ResourceType = typeof(Entities))]
        bool HasParking { get; set; }
    }
}
