using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Move.EvApp.Services;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PacksPage : ContentPage
    {
        public PacksPage()
        {
            InitializeComponent();

            // Without a registered IUserDataService, the page sets no items source or template, so
            // the list stays empty.
            if (!ServiceContainer.IsRegister<IUserDataService>()) return;

            var settings = ServiceContainer.Resolve<IUserDataService>();

            PackageListView.ItemsSource = settings.HelpCenter.Plans;

            PackageListView.ItemTemplate = new DataTemplate(() =>
            {
                var subname = new StackLayout { Orientation = StackOrientation.Horizontal };

                // The negative top margin lifts the larger 28-point bullet into line with the
                // first line of text.
                var bullet = new Label
                {
                    VerticalOptions = LayoutOptions.Start,
                    Text = "•",
                    FontSize = 28,
                    Margin = new Thickness(0, -10, 10, 0)
                };

                subname.Children.Add(bullet);

                var features = new Label
                {
                    VerticalOptions = LayoutOptions.Start,
                    Margin = new Thickness(0, 0, 15, 0),
                    Style = (Style)Resources["SubscriptionLabel"]
                };

                // Path "." binds to the whole list item, and the converter turns that item into
                // its description text.
                features.SetBinding(Label.TextProperty, new Binding
                {
                    Path = ".",
                    Converter = (IValueConverter)Resources["AdvantageToDescriptionConverter"]
                });

                subname.Children.Add(features);

                return subname;
            });
        }
    }
}
