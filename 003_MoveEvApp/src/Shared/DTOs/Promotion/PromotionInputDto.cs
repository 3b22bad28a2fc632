/*
 * Carries a promotion's date window and per-language contents, with no Id field.
 */
using System;
using System.Collections.Generic;

namespace Move.EvApp.Shared.DTOs.Promotion
{
    public class PromotionInputDto
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public ICollection<PromotionContentDto> Contents { get; set; }
    }
}
