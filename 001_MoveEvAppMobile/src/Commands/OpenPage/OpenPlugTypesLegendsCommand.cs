/*
 * Opens AboutPlugTypesLegendsPage modally with a close toolbar item that pops the modal. A failed
 * pop is reported to App Center Crashes instead of escaping the async handler.
 */
using System;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Mobile.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenPlugTypesLegendsCommand : OpenPageCommand<AboutPlugTypesLegendsPage>
    {
        public OpenPlugTypesLegendsCommand()
        {
            IsModal = true;
        }

        protected override Page CreatePage(object parameter)
        {
            // The base creates the page with its parameterless constructor. The close item is
            // added afterwards.
            var page = base.CreatePage(parameter);
            page.ToolbarItems.Add(new ToolbarItem(Move.EvApp.Shared.Localization.Views.Common_Close, "ic_close.png", async () =>
            {
                try
                {
                    await Navigation.PopModalAsync();
                }
                catch (Exception e)
                {
                    Crashes.TrackError(e);
                }
            }));

            return page;
        }
    }
}
