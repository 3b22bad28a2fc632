using Move.EvApp.Mobile.Views;
using System;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    /// <summary>
    /// Opens the full-size photo page for the given location.
    /// </summary>
    public class ViewImageCommand : BaseOpenPageCommand
    {
        public override async void Execute(object locationId)
        {
            var hubPhotoDto = new Shared.DTOs.Hubs.HubPhotoDto();
            // The parameter must be a boxed Guid; null or any other type makes the cast throw.
            hubPhotoDto.LocationId = (Guid)locationId;

            await Shell.Current.Navigation.PushAsync(new HubPhotoPage(hubPhotoDto));

        }

    }
}
