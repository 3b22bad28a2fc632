/*
 * Checks camera or when-in-use location permission and requests it only when it is not already
 * granted. Either method returns true for a Granted status. An exception from the check or the
 * request is reported to App Center Crashes, and the method returns false.
 */
using Microsoft.AppCenter.Crashes;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Move.EvApp.Mobile.Helpers
{
    public class PermissionHelper
    {
        public static async Task<bool> AskForCameraAvailability()
        {
            try
            {
                var status = await Permissions.CheckStatusAsync<Permissions.Camera>();
                if (status == PermissionStatus.Granted)
                {
                    return true;
                }

                // Any status other than Granted after the check leads to a request, and a request
                // that ends in anything but Granted returns false.
                var result = await Permissions.RequestAsync<Permissions.Camera>();
                if (result == PermissionStatus.Granted)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            return false;
        }

        public static async Task<bool> AskForLocationAvailability()
        {
            try
            {
                var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
                if (status == PermissionStatus.Granted)
                {
                    return true;
                }

                var result = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
                if (result == PermissionStatus.Granted)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            return false;
        }
    }
}
