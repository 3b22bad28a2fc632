/*
 * Shows a list of hubs with their distances, refilled each time the page appears. OnAppearing runs
 * a load command, and the Executed handler set up in the constructor stores each non-null result
 * in Hubs, whose setter raises a property change for the page's bindings.
 */
using System;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Shared.DTOs.Hubs;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HubsPage : ContentPage
    {
        public MapViewModel ViewModel { get; }

        private readonly LoadHubsCommand _loadHubsCommand;

        private HubWithDistance<HubListLightDto>[] hubs;
        public HubWithDistance<HubListLightDto>[] Hubs
        {
            get => hubs;

            set
            {
                // object.Equals on arrays compares references, so a new array with the same
                // contents still raises a notification.
                if (object.Equals(hubs, value))
                    return;
                hubs = value;

                OnPropertyChanged(nameof(Hubs));
            }
        }


        public HubsPage()
        {
            ViewModel = DI.Get<MapViewModel>();
            InitializeComponent();
            Title = Move.EvApp.Shared.Localization.Views.Mobile_Tab_List;

            this.LoadNotch();

            _loadHubsCommand = new LoadHubsCommand();
            _loadHubsCommand.Executed += (_, e) =>
            {
                var hubs = e.Value;
                // A null result is ignored, so the list already shown stays in place.
                if (hubs == null)
                    return;

                Hubs = hubs;
            };
        }

        void Item_Selected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection at once means no row stays highlighted after a tap.
            HubsListView.SelectedItem = null;
        }

        protected override void OnAppearing()
        {
            // This runs on every appearance, so returning to the page reloads the hubs; the result
            // arrives through the Executed handler.
            _loadHubsCommand.TryExecute();
        }
    }
}
