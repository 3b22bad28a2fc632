using Move.EvApp.Shared.DTOs.Enums;

namespace Move.EvApp.Mobile.Models
{
    /// <summary>
    /// The filter as the settings keep it: the values switched on.
    /// </summary>
    public class SerializedHubFilter
    {
        public DisplaySpeed[] DisplaySpeeds { get; set; }
        public PaymentType[] PaymentTypes { get; set; }
        public PlugType[] PlugTypes { get; set; }
        public bool IsAvailableOnlyActive { get; set; }
    }
}
