/*
 * Shows a self-service activation summary: it hands the evseId, subscription and the page's
 * Navigation to a view model taken from BindingContext, then forwards the page's appearing and
 * disappearing events to it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Generated.Portal.V2;
using Plugin.Settings;
using Move.EvApp.Mobile.Extensions;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelfServiceActivationSummaryPage : ContentPage
    {
        /// <summary>
        /// Casts BindingContext again on every access instead of caching it, so it follows context
        /// changes; a context of another type throws InvalidCastException.
        /// </summary>
        public SelfServiceActivationSummaryViewModel SummaryPageVm => (SelfServiceActivationSummaryViewModel)BindingContext;

        public SelfServiceActivationSummaryPage(string evseId, SubscriptionDTO subscription)
        {
            InitializeComponent();
            NotchExtensions.LoadNotch(this);
            // Runs after InitializeComponent, so Load sees whatever BindingContext the component
            // setup left.
            SummaryPageVm.Load(evseId, subscription, Navigation);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Base handling runs first, then the view model is told the page has gone.
            SummaryPageVm.OnDisappearing();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            SummaryPageVm.OnAppearing();
        }
    }
}
