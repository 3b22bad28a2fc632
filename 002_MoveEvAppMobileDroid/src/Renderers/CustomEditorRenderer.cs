/*
 * Renders Forms editors on Android with a transparent background in place of the native field's
 * default one.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

namespace Move.EvApp.Mobile.Droid.Renderers
{
    public class CustomEditorRenderer : EditorRenderer
    {
        public CustomEditorRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);
            // Control stays null until the base call has created the native view, and until then
            // there is nothing to restyle.
            if (Control == null)
            {
                return;
            }

            Control.Background = new ColorDrawable(Color.Transparent);
        }
    }
}
