/*
 * Builds this content page from its compiled XAML, then calls the LoadNotch extension on it.
 */
using Move.EvApp.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Move.EvApp.Mobile.Extensions;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutMapLegendsPage : ContentPage
    {
        public AboutMapLegendsPage()
        {
            InitializeComponent();
            // Called after InitializeComponent, so the page's XAML-defined elements already exist
            // when it runs.
            this.LoadNotch();
        }
    }
}
