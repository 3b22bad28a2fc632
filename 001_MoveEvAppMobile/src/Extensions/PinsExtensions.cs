/*
 * Turns hub and cluster DTOs into Google Maps pins and reads them back. Each pin stores its source
 * DTO in Tag, and GetHubOrDefault, GetClusterOrDefault and GetIdentifier cast Tag back. Update
 * copies a newly built pin's icon, label, address and tag onto an existing pin and leaves its
 * position, type and ZIndex unchanged. Cluster icons are picked by a size bucket.
 */
using System;
using System.Linq;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Map;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using static Move.EvApp.Shared.Extensions.HubExtensions;
using Position = Xamarin.Forms.GoogleMaps.Position;

namespace Move.EvApp.Mobile.Extensions
{
    public static class ClusterExtensions
    {
        public static string GetClusterIconName(this ClusterDto cluster)
        {
            // Takes the first threshold the count reaches, scanning from the largest: a count of 7
            // gives 5 and 120 gives 50. Below 3 nothing matches, FirstOrDefault yields 0, and the
            // name ends in _0.
            var lowerValue = new[] { 50, 20, 10, 5, 4, 3 }.FirstOrDefault(l => cluster.Count >= l);
            return $"Pin_Cluster_{lowerValue}";
        }
    }

    public static class PinExtensions
    {
        public static Pin ToPin(this IHubLightDto hubList)
        {
            return new Pin
            {
                Type = PinType.Place,
                Position = new Position(hubList.Position.Latitude, hubList.Position.Longitude),
                Icon = BitmapDescriptorFactory.FromBundle(BundleCreator.Current.GetAssetName(hubList.GetIconName())),
                Label = hubList.Name,
                Address = hubList.Address,
                Tag = hubList
            };
        }

        public static Pin ToPin(this ClusterDto c)
        {
            // Get Lower count from list
            var clusterIconName = c.GetClusterIconName();

            return new Pin() 
            {
                Type = PinType.Place,
                Position = new Position(c.Position.Latitude, c.Position.Longitude),
                Tag = c,
                Label = $"{c.Position.Latitude}{c.Position.Longitude}{c.Count}{clusterIconName}",
                Icon = BitmapDescriptorFactory.FromBundle(BundleCreator.Current.GetAssetName(clusterIconName)),
                ZIndex = 1
            };
        }

        public static void Update(this Pin pin, Pin newPin)
        {
            pin.Icon = newPin.Icon;
            pin.Label = newPin.Label;
            pin.Address = newPin.Address;
            pin.Tag = newPin.Tag;
        }

        public static IHubLightDto GetHubOrDefault(this Pin pin) => pin.Tag as IHubLightDto;

        public static ClusterDto GetClusterOrDefault(this Pin pin) => pin.Tag as ClusterDto;

        public static string GetIdentifier(this ClusterDto cluster)
        {
            return $"{cluster.Position.Latitude}{cluster.Position.Longitude}{cluster.Count}";
        }

        public static string GetIdentifier(this Pin pin)
        {
            // Clusters are matched before hubs. A Tag of any other type, or a null Tag, gives a
            // null identifier. A cluster's identifier is its label without the icon name.
            if (pin.Tag is ClusterDto dto) { return dto.GetIdentifier(); }
            if (pin.Tag is IHubLightDto hubDto) { return hubDto.GetIdentifier(); }
            return null;
        }
    }
}
