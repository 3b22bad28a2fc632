/*
 * Lists the driver's subscriptions for selection, ordered by mobility provider, with the one
 * active in the app marked and expanded. Load fetches them and writes both flags onto each DTO
 * before assigning the array to Elements.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.ViewModels
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class SelectSubscriptionViewModel : ListViewModel<SubscriptionDTO>
    {
        public SelectSubscriptionViewModel()
            : base(DI.Get<MainViewModel>().Subscriptions)
        {
            // Elements stays null from construction until Load succeeds. A failed load leaves it
            // null or at its last list.
            Elements = null;

        }

        public async Task Load()
        {
            try
            {
               var currentSubscription = DI.Get<MainViewModel>().Subscription;
               var subscriptions = await DI.Get<IDriverServiceClient>().GetAllSubscriptions();
               base.Elements = subscriptions.OrderBy(e=>e.MobilityProvider).Select(e =>
               {
                   e.IsCurrentActiveInApp = currentSubscription != null && e.SubscriptionId == currentSubscription.SubscriptionId;
                   // With no current subscription, every entry is expanded and none is marked
                   // current.
                   e.IsExtendedInView = e.IsCurrentActiveInApp || currentSubscription == null;
                   return e;
               }).ToArray();

            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
                return;
            }
        }
    }
}
