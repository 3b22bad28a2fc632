/*
 * Holds a promotion's validity window and its HTML contents per language, and chooses the HTML for
 * a culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Move.EvApp.Shared.DTOs.Promotion
{
    public class PromotionDto
    {
        public Guid Id { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public ICollection<PromotionContentDto> Contents { get; set; }

        /// <summary>
        /// Tries an exact language match first, then "fr", then the first non-blank HTML. A matched
        /// entry whose Html is null falls straight to the last step. Empty Contents gives null.
        /// </summary>
        public string GetHtml(string cultureInfoIsoCode)
        {
            return (Contents
                .FirstOrDefault(p => p.Lang.Equals(cultureInfoIsoCode, StringComparison.OrdinalIgnoreCase)) ??
                   Contents
                       .FirstOrDefault(c => c.Lang.Equals("fr", StringComparison.OrdinalIgnoreCase)))?.Html ??
                   Contents.FirstOrDefault(c => !string.IsNullOrWhiteSpace(c.Html))?.Html;
        }
    }
}
