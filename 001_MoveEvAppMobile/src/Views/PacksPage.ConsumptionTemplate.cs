/*
 * Builds the data template for a pack's consumption row: a caption on the left and, beside it, a
 * progress bar above a right-aligned text line. The bar and the text both receive the whole row
 * item through converters that FindResource fetches from the page resources, so those converters
 * must be registered before any row is inflated.
 */
using Move.EvApp.Mobile.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    public partial class PacksPage : ContentPage
    {
        private DataTemplate CreateConsumptionTemplate()
        {
            // The factory runs each time a row is inflated, so every row gets its own controls and
            // bindings.
            return new DataTemplate(() =>
            {
                // The caption is translated once, when the row is created, and stays fixed after
                // that.
                var consumptionLabel = new Label
                {
                    Margin = new Thickness(0, 5, 20, 0),
                    Style = (Style)FindResource("SubscriptionLabel"),
                    Text = (string)new TranslateExtension { Text = "Views.Subscription_Consumption" }.ProvideValue(null)
                };

                var progressBar = new ProgressBar
                {
                    ProgressColor = (Color)FindResource("Primary")
                };
                // Path "." passes the whole row item to the converter, which has to return a
                // double; ProgressBar keeps progress within 0 to 1.
                progressBar.SetBinding(ProgressBar.ProgressProperty,
                    new Binding(".", converter: (IValueConverter)FindResource("PackConsumptionConverter")));

                var advantageLabel = new Label
                {
                    FontSize = (OnPlatform<double>)FindResource("TinyFontSize")
                };
                // This text is also built from the whole row item rather than from a single
                // property of it.
                advantageLabel.SetBinding(Label.TextProperty,
                    new Binding(".", converter: (IValueConverter)FindResource("AdvantageConsumptionConverter")));
                advantageLabel.HorizontalTextAlignment = TextAlignment.End;

                // FillAndExpand lets the bar take the width left after the caption.
                var consumptionLayout = new StackLayout
                {
                    Margin = new Thickness(0, 10, 0, 10),
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                // Order sets the stacking: the bar is added first so it sits above the text.
                consumptionLayout.Children.Add(progressBar);
                consumptionLayout.Children.Add(advantageLabel);

                var rowLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };
                rowLayout.Children.Add(consumptionLabel);
                rowLayout.Children.Add(consumptionLayout);

                // The row itself has no margin; spacing comes from the caption margin and the
                // margin on the right-hand column.
                return rowLayout;
            });
        }
    }
}
