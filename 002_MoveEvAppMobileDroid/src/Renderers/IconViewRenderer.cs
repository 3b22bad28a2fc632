/*
 * Shows an IconView as a native ImageView holding the element's source drawable, tinted with its
 * foreground color. The view is created on first attach, and the drawable is rebuilt on attach and
 * whenever the source or foreground changes.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Move.EvApp.Mobile.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Xamarin.Forms.Color;

namespace Move.EvApp.Mobile.Droid.Renderers
{
    public class IconViewRenderer : ViewRenderer<IconView, ImageView>
    {
        /// <summary>
        /// Set by the first Dispose call, so later calls return early and UpdateBitmap stops
        /// touching the control.
        /// </summary>
        bool _isDisposed;

        public IconViewRenderer () => AutoPackage = false;

        protected override void Dispose (bool disposing)
        {
            if (_isDisposed) {
                return;
            }

            _isDisposed = true;

            base.Dispose (disposing);
        }

        protected override void OnElementChanged (ElementChangedEventArgs<IconView> e)
        {
            base.OnElementChanged (e);
            // Only the first attach builds the ImageView, and a replacement element reuses the
            // existing one.
            if (e.OldElement == null)
                SetNativeControl (new ImageView (Context));
            UpdateBitmap (e.OldElement);
        }

        protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged (sender, e);

            if (e.PropertyName == IconView.SourceProperty.PropertyName)
                UpdateBitmap ();
            else if (e.PropertyName == IconView.ForegroundProperty.PropertyName)
                UpdateBitmap ();
        }

        /// <summary>
        /// Shows nothing while no element is attached or its source gives no drawable.
        /// </summary>
        void UpdateBitmap (IconView previous = null)
        {
            if (!_isDisposed && Element != null) {
                var drawable = ResourceManager.GetDrawable (this.Resources, Element.Source);
                if (drawable == null)
                    return;
                // Mutate gives this drawable its own state, so tinting it leaves other users of
                // the same resource unchanged.
                var tinted = drawable.Mutate ();
                // Because the foreground color is both the multiplier and the added term, black
                // pixels become exactly that color.
                tinted.SetColorFilter (new LightingColorFilter ((int)Element.Foreground.ToAndroid (), (int)Element.Foreground.ToAndroid ()));
                tinted.Alpha = Element.Foreground.ToAndroid ().A;
                Control.SetImageDrawable (tinted);
                Element.NativeSizeChanged ();
            }
        }

    }
}
