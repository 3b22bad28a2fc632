/*
 * Xamarin.Forms page for an activation summary. It hands the evse id, subscription and its
 * Navigation to the view model it reads from BindingContext, then passes appearing and
 * disappearing events on to it.
 */
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActivationSummaryPage : ContentPage
    {
        /// <summary>
        /// A BindingContext of another type throws here; a null one gives null.
        /// </summary>
        public ActivationSummaryViewModel SummaryPageVm => (ActivationSummaryViewModel)BindingContext;

        public ActivationSummaryPage(string evseId, SubscriptionDTO subscription)
        {
            InitializeComponent();
            this.LoadNotch();
            // Runs after InitializeComponent, which builds the page before the view model is read.
            SummaryPageVm.Load(evseId, subscription, Navigation);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            SummaryPageVm.OnDisappearing();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            SummaryPageVm.OnAppearing();

        }
    }
}
