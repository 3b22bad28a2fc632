/*
 * Picks one density folder name from the screen density when built, then turns each asset key into
 * a PNG path under that folder.
 */
using Android.Util;

namespace Move.EvApp.Mobile.Droid
{
    public class BundleCreator : IBundle
    {
        private readonly string _dpi;

        public BundleCreator(DisplayMetrics displayMetrics)
        {
            switch (displayMetrics.DensityDpi)
            {
                case DisplayMetricsDensity.Medium:
                    _dpi = "mdpi";
                    break;

                case DisplayMetricsDensity.Low:
                    _dpi = "mdpi";
                    break;

                case DisplayMetricsDensity.High:
                    _dpi = "hdpi";
                    break;

                case DisplayMetricsDensity.Xhigh:
                    _dpi = "xhdpi";
                    break;

                case DisplayMetricsDensity.Xxhigh:
                    _dpi = "xxhdpi";
                    break;

                case DisplayMetricsDensity.Xxxhigh:
                    _dpi = "xxxhdpi";
                    break;

                // Any density without its own case falls back to xxhdpi.
                default:
                    _dpi = "xxhdpi";
                    break;
            }
        }

        public string GetAssetName(string key)
        {
            // The folder name is used twice, as the directory and as a suffix on the key. With
            // High density, key "logo" gives "drawable-hdpi/logohdpi.png".
            return $"drawable-{_dpi}/{key}{_dpi}.png";
        }
    }
}
