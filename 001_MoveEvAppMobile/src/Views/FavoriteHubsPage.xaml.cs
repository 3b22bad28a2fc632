/*
 * Shows the user's favorite hubs, each with a distance, in a list that refreshes through bindings.
 * The constructor marks the page as refreshing and subscribes to the load command's Executed
 * event. Each time the page appears the command is tried again. A non-null result clears the
 * refreshing flag and replaces Hubs, which raises a property change.
 */
using System;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Shared.DTOs.Hubs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FavoriteHubsPage : ContentPage
    {
        private readonly LoadFavoriteHubsCommand _loadFavoriteHubsCommand;

        private HubWithDistance<HubListLightDto>[] _hubs;
        public HubWithDistance<HubListLightDto>[] Hubs {
            get => _hubs;
            set
            {
                // Arrays compare by reference here, so any newly returned array raises a change
                // even if its contents match.
                if (Equals(Hubs, value)) return;
                
                _hubs = value;
                OnPropertyChanged();
            }
        }

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                if (_isRefreshing == value) return;

                _isRefreshing = value;
                OnPropertyChanged();
            }
        }

        public FavoriteHubsPage()
        {
            // This runs before InitializeComponent, so the flag is already true when the page is
            // first shown.
            IsRefreshing = true;
            
            InitializeComponent();
            this.LoadNotch();

            _loadFavoriteHubsCommand = new LoadFavoriteHubsCommand();
            _loadFavoriteHubsCommand.Executed += LoadFavoriteHubsCommandOnExecuted;
        }

        private void LoadFavoriteHubsCommandOnExecuted(object sender, ResultEventArgs<HubWithDistance<HubListLightDto>[]> e)
        {
            var result = e.Value;
            // A null result leaves both the list and the refreshing flag unchanged.
            if (result == null) return;

            IsRefreshing = false;

            Hubs = result;
        }

        void Item_Selected(System.Object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {
            // This stop item hightlight when tapped.
            HubsListView.SelectedItem = null;
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, so the list reloads whenever the user returns to this
            // page.
            _loadFavoriteHubsCommand.TryExecute();
        }
    }
}
