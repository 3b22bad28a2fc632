/*
 * Builds the opening-hours section of the hub detail page in code. A label bound to
 * OpenTwentyfourSeven shows the all-day notice. Beside it sits a seven-row grid that pairs each
 * translated weekday name with a period text, which a converter derives from OpeningHours using
 * that day as its parameter. The grid's visibility comes from OpenTwentyfourSeven through
 * BooleanConverter, and its wrapper's visibility comes from OpeningHours. Converters and font
 * sizes are resolved through FindResource, which searches the page before the application.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Move.EvApp.Mobile.Localization;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    public partial class HubDetailPage : ContentPage
    {
        /// <summary>
        /// Array order fixes each day's grid row and its translation key suffix. For example,
        /// "Tuesday" lands in row 1 with key "Views.HubDetails_Tuesday" and is passed as that row's
        /// converter parameter.
        /// </summary>
        private static readonly string[] OpeningDays =
        {
            "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday"
        };

        private View CreateOpeningHoursView()
        {
            var openAlwaysLabel = new Label
            {
                Text = Translate("Views.HubDetails_OpenTwentyfourSeven")
            };
            openAlwaysLabel.SetBinding(VisualElement.IsVisibleProperty, "OpenTwentyfourSeven");

            // The seven auto-height rows match the seven OpeningDays entries, and the star columns
            // split the width 40:60 between day name and period.
            var hoursGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(40, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(60, GridUnitType.Star) }
                }
            };
            // The grid uses the same flag as openAlwaysLabel, passed through BooleanConverter with
            // the parameter "Reverse".
            hoursGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding(
                "OpenTwentyfourSeven",
                converter: (IValueConverter)FindResource("BooleanConverter"),
                converterParameter: "Reverse"));

            for (var row = 0; row < OpeningDays.Length; row++)
            {
                var day = OpeningDays[row];

                var dayLabel = new Label
                {
                    FontSize = (OnPlatform<double>)FindResource("TextFontSize"),
                    Text = Translate("Views.HubDetails_" + day)
                };
                hoursGrid.Children.Add(dayLabel, 0, row);

                var periodLabel = new Label
                {
                    FontSize = (OnPlatform<double>)FindResource("TextFontSize")
                };
                periodLabel.SetBinding(Label.TextProperty, new Binding(
                    "OpeningHours",
                    converter: (IValueConverter)FindResource("OpeningHourToPeriodConverter"),
                    converterParameter: day));
                hoursGrid.Children.Add(periodLabel, 1, row);
            }

            var hoursLayout = new StackLayout();
            // The grid shows only when both this wrapper's binding and its own binding make them
            // visible.
            hoursLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding(
                "OpeningHours",
                converter: (IValueConverter)FindResource("IsListNullOrEmptyToBooleanConverter")));
            hoursLayout.Children.Add(hoursGrid);

            var rootLayout = new StackLayout
            {
                Margin = new Thickness(0, 15, 0, 0)
            };
            rootLayout.Children.Add(openAlwaysLabel);
            rootLayout.Children.Add(hoursLayout);

            return new ContentView
            {
                Content = rootLayout
            };
        }

        /// <summary>
        /// Page resources take precedence over application resources. The method returns null when
        /// neither holds the key or there is no current application.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            object appValue = null;
            Application.Current?.Resources?.TryGetValue(key, out appValue);
            return appValue;
        }

        private static string Translate(string key)
        {
            // Runs the localization markup extension outside XAML by setting Text and calling
            // ProvideValue with no service provider.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }
    }
}
