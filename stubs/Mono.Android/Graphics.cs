// Stand-in for Android.Graphics, Android.Media, Android.Views and Android.Widget (Mono.Android):
// bitmaps are decoded, scaled, rotated and encoded for real through SkiaSharp; views hold their
// drawables as state, with no drawing.
using System;
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb) => Argb = argb;

        public int Argb { get; }

        public byte A => (byte)((Argb >> 24) & 0xFF);

        public static Color Transparent => new Color(0);

        public static explicit operator int(Color color) => color.Argb;
    }

    public class ColorFilter
    {
    }

    public class LightingColorFilter : ColorFilter
    {
        public LightingColorFilter(int mul, int add)
        {
            Mul = mul;
            Add = add;
        }

        public int Mul { get; }

        public int Add { get; }
    }

    /// <summary>
    /// Scale, then rotation in degrees, as Android's post-operations apply them.
    /// </summary>
    public class Matrix
    {
        internal float Scale { get; private set; } = 1;

        internal float Degrees { get; private set; }

        /// <summary>
        /// Only sx is kept, as one scale for both axes. sy is ignored, unlike Android, whose
        /// PostScale scales the two axes separately.
        /// </summary>
        public void PostScale(float sx, float sy) => Scale *= sx;

        public void PostRotate(float degrees) => Degrees = (Degrees + degrees) % 360;
    }

    public class Bitmap
    {
        internal Bitmap(SKBitmap bitmap) => Native = bitmap;

        internal SKBitmap Native { get; }

        public int Width => Native.Width;

        public int Height => Native.Height;

        public enum CompressFormat
        {
            Jpeg,
            Png
        }

        /// <summary>
        /// The part of the source that the rectangle gives, scaled and rotated by the matrix.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix matrix, bool filter)
        {
            // A width or height of zero or less is not rejected (Math.Max turns it into one
            // pixel), nor is a rectangle outside the source. Android throws
            // IllegalArgumentException in both cases.
            var scaledWidth = Math.Max(1, (int)(width * matrix.Scale));
            var scaledHeight = Math.Max(1, (int)(height * matrix.Scale));
            var quarterTurn = (int)matrix.Degrees % 180 != 0;
            var result = new SKBitmap(quarterTurn ? scaledHeight : scaledWidth, quarterTurn ? scaledWidth : scaledHeight);
            using var canvas = new SKCanvas(result);
            canvas.Translate(result.Width / 2f, result.Height / 2f);
            canvas.RotateDegrees(matrix.Degrees);
            canvas.Translate(-scaledWidth / 2f, -scaledHeight / 2f);
            using var paint = new SKPaint { FilterQuality = filter ? SKFilterQuality.High : SKFilterQuality.None };
            canvas.DrawBitmap(source.Native, SKRect.Create(x, y, width, height), SKRect.Create(0, 0, scaledWidth, scaledHeight), paint);
            return new Bitmap(result);
        }

        /// <summary>
        /// Always returns true, whereas Android returns false when the bitmap cannot be compressed.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using var image = SKImage.FromBitmap(Native);
            using var data = image.Encode(format == CompressFormat.Jpeg ? SKEncodedImageFormat.Jpeg : SKEncodedImageFormat.Png, quality);
            data.SaveTo(stream);
            return true;
        }
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// Null when the bytes hold no image that can be decoded.
        /// </summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var bitmap = SKBitmap.Decode(new ReadOnlySpan<byte>(data, offset, length));
            return bitmap == null ? null : new Bitmap(bitmap);
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable
    {
        public int Alpha { get; set; } = 255;

        public ColorFilter ColorFilter { get; private set; }

        public string Name { get; internal set; }

        public Drawable Mutate() => this;

        public void SetColorFilter(ColorFilter filter) => ColorFilter = filter;
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) => Color = color;

        public Color Color { get; }
    }

    public class GradientDrawable : Drawable
    {
        public int StrokeWidth { get; private set; }

        public Color StrokeColor { get; private set; }

        public void SetStroke(int width, Color color)
        {
            StrokeWidth = width;
            StrokeColor = color;
        }
    }
}

namespace Android.Media
{
    public enum Orientation
    {
        Normal = 1,
        Rotate180 = 3,
        Rotate90 = 6,
        Rotate270 = 8
    }

    /// <summary>
    /// Reads the orientation that a JPEG's EXIF data gives.
    /// </summary>
    public class ExifInterface
    {
        public const string TagOrientation = "Orientation";
        private readonly SKEncodedOrigin _origin;

        public ExifInterface(Stream stream)
        {
            using var codec = SKCodec.Create(stream);
            _origin = codec?.EncodedOrigin ?? SKEncodedOrigin.TopLeft;
        }

        /// <summary>
        /// Only the Orientation tag is read. A stored orientation of Normal gives defaultValue,
        /// since SkiaSharp's Default origin is TopLeft. Android returns the stored value of any tag
        /// that is present.
        /// </summary>
        public int GetAttributeInt(string tag, int defaultValue) =>
            tag == TagOrientation && _origin != SKEncodedOrigin.Default ? (int)_origin : defaultValue;
    }
}

namespace Android.Views
{
    public class View
    {
        public View(Content.Context context) => Context = context;

        public Content.Context Context { get; }

        public Graphics.Drawables.Drawable Background { get; set; }

        public void SetBackground(Graphics.Drawables.Drawable background) => Background = background;
    }
}

namespace Android.Widget
{
    public class ImageView : Android.Views.View
    {
        public ImageView(Content.Context context) : base(context)
        {
        }

        public Graphics.Drawables.Drawable Drawable { get; private set; }

        public void SetImageDrawable(Graphics.Drawables.Drawable drawable) => Drawable = drawable;
    }

    public class EditText : Android.Views.View
    {
        public EditText(Content.Context context) : base(context)
        {
        }
    }
}
