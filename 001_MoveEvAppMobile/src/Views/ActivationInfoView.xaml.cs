/*
 * Lets the user reach a charge point's web page either by scanning a code with the camera or by
 * entering one by hand. The scan button pushes a page holding a live scanner, and both the scan
 * and manual-entry callbacks stop scanning and hand the text to TreatScanResult. That method pops
 * the scanner page on the main thread, then opens the Intercharge address for a recognised EVSE id
 * or shows an error alert. OpenWebEvseidCommand builds the same address from a bound parameter
 * after a length check.
 */
using System;
using System.Windows.Input;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;
using Errors = Move.EvApp.Shared.Localization.Errors;
using Move.EvApp.Shared.Localization;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Shared.Extensions;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActivationInfoView : ScrollView
    {

        private const string InterchargeUrl = "http://m.intercharge.eu/qr?evseid=";

        /// <summary>
        /// The setter skips equal values, so OnPropertyChanged only fires when the stored nullable
        /// value actually changes; the same pattern is used for HasCameraAccess and IsSessionPage.
        /// </summary>
        public Boolean? ValidSubscription
        {
            set
            {
                if (Equals(ValidSubscription, value)) return;
                SetValue(ValidSubscriptionProperty, value);
                OnPropertyChanged();
            }
            get => (Boolean?) GetValue(ValidSubscriptionProperty);
        }

        public Boolean? HasCameraAccess
        {
            set
            {
                if (Equals(HasCameraAccess, value)) return;
                SetValue(HasCameraAccessProperty, value);
                OnPropertyChanged();
            }
            get => (Boolean?) GetValue(HasCameraAccessProperty);
        }

        public Boolean? IsSessionPage
        {
            set
            {
                if (Equals(IsSessionPage, value)) return;
                SetValue(IsSessionPageProperty, value);
                OnPropertyChanged();
            }
            get => (Boolean?) GetValue(IsSessionPageProperty);
        }

        public HelpRequestDTOTopic TopicSelected { get; }

        /// <summary>
        /// CanExecute rejects null or whitespace before calling TryGetInterchargeCode, so Execute
        /// only runs for text of at least six characters; for example "de*abc*e1" opens
        /// InterchargeUrl followed by "DE*ABC*E1".
        /// </summary>
        public BaseCommand OpenWebEvseidCommand { get; } =
            new BaseCommand(parameter =>
                {
                    if (TryGetInterchargeCode(parameter.ToString(), out var code))
                    {
                        OpenUri.Open($"{InterchargeUrl}{code}");
                    }
                },
                parameter => !string.IsNullOrWhiteSpace(parameter?.ToString()) &&
                             TryGetInterchargeCode(parameter.ToString(), out _));

        public ICommand OpenWebUrlCommand { get; } = new OpenUri();
        public ICommand SelectSubscriptionCommand { get; } = new SelectSubscriptionCommand();
        public AuthenticateCommand AuthenticateCommand { get; } = new AuthenticateCommand();

        /// <summary>
        /// Resolved once when the view is constructed, through the DI container.
        /// </summary>
        public MainViewModel MainViewModel { get; } = DI.Get<MainViewModel>();

        public ActivationInfoView()
        {
            InitializeComponent();
        }

        private async void ScanButton_Clicked(object sender, EventArgs e)
        {
            var page = new ContentPage();
            var scanner = new ZXingScannerView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                IsScanning = true,
            };

            // Both callbacks set IsScanning to false first, so no further results arrive while the
            // page is being popped.
            page.Content = ScannerFactory.CreateScannerViewWithResultDelegate(scanner, scanResult =>
            {
                scanner.IsScanning = false;
                TreatScanResult(scanResult.Text);
            }, manualResult =>
            {
                scanner.IsScanning = false;
                // A null or empty manual entry becomes string.Empty, so TreatScanResult always
                // receives a non-null string and falls through to the error alert.
                if (String.IsNullOrEmpty(manualResult))
                {
                    manualResult = string.Empty;
                }

                TreatScanResult(manualResult);
            });


            await Navigation.PushAsync(page);
        }

        private void TreatScanResult(string scanResult)
        {
            // The work is marshalled to the main thread because scanner callbacks may run
            // elsewhere. The scanner page is popped before the URL opens or the alert appears, so
            // the user returns to this view.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PopAsync();

                if (scanResult.TryGetEvseId(out var evseId))
                {
                    OpenWebUrlCommand.Execute($"{InterchargeUrl}{evseId}");
                    return;
                }

                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title,
                    Enums.Status_Code_603, Move.EvApp.Shared.Localization.Views.Common_OK);
            });
        }

        /// <summary>
        /// Any text of six or more characters is accepted and only uppercased; "abc12" (five
        /// characters) yields null and false.
        /// </summary>
        private static bool TryGetInterchargeCode(string code, out string result)
        {
            if (code.Length < 6)
            {
                result = null;
                return false;
            }

            result = code.ToUpper();
            return true;
        }

        private async void AuthorizeCamera_Clicked(object sender, EventArgs e)
        {
            // Opens the app's system settings page, where the user can grant camera permission.
            AppInfo.ShowSettingsUI();
        }
    }
}
