/*
 * Stores the given nameUID on Vm when the page is built, then awaits Vm.Load each time the page
 * appears, so NameUID is already set before any Load call.
 */
using System;
using Move.EvApp.Mobile.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FullScreenImagePage : ContentPage
    {
        public FullScreenImagePage(string nameUID)
        {
            InitializeComponent();
            Vm.NameUID = nameUID;
            this.LoadNotch();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // This runs on every appearance, not just the first, so navigating back to the page
            // calls Load again.
            await Vm.Load();
        }
    }
}
