/*
 * Search page that builds its XAML layout, applies LoadNotch, then focuses the places search bar
 * whenever shown.
 */
using Move.EvApp.Mobile.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchView : ContentPage
    {
        public SearchView()
        {
            InitializeComponent();
            this.LoadNotch();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // OnAppearing runs on every appearance, so focus also returns after navigating back
            // here.
            PlacesSearchBar.Focus();
        }
    }
}
