/*
 * Code-behind for a compiled XAML page that builds its layout, then calls the LoadNotch extension.
 */
using Move.EvApp.Mobile.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutTransactionsLegendsPage : ContentPage
    {
        public AboutTransactionsLegendsPage()
        {
            InitializeComponent();

            // Runs after InitializeComponent, once the XAML-defined content exists.
            this.LoadNotch();
        }
    }
}
