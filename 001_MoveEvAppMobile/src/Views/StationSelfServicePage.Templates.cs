/*
 * Builds, in code, the item views for the station self-service page. One is a two-row grid that
 * pairs translated captions with values bound to each item's EvseId and Power. The other is a
 * padded stack holding one translated paragraph. Captions are translated through the localization
 * markup extension, and the power converter is looked up in the page's resources first, then in
 * the application's. A nested helper produces the EVSE details view for its owning page.
 */
using Move.EvApp.Mobile.Localization;
using Move.EvApp.Mobile.ViewModels;
using Plugin.Settings.Abstractions;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    public partial class StationSelfServicePage
    {
        private DataTemplate CreateEvseDetailsTemplate()
        {
            // The factory lambda runs each time a view is created, so every item gets its own grid
            // and labels rather than sharing instances.
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // The auto-width first column fits the captions, and the star column takes the
                // remaining width so End alignment pushes values to the right edge.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var evseIdCaption = new Label { Text = Translate("Views.Station_Self_Service_EVSEID") };
                Grid.SetColumn(evseIdCaption, 0);
                Grid.SetRow(evseIdCaption, 0);
                grid.Children.Add(evseIdCaption);

                var evseIdValue = new Label { HorizontalOptions = LayoutOptions.End };
                evseIdValue.SetBinding(Label.TextProperty, new Binding("EvseId"));
                Grid.SetColumn(evseIdValue, 1);
                Grid.SetRow(evseIdValue, 0);
                grid.Children.Add(evseIdValue);

                var powerCaption = new Label { Text = Translate("Views.Station_Self_Service_Power") };
                Grid.SetColumn(powerCaption, 0);
                Grid.SetRow(powerCaption, 1);
                grid.Children.Add(powerCaption);

                var powerValue = new Label { HorizontalOptions = LayoutOptions.End };
                // When the converter key is found in neither dictionary, FindResource returns null
                // and the binding passes Power through unconverted; the parameter is the
                // translated kW format.
                powerValue.SetBinding(Label.TextProperty, new Binding(
                    "Power",
                    converter: FindResource("ObjectToValueUnitConverter") as IValueConverter,
                    converterParameter: Translate("Views.Kw_Format")));
                Grid.SetColumn(powerValue, 1);
                Grid.SetRow(powerValue, 1);
                grid.Children.Add(powerValue);

                return grid;
            });
        }

        private DataTemplate CreateAuthorizeAnotherUserTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(15, 0, 15, 15)
                };

                layout.Children.Add(new Label { Text = Translate("Views.Station_Self_Service_AuthorizeAnotherUserParagraph") });

                return layout;
            });
        }

        private static string Translate(string key)
        {
            // ProvideValue is called without a service provider, and a result that is not a string
            // becomes null.
            return new TranslateExtension { Text = key }.ProvideValue(null) as string;
        }

        private object FindResource(string key)
        {
            // Page-level entries take precedence over application-wide ones with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Loads an EVSE's details for the list of a rental's EVSEs.
        /// </summary>
        private sealed class EvseItemTemplate
        {
            internal object[] parentValues;
            internal StationSelfServicePage root;

            /// <summary>
            /// Builds a fresh template and view on every call, and root must be assigned first.
            /// </summary>
            internal object LoadDataTemplate() => root.CreateEvseDetailsTemplate().CreateContent();
        }
    }
}
