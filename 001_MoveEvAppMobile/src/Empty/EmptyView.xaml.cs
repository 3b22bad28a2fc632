/*
 * Each time the page appears, any nonzero EmptyPage.ErrorCode is shown in an alert and then reset
 * to zero.
 */
using System;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Empty
{
    using Views = Move.EvApp.Shared.Localization.Views;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmptyView : ContentPage
    {
        public EmptyView()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

		// Zero means nothing to report, so no alert is shown.
		if (EmptyPage.ErrorCode == 0) return;
            await Application.Current.MainPage.DisplayAlert("EmptyPage.ErrorCode", EmptyPage.ErrorCode.ToString(), Views.Common_OK);
	    // Clearing only after the awaited alert completes keeps the same code from being shown
	    // again.
	    EmptyPage.ErrorCode = 0;
        }
    }
}
