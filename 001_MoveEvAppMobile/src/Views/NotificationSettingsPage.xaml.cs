/*
 * Code-behind for a notification settings page that hands page appearance, switch toggles and the
 * save action to methods on Vm.
 */
using Move.EvApp.Mobile.ViewModels;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationSettingsPage : ContentPage
    {
        public NotificationSettingsPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Because OnAppearing is async void, an exception from LoadAsync reaches no caller.
            await this.Vm.LoadAsync();
        }

        /// <summary>
        /// A toggle only re-evaluates modifications; nothing is saved until SaveSettings runs.
        /// </summary>
        private void OnToggled(object sender, ToggledEventArgs e) => this.Vm.EvaluateModifications();

        private void SaveSettings(object sender, System.EventArgs e) => this.Vm.SaveWithoutReloading();
    }
}
