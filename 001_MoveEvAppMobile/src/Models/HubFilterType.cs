/*
 * Four hub filter kinds with implicit values, PlugType 0 through AvailableOnly 3.
 */
namespace Move.EvApp.Mobile.Models
{
    public enum HubFilterType
    {
        PlugType,
        DisplaySpeed,
        PaymentType,
        AvailableOnly
    }
}
