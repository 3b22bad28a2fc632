/*
 * Hosts a ZXing camera scanner that turns a scanned or typed code into an EVSE id and hands it to
 * a command supplied by the subclass for the given subscription. Start first calls Stop, then
 * builds a fresh scanner and passes it, with one handler for scans and one for string input, to
 * ScannerFactory; the view it returns becomes the content. Both handlers switch to the main
 * thread, return early if Stop has nulled Scanner, and pause scanning. On a refused id or an
 * unparsable code, they call Start again.
 */
using System;
using System.Windows.Input;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Localization;
using static Move.EvApp.Shared.Localization.Enums;
using static Move.EvApp.Shared.Localization.Views;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace Move.EvApp.Mobile.Views
{
    public abstract class BaseScannerView : ContentView
    {
        private ZXingScannerView scanner;

        /// <summary>
        /// Called again for each accepted result rather than stored; if its TryExecute returns
        /// false, the view starts scanning again.
        /// </summary>
        protected abstract ICommand GetCommand(SubscriptionDTO subscriptionDto);

        public ZXingScannerView Scanner
        {
            get => scanner;

            set
            {
                // Skips the change notification when the same instance is assigned again,
                // including null over null.
                if (Equals(scanner, value))
                    return;

                scanner = value;

                OnPropertyChanged(nameof(Scanner));
            }
        }

        public BaseScannerView()
        {
            // Fills the parent so the scanner view, set later as Content, takes all the available
            // space.
            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.FillAndExpand;
        }

        public void Start(SubscriptionDTO subscription)
        {
            // Pauses and drops any earlier scanner, so repeated Start calls, including the
            // restarts from the handlers below, do not leave an old scanner scanning.
            Stop();

            Scanner = new ZXingScannerView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                IsScanning = true
            };

            var scannerView = ScannerFactory.CreateScannerViewWithResultDelegate(Scanner,
                r => Device.BeginInvokeOnMainThread(async () =>
                {
                    // A view stopped since the detection (its page has gone) drops the result.
                    if (Scanner == null)
                        return;

                    // Pauses decoding so later frames do not fire this handler again while the id
                    // is handled or the alert is shown.
                    Scanner.IsScanning = false;

                    if (r.Text.TryGetEvseId(out var evseId))
                    {
                        if (!GetCommand(subscription).TryExecute(evseId))
                            Start(subscription);
                    }
                    else
                    {
                        await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Status_Code_603, Common_OK);
                        Start(subscription);
                    }
                }), (result) =>
                {
                    // Input is accepted only if it is non-empty and the EVSE pattern matches
                    // exactly once; text holding two ids gives a count of 2 and leads to the
                    // invalid-input alert.
                    if ((!string.IsNullOrEmpty(result))
                        &&
                        (System.Text.RegularExpressions.Regex.Matches(result, Shared.Constants.EVSE_ID_PATTERN).Count == 1))
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            if (Scanner == null)
                                return;

                            Scanner.IsScanning = false;

                            if (result != null)
                            {
                                if (result.TryGetEvseId(out var evseId))
                                {
                                    if (!GetCommand(subscription).TryExecute(evseId))
                                        Start(subscription);
                                }
                                else
                                {
                                    await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Status_Code_603, Common_OK);
                                    Start(subscription);
                                }
                            }
                            else
                            {
                                Start(subscription);
                            }

                        });
                    }
                    else
                    {
                       // This alert is not awaited and the scanner is left running (it restarts once
                       // the prompt closes), so the user can retry.
                       Application.Current.MainPage.DisplayAlert(ErrorAlert_ManualResult_Invalid_Title, ErrorAlert_ManualResult_Invalid_Message, Common_OK, Common_Cancel);
                    }
                });

            Content = scannerView;
        }

        public void Stop()
        {
            if (Scanner == null)
                return;

            // Nulling Scanner also serves as the flag that pending main-thread handlers check
            // before acting on a result.
            Scanner.IsScanning = false;
            Scanner = null;
            Content = null;
        }
    }
}
