/*
 * Shows a start popup: the view model's current promotion HTML, in the UI language, is wrapped in
 * a page whose background is App.Secondary and loaded into the ContentView web view. The page
 * binds to itself, exposing that HTML, a close command built from the view model, an external-link
 * command and a notifying DoNotRepeat flag.
 */
namespace Move.EvApp.Mobile.Views {
    using System.Globalization;
    using System.Windows.Input;
    using Move.EvApp.Mobile.Commands;
    using Move.EvApp.Mobile.ViewModels;
    using Move.EvApp.Shared;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StartPopupPage : ContentPage {
        private bool _doNotRepeat = false;

        public StartPopupPage(StartPopupViewModel viewModel) {
            // Null when there is no current promotion, which leaves the wrapper body empty.
            Html = viewModel.CurrentPromotion?.GetHtml(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);

            CloseStartPopupPage = new CloseStartPopupPage(viewModel);
            
            OpenWebViewUriExternal = new OpenWebViewUriExternal();
            InitializeComponent();
            // The get-only properties raise no change notification, so they are assigned before
            // the binding context is set.
            BindingContext = this;

            // Each 0–1 channel is scaled and truncated to a byte, e.g. 0.5 gives 127, then joined
            // as "r,g,b,a" for rgba().
            var secondaryColor = string.Join(",", new[] { (byte)(App.Secondary.R * 255), (byte)(App.Secondary.G * 255), (byte)(App.Secondary.B * 255), (byte)(App.Secondary.A * 255) });

            ContentView.Source = new HtmlWebViewSource {
                Html = $"<html><head><meta charset=\"utf-8\"></head><body style=\"background-color:rgba({secondaryColor});\">{Html}</body></html>"
            };
        }

        public bool DoNotRepeat {
            get {
                return _doNotRepeat;
            }
            set {
                // Unchanged values raise no notification.
                if (_doNotRepeat == value) {
                    return;
                }
                _doNotRepeat = value;
                OnPropertyChanged();
            }
        }

        public string Html { get; }
        public ICommand CloseStartPopupPage { get; }
        public ICommand OpenWebViewUriExternal { get; }
    }
}
