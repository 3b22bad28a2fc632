// Stand-in for ZXing.Net.Mobile.Forms (not served here): there is no camera; the code that the
// device reads is handed in through Scan and raised as the real scanner raises a result.
// ZXing.Result comes from the served ZXing.Net package.
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public bool IsScanning { get; set; }

        public bool IsTorchOn { get; set; }

        public event ZXingScannerPage.ScanResultDelegate OnScanResult;

        /// <summary>
        /// The camera read this code: raised only while scanning, as the real view does.
        /// </summary>
        public bool Scan(string text)
        {
            if (!IsScanning) return false;
            OnScanResult?.Invoke(new Result(text, null, null, BarcodeFormat.QR_CODE));
            return true;
        }
    }

    public class ZXingScannerPage : ContentPage
    {
        public delegate void ScanResultDelegate(Result result);
    }

    /// <summary>
    /// The overlay above the camera: a top and a bottom text.
    /// </summary>
    public class ZXingDefaultOverlay : Grid
    {
        private readonly Label _top = new Label { AutomationId = "zxingDefaultOverlay_TopTextLabel" };

        public ZXingDefaultOverlay() => Children.Add(_top);

        public string TopText
        {
            get => _top.Text;
            set => _top.Text = value;
        }
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static void Init()
        {
        }
    }
}
