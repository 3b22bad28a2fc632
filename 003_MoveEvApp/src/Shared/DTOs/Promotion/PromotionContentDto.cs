/*
 * Pairs a language code with the HTML content for that language.
 */
namespace Move.EvApp.Shared.DTOs.Promotion
{
    public class PromotionContentDto
    {
        public string Lang { get; set; }

        public string Html { get; set; }
    }
}
