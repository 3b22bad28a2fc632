using Move.EvApp.Mobile.Views;
using System;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    /// <summary>
    /// Opens the hub edit page for the bound hub details.
    /// </summary>
    public class OpenHubEditInformationsPageCommand : BaseOpenPageCommand
    {
        public override async void Execute(object parameter)
        {
            // The parameter must be a StationDto, or the cast throws; being async void, that
            // exception is not returned to the caller.
            var hubDetails = (Shared.DTOs.Stations.StationDto)parameter;
            await Shell.Current.Navigation.PushAsync(new HubEditInformationsPage(hubDetails));
        }

    }
}
