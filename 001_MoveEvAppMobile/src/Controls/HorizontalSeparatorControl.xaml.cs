/*
 * Code-behind for a content view that exposes a Text and a TextWidth property. Each setter stores
 * the value and raises PropertyChanged only when it differs from the current one.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HorizontalSeparatorControl : ContentView
    {
        private string _text;
        private int _textWidth;

        public HorizontalSeparatorControl()
        {
            InitializeComponent();
        }

        public string Text
        {
            get => _text;
            set
            {
                // string.Equals compares ordinally and treats two nulls as equal, so setting null
                // again raises no change.
                if (string.Equals(_text, value))
                {
                    return;
                }
                _text = value;
                // With no argument the caller's member name is used, so listeners receive "Text".
                OnPropertyChanged();
            }
        }

        public int TextWidth
        {
            get => _textWidth;
            set
            {
                if (_textWidth.Equals(value))
                {
                    return;
                }
                _textWidth = value;
                OnPropertyChanged();
            }
        }
    }
}
