/*
 * Holds an icon's name and its tint as bindable properties, so bindings and styles can set them;
 * the view defines no drawing of its own.
 */
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Renderers
{
    /// <summary>
    /// An icon from the app's drawables, tinted with Foreground; the platform renderer draws it.
    /// </summary>
    public class IconView : View
    {
        /// <summary>
        /// No default is given, so Source reads null until something sets it.
        /// </summary>
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(string), typeof(IconView));

        /// <summary>
        /// Unless a value is set, Foreground reads as Color.Black.
        /// </summary>
        public static readonly BindableProperty ForegroundProperty =
            BindableProperty.Create(nameof(Foreground), typeof(Color), typeof(IconView), Color.Black);

        public string Source
        {
            get => (string)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public Color Foreground
        {
            get => (Color)GetValue(ForegroundProperty);
            set => SetValue(ForegroundProperty, value);
        }
    }
}
