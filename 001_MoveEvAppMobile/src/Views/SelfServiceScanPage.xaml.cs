/*
 * Runs a self-service scanner page whose scanner view is started and stopped by the view model's
 * IsScannerViewAvailable flag. Starting hands the scanner the main view model's subscription,
 * appearing re-runs the subscription check, and disappearing stops the scanner.
 */
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Commands.OpenPage;
using System.Windows.Input;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    public class SelfServiceScannerView : BaseScannerView
    {
        /// <summary>
        /// Wraps the given subscription in a command that opens the self-service activation
        /// summary.
        /// </summary>
        protected override ICommand GetCommand(SubscriptionDTO subscription)
        {
            return new OpenSelfServiceActivationSummaryCommand
            {
                Subscription = subscription
            };
        }
    }

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelfServiceScanPage : ContentPage
    {
        public SelfServiceScanPage()
        {
            InitializeComponent();
            this.LoadNotch();
            Title = Move.EvApp.Shared.Localization.Views.Mobile_Tab_Borne;

            // Only IsScannerViewAvailable changes raised while the view model is not busy start or
            // stop the scanner; a change arriving while busy is ignored by this handler.
            ScanPageViewModel.PropertyChanged += (sender, args) =>
            {
                if (!ScanPageViewModel.IsBusy && args.PropertyName == nameof(ScanPageViewModel.IsScannerViewAvailable))
                {
                    if (ScanPageViewModel.IsScannerViewAvailable)
                    {
                        SelfServiceScannerView.Start(DI.Get<MainViewModel>().Subscription);
                    }
                    else
                    {
                        SelfServiceScannerView.Stop();
                    }
                }
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs the subscription check with true each time the page shows.
            ScanPageViewModel.CheckSubscriptionCommand.Execute(true);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Stops the scanner so it does not keep running while the page is hidden.
            SelfServiceScannerView.Stop();
        }
    }
}
