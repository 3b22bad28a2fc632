/*
 * Wraps Google Maps camera updates in awaitable calls. The Position overload of MoveCameraAsync
 * keeps the map's current zoom, bearing and tilt. The Position overloads of AnimateCameraAsync
 * carry over at most the current zoom through NewPositionZoom. The CameraPosition overloads pass a
 * full target through unchanged. GetDefaultPosition chooses a starting centre for each app.
 */
using System;
using System.Threading.Tasks;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Shared.DTOs.Location;
using Xamarin.Forms.GoogleMaps;
using static Move.EvApp.Mobile.Extensions.GeoPositionExtensions;
using static Move.EvApp.Shared.DTOs.Location.GeoLocationDto;

namespace Move.EvApp.Mobile.Extensions
{
    public static class MapExtensions
    {
        public static Task MoveCameraAsync(this Map map, Position mapPosition)
        {
            // Copies zoom, bearing and tilt from the current camera, so the jump changes only the
            // centre.
            var cameraPosition = new CameraPosition(mapPosition, map.CameraPosition.Zoom, map.CameraPosition.Bearing, map.CameraPosition.Tilt);
            return MoveCameraAsync(map, cameraPosition);
        }

        public static async Task MoveCameraAsync(this Map map, CameraPosition cameraPosition)
        {
            var cameraUpdate = CameraUpdateFactory.NewCameraPosition(cameraPosition);
            await map.MoveCamera(cameraUpdate);
        }

        public static Task AnimateCameraAsync(this Map map, Position mapPosition)
            => AnimateCameraAsync(map, mapPosition, map.CameraPosition.Zoom);

        public static async Task AnimateCameraAsync(this Map map, CameraPosition cameraPosition)
        {
            var cameraUpdate = CameraUpdateFactory.NewCameraPosition(cameraPosition);
            await map.AnimateCamera(cameraUpdate);
        }

        public static async Task AnimateCameraAsync(this Map map, Position mapPosition, double zoom)
        {
            // NewPositionZoom takes only a target and a zoom, so no bearing or tilt is passed on
            // this path.
            var cameraUpdate = CameraUpdateFactory.NewPositionZoom(mapPosition, zoom);
            await map.AnimateCamera(cameraUpdate);
        }

        /// <summary>
        /// Any AppId other than Quamebex falls back to the Move center.
        /// </summary>
        public static Position GetDefaultPosition(this AppId appId)
            => appId == AppId.Quamebex ? SigCenter.ToPosition() : MoveCenter.ToPosition();
    }
}
