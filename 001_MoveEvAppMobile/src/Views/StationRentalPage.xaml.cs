/*
 * Code-behind that builds the page from its XAML, calls LoadNotch, and has the view model load its
 * data whenever the page appears.
 */
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StationRentalPage : ContentPage
    {
        public StationRentalPage()
        {
            InitializeComponent();
            this.LoadNotch();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // OnAppearing runs each time the page is shown again, so this reloads every time, not
            // only once.
            await Vm.LoadAsync();
        }
    }
}
