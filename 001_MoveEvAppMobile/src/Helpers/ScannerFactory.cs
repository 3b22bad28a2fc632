/*
 * Builds the barcode scanning screen as a Grid that stacks the given scanner view, the library's
 * default overlay, and a bottom row with a torch toggle and a manual-entry button. Scan results go
 * straight to the caller's scan delegate. Typed input goes through a prompt dialog and reaches the
 * manual-entry delegate only when the user confirms. The scanner passed in is changed in place:
 * its scan event gains a handler, and the buttons flip its torch and scanning flags.
 */
using System.Linq;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace Move.EvApp.Mobile.Helpers
{
    public class ScannerFactory
    {
        /// <summary>
        /// Receives the text typed in the manual-entry prompt, which can be empty because the
        /// prompt starts with an empty string.
        /// </summary>
        public delegate void EntryManualDelegate(string evseId);

        public static Grid CreateScannerViewWithResultDelegate(ZXingScannerView scanner, ZXingScannerPage.ScanResultDelegate scanResultDelegate, EntryManualDelegate entryManualDelegate)
        {
            var scannerGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            // Each call adds another handler, so building twice with the same scanner delivers
            // every result to both delegates.
            scanner.OnScanResult += (result) =>
            {
                scanResultDelegate(result);
            };

            var overlay = new ZXingDefaultOverlay
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TopText = Move.EvApp.Shared.Localization.Views.Scan_QrHelp,
            };
            // Finds the overlay's top text label by its automation id; First throws if the overlay
            // has no such label.
            var overlayTopTextLabel = overlay.Children.First(v => (v as Label)?.AutomationId == "zxingDefaultOverlay_TopTextLabel");
            overlayTopTextLabel.Margin = new Thickness(15);

            var manuallyEntryStackLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            var flashOnButtonFrame = CreateIconFrame();
            var keyboardButtonFrame = CreateIconFrame();

            flashOnButtonFrame.HorizontalOptions = LayoutOptions.StartAndExpand;
            flashOnButtonFrame.Margin = new Thickness(30, 0, 0, 50);
            keyboardButtonFrame.HorizontalOptions = LayoutOptions.EndAndExpand;
            keyboardButtonFrame.Margin = new Thickness(0, 0, 30, 50);

            var flashOnButton = new ImageButton
            {
                Source = "bold_solid",
                HeightRequest = 50,
                WidthRequest = 50,
                Padding = 15,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                BackgroundColor = Color.Transparent,
            };
            var keyboardButton = new ImageButton
            {
                Source = "ic_keyboard",
                HeightRequest = 50,
                WidthRequest = 50,
                Padding = 15,
                BackgroundColor = Color.Transparent,
            };
            flashOnButton.IsOpaque = true;
            flashOnButton.Clicked += (sender, args) =>
            {
                scanner.IsTorchOn = !scanner.IsTorchOn;
            };

            keyboardButton.IsOpaque = true;
            keyboardButton.Clicked += async (sender, args) =>
            {
                // Scanning stops before the prompt so no scan result arrives while the user types;
                // it starts again once the prompt closes, whatever the answer.
                scanner.IsScanning = false;
                // Returns null on cancel; the -1 maximum length puts no limit on the typed text.
                var evseId = await Application.Current.MainPage.DisplayPromptAsync(
                    Move.EvApp.Shared.Localization.Views.Scan_EnterScanPrompt_Title,
                    Move.EvApp.Shared.Localization.Views.Scan_EnterScanPrompt_Msg, 
                    Move.EvApp.Shared.Localization.Views.Common_OK, 
                    Move.EvApp.Shared.Localization.Views.Common_Cancel,
                    Move.EvApp.Shared.Localization.Views.Scan_Placeholder_EVSEID,
                    -1,
                    Keyboard.Create(KeyboardFlags.CapitalizeCharacter),
                    string.Empty


                    );
                scanner.IsScanning = true;
                // Cancel gives null and skips the delegate, but OK with empty input still calls it
                // with an empty string.
                if (evseId != null)
                {
                    entryManualDelegate(evseId);
                }

            };
            flashOnButtonFrame.Content = flashOnButton;
            keyboardButtonFrame.Content = keyboardButton;

            manuallyEntryStackLayout.Children.Add(flashOnButtonFrame);
            manuallyEntryStackLayout.Children.Add(keyboardButtonFrame);

            // Children added later draw on top, so the overlay and the button row sit above the
            // camera view.
            scannerGrid.Children.Add(scanner);
            scannerGrid.Children.Add(overlay);
            scannerGrid.Children.Add(manuallyEntryStackLayout);

            return scannerGrid;
        }

        /// <summary>
        /// Builds the transparent, round, white-bordered 50 by 50 frame that wraps each icon button
        /// at the bottom of the screen.
        /// </summary>
        private static Frame CreateIconFrame()
        {
            return new Frame
            {
                HasShadow = false,
                HeightRequest = 50,
                WidthRequest = 50,
                CornerRadius = 30,
                IsClippedToBounds = true,
                Padding = new Thickness(5, 5, 5, 5),
                BorderColor = Color.White,
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.EndAndExpand,
            };
        }
    }
}
