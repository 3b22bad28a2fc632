/*
 * Android implementation of the shared device service, reporting Android as the OS and resolving
 * local application data through the .NET special folder lookup.
 */
using System;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;

namespace Move.EvApp.Mobile.Droid.Services
{
    public class DeviceService : DeviceBaseService
    {
        public override DeviceOs GetOs() => DeviceOs.Android;

        public override string GetLocalApplicationData()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        }
    }
}
