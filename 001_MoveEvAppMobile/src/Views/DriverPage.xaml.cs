/*
 * Sets the profile tab title and notch, then loads the view model when the tab becomes visible,
 * skipping the load while IsTabVisible is already set.
 */
namespace Move.EvApp.Mobile.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Move.EvApp.Mobile.Extensions;
    using Move.EvApp.Shared.Localization;
    using Move.EvApp.Mobile.Services;

    /// <summary>
    /// Driver Page (Tab or part of the tab page inthe app navigation).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DriverPage : TabPage
    {
        /// <inheritdoc />
        public DriverPage()
        {
            this.InitializeComponent();

            this.Title = Views.Mobile_Tab_Profile;
            this.LoadNotch();
        }

        /// <inheritdoc />
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Only start loading when this page is the current tab.
            if (DI.GetCurrentTab() is DriverPage)
            {
                this.OnTabVisible();
            }
        }

        /// <inheritdoc />
        public override async void OnTabVisible()
        {
            if (this.IsTabVisible)
            {
                return;
            }

            // The flag is set before the await, so a second call during LoadAsync returns early
            // instead of starting another load.
            this.IsTabVisible = true;
            await this.Vm.LoadAsync();
        }
    }
}
