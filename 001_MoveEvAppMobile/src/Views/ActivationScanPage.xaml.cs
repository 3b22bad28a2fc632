/*
 * Hosts the activation scanner tab. The page starts or stops ScannerView as the view model's
 * scanner availability changes. It asks the view model to check the subscription when the tab
 * becomes visible, with IsTabVisible keeping that from repeating. Leaving the page stops the
 * scanner.
 */
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Move.EvApp.Mobile.Extensions;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActivationScanPage : TabPage
    {
        public ActivationScanPage()
        {
            InitializeComponent();
            this.LoadNotch();
            Title = Shared.Localization.Views.Mobile_Tab_Borne;
            ScanPageViewModel.PropertyChanged += (sender, args) =>
            {
                // Availability changes raised while IsBusy is true are ignored, so the scanner
                // keeps its state until a later change.
                if (!ScanPageViewModel.IsBusy && args.PropertyName == nameof(ScanPageViewModel.IsScannerViewAvailable))
                {
                    if (ScanPageViewModel.IsScannerViewAvailable)
                    {
                        ScannerView.Start(DI.Get<MainViewModel>().Subscription);
                    }
                    else
                    {
                        ScannerView.Stop();
                    }
                }
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The check runs only when this page is the current tab.
            if (DI.GetCurrentTab() is ActivationScanPage)
            {
                OnTabVisible();
            }
        }

        public override void OnTabVisible()
        {
            // Once IsTabVisible is set, later calls return early until something else clears it.
            if (IsTabVisible)
            {
                return;
            }
            IsTabVisible = true;
            ScanPageViewModel.CheckSubscriptionCommand.Execute(true);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ScannerView.Stop();
        }
    }
}
