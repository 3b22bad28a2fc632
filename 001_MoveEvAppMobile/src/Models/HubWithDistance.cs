using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Interfaces;

namespace Move.EvApp.Mobile.Models
{
    /// <summary>
    /// A hub with its distances in kilometres from the map's centre and from the device; each is
    /// null when that position is unknown.
    /// </summary>
    public class HubWithDistance<T> where T : IHubLightDto
    {
        public T Dto { get; set; }
        public double? CameraDistance { get; set; }
        public double? GeoDistance { get; set; }

        /// <summary>
        /// A signed-out driver sees a link to the network's prices on its own hubs, and the prices
        /// themselves on the others.
        /// </summary>
        public bool DisplayPriceLink { get; set; }
        public bool DisplayPricesStack { get; set; }
    }

    /// <summary>
    /// A hub's details with its distance from the map's centre and from the device.
    /// </summary>
    public class HubModel
    {
        public HubDto Dto { get; set; }
        public double Distance { get; set; }
        public double? GeoDistance { get; set; }
    }
}
