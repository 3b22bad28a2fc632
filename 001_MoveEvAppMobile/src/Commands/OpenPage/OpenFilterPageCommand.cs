/*
 * Opens FilterPage modally and adds a close toolbar item. Tapping it calls the page's OnClose,
 * then pops the modal. A failed pop is reported to App Center Crashes instead of leaving the async
 * handler.
 */
using System;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Mobile.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenFilterPageCommand : OpenPageCommand<FilterPage>
    {
        public OpenFilterPageCommand()
        {
            IsModal = true;
        }

        protected override Page CreatePage(object parameter)
        {
            var page = (FilterPage) base.CreatePage(parameter);
            page.ToolbarItems.Add(new ToolbarItem(Move.EvApp.Shared.Localization.Views.Common_Close, "ic_close.png", async () =>
            {
                // OnClose runs before the pop and runs even if the pop then fails.
                page.OnClose();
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
