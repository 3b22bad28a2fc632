/*
 * Shows a hub's name, address, distance and plug types, and refreshes all of them whenever any of
 * the three bindable properties changes. The labels are created once and reused; only the plug
 * icons are recreated on each refresh.
 */
using System.Collections.Generic;
using System.Linq;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Plugs;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Controls
{
    /// <summary>
    /// A hub in short: its name, address, distance from the device and plug types.
    /// </summary>
    public class StationPreview : ContentView
    {
        /// <summary>
        /// Each property's change callback runs the full Update, so setting the three properties in
        /// turn refreshes the view three times.
        /// </summary>
        public static readonly BindableProperty HubToDisplayProperty =
            BindableProperty.Create(nameof(HubToDisplay), typeof(IHubLightDto), typeof(StationPreview), propertyChanged: (b, o, n) => ((StationPreview)b).Update());

        public static readonly BindableProperty GeoDistanceProperty =
            BindableProperty.Create(nameof(GeoDistance), typeof(double?), typeof(StationPreview), propertyChanged: (b, o, n) => ((StationPreview)b).Update());

        public static readonly BindableProperty PlugsProperty =
            BindableProperty.Create(nameof(Plugs), typeof(IEnumerable<PlugDto>), typeof(StationPreview), propertyChanged: (b, o, n) => ((StationPreview)b).Update());

        private readonly Label _name = new Label { FontAttributes = FontAttributes.Bold };
        private readonly Label _address = new Label();
        private readonly Label _distance = new Label();
        private readonly StackLayout _plugs = new StackLayout { Orientation = StackOrientation.Horizontal };

        public StationPreview()
        {
            Content = new StackLayout { Padding = 10, Children = { _name, _address, _distance, _plugs } };
        }

        public IHubLightDto HubToDisplay
        {
            get => (IHubLightDto)GetValue(HubToDisplayProperty);
            set => SetValue(HubToDisplayProperty, value);
        }

        public double? GeoDistance
        {
            get => (double?)GetValue(GeoDistanceProperty);
            set => SetValue(GeoDistanceProperty, value);
        }

        public IEnumerable<PlugDto> Plugs
        {
            get => (IEnumerable<PlugDto>)GetValue(PlugsProperty);
            set => SetValue(PlugsProperty, value);
        }

        private void Update()
        {
            _name.Text = HubToDisplay?.Name;
            _address.Text = HubToDisplay?.Address;
            // The distance is shown with one decimal in the current culture, so 2.36 becomes 2.4
            // inside Km_Format; without a distance the label is cleared.
            _distance.Text = GeoDistance.HasValue ? string.Format(Shared.Localization.Views.Km_Format, GeoDistance.Value.ToString("F1")) : null;
            // The old icons are removed first so that repeated updates do not pile them up.
            _plugs.Children.Clear();
            // Plug types are deduplicated, so two plugs of the same type give one icon, and null
            // Plugs gives none.
            foreach (var type in (Plugs ?? Enumerable.Empty<PlugDto>()).Select(p => p.PlugType).Distinct())
            {
                _plugs.Children.Add(new PlugTypeDisplay { PlugType = type });
            }
        }
    }
}
