using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StationSelfServicePage : ContentPage
    {
        /// <summary>
        /// Binding context and view model come from the XAML, so this constructor only builds the
        /// UI.
        /// </summary>
        public StationSelfServicePage()
        {
            InitializeComponent();
        }
    }
}
