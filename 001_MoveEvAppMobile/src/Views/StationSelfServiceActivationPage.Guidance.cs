/*
 * Builds a vertical stack of two translated paragraph labels for the activation page, resolving
 * each text by resource key through the localization markup extension called from code.
 */
using Move.EvApp.Mobile.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    public partial class StationSelfServiceActivationPage : ContentPage
    {
        object CreateGuidanceView()
        {
            var layout = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };
            layout.Padding = new Thickness(15, 0, 15, 15);
            layout.Children.Add(new Label
            {
                Text = Translate("Views.Station_Self_Service_Activation_Paragraph1")
            });
            layout.Children.Add(new Label
            {
                Text = Translate("Views.Station_Self_Service_Activation_Paragraph2")
            });
            return layout;
        }

        private static string Translate(string key)
        {
            // The extension is invoked with no service provider, and its result is cast, so a
            // non-string value would throw here.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }
    }
}
