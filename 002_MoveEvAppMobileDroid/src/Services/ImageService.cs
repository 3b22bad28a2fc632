/*
 * Shrinks encoded image bytes to a JPEG, scaled by a shared resolution percentage and turned
 * upright according to the image's EXIF orientation. ResizeImage decodes the bitmap and sizes it,
 * ComputeTransformation builds one matrix that both scales and rotates, and the result is
 * compressed at a shared quality setting. Input that cannot be decoded yields null.
 */
using System.IO;
using Android.Graphics;
using Android.Media;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Mobile.Services.Interfaces;

namespace Move.EvApp.Mobile.Droid.Services
{
    public class ImageService : IImageService
    {
        public byte[] ResizeImage(byte[] imageData)
        {
            var bitmap = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length);
            if (bitmap == null)
            {
                return default;
            }

            var targetWidth = (int) (bitmap.Width * ImageHelper.AndroidResolutionPercentage);
            var targetHeight = (int) (bitmap.Height * ImageHelper.AndroidResolutionPercentage);

            var resizedBitmap = bitmap;
            // If either target side truncates to zero, no matrix is applied and the original
            // bitmap is compressed as it is.
            if (targetWidth > 0 && targetHeight > 0)
            {
                var matrix = ComputeTransformation(imageData, bitmap.Width, bitmap.Height, targetWidth, targetHeight);
                resizedBitmap = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);
            }

            if (resizedBitmap == null)
            {
                return default;
            }

            using (var ms = new MemoryStream())
            {
                resizedBitmap.Compress(Bitmap.CompressFormat.Jpeg, ImageHelper.AndroidQualityPercentage, ms);
                return ms.ToArray();
            }
        }

        Matrix ComputeTransformation(byte[] imageData,
                                     int originalWidth,
                                     int originalHeight,
                                     int targetWidth,
                                     int targetHeight)
        {
            var matrix = new Matrix();

            // The ratio compares the longer sides, so both axes scale alike; a 4000x3000 image
            // with 1000x750 targets gives 1000/4000 = 0.25.
            var origSize = System.Math.Max(originalWidth, originalHeight);
            var trgSize = System.Math.Max(targetWidth, targetHeight);
            var ratio = (float) trgSize / origSize;

            int degrees = 0;
            using (var ms = new MemoryStream(imageData))
            {
                var exif = new ExifInterface(ms);
                // A missing orientation tag reads as Normal, and flipped or transposed
                // orientations fall to the default case, so they get no rotation.
                int rotation = exif.GetAttributeInt(ExifInterface.TagOrientation, (int)Android.Media.Orientation.Normal);
                switch (rotation)
                {
                    case (int)Android.Media.Orientation.Rotate90:
                        degrees = 90;
                        break;
                    case (int)Android.Media.Orientation.Rotate180:
                        degrees = 180;
                        break;
                    case (int)Android.Media.Orientation.Rotate270:
                        degrees = 270;
                        break;
                    default:
                        degrees = 0;
                        break;
                }
            }

            // Scaling comes before rotation, and CreateBitmap sizes its output to the transformed
            // bounds, so a 90-degree turn swaps width and height.
            matrix.PostScale(ratio, ratio);
            matrix.PostRotate(degrees);

            return matrix;
        }
    }
}
