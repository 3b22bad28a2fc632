/*
 * Opens the platform's map handler at a location's coordinates by building a URI from the latitude
 * and longitude. Only an ILocationDto parameter passes CanExecute.
 */
using System;
using System.Windows.Input;
using Move.EvApp.Mobile.Helpers;
using static Move.EvApp.Mobile.Services.DI;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.Extensions;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenNavigationMap : ICommand
    {
        public event EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter)
        {
            return parameter is ILocationDto;
        }

        public void Execute(object parameter)
        {
            // This cast is not checked here, so a parameter that is not an ILocationDto only gets
            // past CanExecute.
            ILocationDto dto = (ILocationDto)parameter;
            string url;
            switch (RuntimePlatform)
            {
                case "iOS":
                    url = "http://maps.apple.com/?q=" + dto.Latitude.ToInvariantString() + "," + dto.Longitude.ToInvariantString();
                    break;

                case "Android":
                    // The Android geo URI leaves its center at 0,0 and puts the coordinates in the
                    // query.
                    url = "geo:0,0?q=" + dto.Latitude.ToInvariantString() + "," + dto.Longitude.ToInvariantString();
                    break;
                // On any platform other than iOS or Android no URI is built and nothing opens.
                default:
                    return;
            }
            OpenUri.Open(url);
        }
    }
}
