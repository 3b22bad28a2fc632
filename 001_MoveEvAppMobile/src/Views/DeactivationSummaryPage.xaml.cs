/*
 * Shows a deactivation summary: the constructor binds the given view model and has it load with
 * this page's navigation, then the page passes its appearing and disappearing events on to it.
 */
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeactivationSummaryPage : ContentPage
    {
        /// <summary>
        /// Casts BindingContext on each access, so setting it to any other type makes this throw
        /// InvalidCastException.
        /// </summary>
        public DeactivationSummaryViewModel SummaryPageVm => (DeactivationSummaryViewModel)BindingContext;

        public DeactivationSummaryPage(DeactivationSummaryViewModel vm)
        {
            InitializeComponent();
            this.LoadNotch();

            BindingContext = vm;
            vm.Load(Navigation);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            SummaryPageVm.OnDisappearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            SummaryPageVm.OnAppearing();
        }
    }
}
