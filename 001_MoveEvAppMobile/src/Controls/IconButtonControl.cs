/*
 * A tappable frame holding an image and a label, whose content, colours and command all come from
 * the control's own bindable properties. The constructor builds the visual tree once and binds
 * each part to those properties with the control itself as source. Values set on the control
 * therefore reach the parts at any time, whatever binding context surrounds the control.
 */
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Controls
{
    /// <summary>
    /// A button made of an image and a text in a frame.
    /// </summary>
    public class IconButtonControl : ContentView
    {
        /// <summary>
        /// Unset colours stay Color.Default, which leaves the platform's own colour; Image, Text,
        /// Command and CommandParam start as null.
        /// </summary>
        public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(ImageSource), typeof(IconButtonControl));
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(IconButtonControl));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(IconButtonControl), Color.Default);
        public static readonly BindableProperty FrameBackgroundColorProperty = BindableProperty.Create(nameof(FrameBackgroundColor), typeof(Color), typeof(IconButtonControl), Color.Default);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(System.Windows.Input.ICommand), typeof(IconButtonControl));
        public static readonly BindableProperty CommandParamProperty = BindableProperty.Create(nameof(CommandParam), typeof(object), typeof(IconButtonControl));

        public IconButtonControl()
        {
            // Only the image height is fixed, at 25 units; its width is left to layout.
            var image = new Image { HeightRequest = 25 };
            // Image.SourceProperty is written with its namespace because, inside this class, Image
            // in an expression names the property, not the type.
            image.SetBinding(Xamarin.Forms.Image.SourceProperty, new Binding(nameof(Image), source: this));
            var label = new Label { VerticalOptions = LayoutOptions.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            var frame = new Frame { Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { image, label } } };
            // BackgroundColorProperty is the inherited VisualElement field, applied here to the
            // frame rather than to this control.
            frame.SetBinding(BackgroundColorProperty, new Binding(nameof(FrameBackgroundColor), source: this));
            var tap = new TapGestureRecognizer();
            // The recognizer sits on the frame, so a tap anywhere on it runs Command with
            // CommandParam; with no Command, a tap does nothing.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Command), source: this));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(CommandParam), source: this));
            frame.GestureRecognizers.Add(tap);
            Content = frame;
        }

        public ImageSource Image
        {
            get => (ImageSource)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color FrameBackgroundColor
        {
            get => (Color)GetValue(FrameBackgroundColorProperty);
            set => SetValue(FrameBackgroundColorProperty, value);
        }

        public System.Windows.Input.ICommand Command
        {
            get => (System.Windows.Input.ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParam
        {
            get => GetValue(CommandParamProperty);
            set => SetValue(CommandParamProperty, value);
        }
    }
}
