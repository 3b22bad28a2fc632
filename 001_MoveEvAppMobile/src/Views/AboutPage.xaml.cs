/*
 * Code-behind for a content page whose constructor builds the compiled XAML, then calls the
 * LoadNotch extension.
 */
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Move.EvApp.Mobile.Extensions;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            InitializeComponent();
            // Called after InitializeComponent, so the page's XAML content already exists when
            // LoadNotch runs.
            this.LoadNotch();
        }
    }
}
