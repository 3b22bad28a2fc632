/*
 * Fetches the activation summary for a self-service station and pops the current page. It then
 * either opens the self-service activation page with the returned details or shows the summary's
 * error code as a localized alert. IsBusy is set for the whole call and cleared in the finally
 * block.
 */
using System;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Extensions;
using Xamarin.Forms;
using Errors = Move.EvApp.Shared.Localization.Errors;

namespace Move.EvApp.Mobile.ViewModels
{
    using Views = Move.EvApp.Shared.Localization.Views;

    /// <summary>
    /// After a self-service station is scanned: its activation details are loaded and its
    /// activation page replaces this one.
    /// </summary>
    public class SelfServiceActivationSummaryViewModel : BaseViewModel
    {
        public async void Load(string evseId, SubscriptionDTO subscription, INavigation navigation)
        {
            IsBusy = true;
            try
            {
                var summary = await DI.Get<IDriverServiceClient>().GetActivationSummary(evseId, subscription.SubscriptionId ?? 0);
                // The pop happens before the result is checked, so success and failure both
                // continue from the previous page. If the request itself throws, this line is not
                // reached and the alert shows over this page.
                await navigation.PopAsync();
                if (summary.Success == true)
                {
                    new OpenSelfServiceActivationPageCommand().TryExecute(summary.ActivationDetails);
                }
                else
                {
                    await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, summary.Code.GetCode().GetLocalizedDescription(), Views.Common_OK);
                }
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public void OnAppearing()
        {
        }

        public void OnDisappearing()
        {
        }
    }
}
