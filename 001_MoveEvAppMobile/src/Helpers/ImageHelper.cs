/*
 * Declares only constants and no behaviour. Android quality is the integer 90, while iOS quality
 * is the fraction 0.90, so callers must use the matching scale.
 */
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Helpers
{
    public class ImageHelper
    {
        public const double AndroidResolutionPercentage = 0.90;
        public const int AndroidQualityPercentage = 90;
        public const double IosResolutionPercentage = 0.90;
        public const float IosQualityPercentage = 0.90f;
        public const int MaxLength = 1000000;
        public const int NumberOfCompressTries = 6;
        public const int DistanceFromStationInMeter = 100;
    }
}
