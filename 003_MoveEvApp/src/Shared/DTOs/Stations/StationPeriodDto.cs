/*
 * One opening period, given as begin and end strings, both hidden from generated display fields.
 */
using System.ComponentModel.DataAnnotations;

namespace Move.EvApp.Shared.DTOs.Stations
{
    public class StationPeriodDto
    {
        [Display(AutoGenerateField = false)]
        public string Begin { get; set; }

        [Display(AutoGenerateField = false)]
        public string End { get; set; }
    }
}
