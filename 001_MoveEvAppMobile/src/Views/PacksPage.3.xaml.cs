using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PacksPage : ContentPage
    {
        public PacksPage()
        {
            // Builds the XAML tree; Root stays null until this runs.
            InitializeComponent();
        }
    }
}
