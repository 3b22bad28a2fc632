/*
 * Builds the view for one station each time Station is set, replacing the whole content rather
 * than updating the existing labels.
 */
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Controls
{
    /// <summary>
    /// A station of a hub: its name, availability, power and plug types.
    /// </summary>
    public class StationDetails : ContentView
    {
        private Shared.DTOs.Stations.StationDto _station;

        /// <summary>
        /// Station is a plain CLR property, not a bindable one, so it cannot be the target of a
        /// binding and must be set in code.
        /// </summary>
        public Shared.DTOs.Stations.StationDto Station
        {
            get => _station;
            set
            {
                _station = value;
                var plugs = new StackLayout { Orientation = StackOrientation.Horizontal };
                // A null station gives no plug icons, an empty name, the text of the default
                // availability value, and PowerSupplied formatted as an empty value.
                foreach (var type in value?.Plugs ?? new Shared.DTOs.Enums.PlugType[0])
                {
                    plugs.Children.Add(new PlugTypeDisplay { PlugType = type });
                }

                Content = new StackLayout
                {
                    Children =
                    {
                        new Label { Text = value?.Name, FontAttributes = FontAttributes.Bold },
                        new Label { Text = Shared.Extensions.LocalizationExtensions.GetLocalizedDescription(value?.Availability ?? default) },
                        new Label { Text = string.Format(Shared.Localization.Views.Kw_Format, value?.PowerSupplied) },
                        plugs
                    }
                };
            }
        }
    }
}
