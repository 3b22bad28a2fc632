/*
 * Renders Forms pickers on Android through the AppCompat picker renderer, swapping the native
 * background for an empty drawable.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using PickerRenderer = Xamarin.Forms.Platform.Android.AppCompat.PickerRenderer;
using Color = Android.Graphics.Color;

namespace Move.EvApp.Mobile.Droid.Renderers
{
    public class CustomPickerRenderer : PickerRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
            {
                return;
            }
               
            // A new GradientDrawable with a zero-width transparent stroke has neither fill nor
            // border, so nothing is drawn behind the text.
            GradientDrawable gd = new GradientDrawable();
            gd.SetStroke(0, Color.Transparent);
            Control.SetBackground(gd);
        }
    }
}
