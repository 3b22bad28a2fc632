// Stand-in for FFImageLoading.Forms (not served here): CachedImage shows its source as a plain
// Xamarin.Forms Image would, and the platform Init calls do nothing.
namespace FFImageLoading.Forms
{
    public class CachedImage : Xamarin.Forms.Image
    {
    }
}

namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer)
        {
        }

        public static void InitImageViewHandler()
        {
        }
    }
}
