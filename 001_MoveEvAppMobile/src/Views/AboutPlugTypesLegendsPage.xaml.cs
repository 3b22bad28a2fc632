/*
 * Code-behind for a compiled XAML page whose constructor builds the markup, then calls the
 * LoadNotch extension.
 */
using Xamarin.Forms.Xaml;
using Move.EvApp.Mobile.Extensions;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPlugTypesLegendsPage : Xamarin.Forms.ContentPage
    {
        public AboutPlugTypesLegendsPage()
        {
            InitializeComponent();

            // Called after InitializeComponent, so the page's XAML content already exists when
            // LoadNotch runs.
            this.LoadNotch();
        }
    }
}
