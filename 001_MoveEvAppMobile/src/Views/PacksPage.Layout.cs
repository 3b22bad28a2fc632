/*
 * Builds the packs page in code. It first puts styles and converters into the page resources, then
 * stacks a header, the auto-renewed and activation pack lists, an available-packs section that
 * shows only with an active subscription, and a loading spinner inside a scroll view. FindResource
 * reads those resources, so they must be added first.
 */
using Move.EvApp.Mobile.Converters;
using Move.EvApp.Mobile.Localization;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    public partial class PacksPage : ContentPage
    {
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            Resources = resources;

            var rowStyle = new Style(typeof(ContentView));
            rowStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#f4f2f2") });
            rowStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(15, 15, 15, 0) });
            rowStyle.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(15) });
            resources.Add("RowStyle", rowStyle);

            var packTitleStyle = new Style(typeof(Label));
            packTitleStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            packTitleStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
            packTitleStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(15, 0, 5, 0) });
            packTitleStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = FindResource("MenuFontSize") });
            packTitleStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            resources.Add("PackTitle", packTitleStyle);

            var subtitleStyle = new Style(typeof(Label));
            subtitleStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            subtitleStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
            subtitleStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(15, 0, 5, 0) });
            subtitleStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = FindResource("MenuFontSize") });
            subtitleStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            subtitleStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindResource("Primary") });
            resources.Add("SubtitleStyle", subtitleStyle);

            var subscriptionLabelStyle = new Style(typeof(Label));
            subscriptionLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = FindResource("TextFontSize") });
            resources.Add("SubscriptionLabel", subscriptionLabelStyle);

            var inverseBoolConverter = new InverseBoolConverter();
            var nullityToBooleanConverter = new NullityToBooleanConverter();
            var isListNullOrEmptyToBooleanConverter = new IsListNullOrEmptyToBooleanConverter();
            var isSubscriptionActiveConverter = new IsSubscriptionActiveConverter();

            resources.Add("InverseBoolConverter", inverseBoolConverter);
            resources.Add("NullityToBooleanConverter", nullityToBooleanConverter);
            resources.Add("PackRenewalNameConverter", new PackRenewalNameConverter());
            resources.Add("PackConsumptionConverter", new PackConsumptionConverter());
            resources.Add("IsListNullOrEmptyToBooleanConverter", isListNullOrEmptyToBooleanConverter);
            resources.Add("AdvantageConsumptionConverter", new AdvantageConsumptionConverter());
            resources.Add("ActivablePackToAvailabilityDurationConverter", new ActivablePackToAvailabilityDurationConverter());
            resources.Add("PriceToStringConverter", new PriceToStringConverter());
            resources.Add("IsSubscriptionActiveConverter", isSubscriptionActiveConverter);
            resources.Add("AdvantageToDescriptionConverter", new AdvantageToDescriptionConverter());

            Style = (Style)FindResource("DefaultPage");

            var mainLayout = new StackLayout();

            // Activated packs header
            var myPacksHeader = new StackLayout
            {
                Padding = new Thickness(0, 10, 0, 0),
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            var myPacksLabel = new Label
            {
                Text = Translate("Views.MyPacks"),
                Style = subtitleStyle
            };
            myPacksHeader.Children.Add(myPacksLabel);

            var noActivatedPacksLabel = new Label
            {
                Text = Translate("Views.NoActivatedPacks"),
                TextColor = (Color)FindResource("LightTextColor"),
                FontSize = (OnPlatform<double>)FindResource("TextFontSize"),
                Margin = new Thickness(15, 0, 0, 0)
            };
            noActivatedPacksLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("AreAnyPackActive", converter: inverseBoolConverter));
            myPacksHeader.Children.Add(noActivatedPacksLabel);

            var myPacksHeaderView = new ContentView
            {
                Margin = new Thickness(0, 15, 0, 0),
                Content = myPacksHeader
            };
            myPacksHeaderView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsReady"));
            mainLayout.Children.Add(myPacksHeaderView);

            // Activated auto-renewed packs
            var autorenewedPacksLayout = new StackLayout
            {
                BackgroundColor = (Color)FindResource("Secondary")
            };
            autorenewedPacksLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("ActivatedPacksSubscriptions.ActivatedAutorenewedPacks", converter: nullityToBooleanConverter));
            autorenewedPacksLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ActivatedPacksSubscriptions.ActivatedAutorenewedPacks"));
            BindableLayout.SetItemTemplate(autorenewedPacksLayout, new DataTemplate(CreateActivatedAutorenewedPackView));
            mainLayout.Children.Add(autorenewedPacksLayout);

            // Activated activation packs
            var activationPacksLayout = new StackLayout
            {
                BackgroundColor = (Color)FindResource("Secondary")
            };
            activationPacksLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("ActivatedPacksSubscriptions.ActivatedActivationPacks", converter: nullityToBooleanConverter));
            activationPacksLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ActivatedPacksSubscriptions.ActivatedActivationPacks"));
            BindableLayout.SetItemTemplate(activationPacksLayout, new DataTemplate(CreateActivatedActivationPackView));
            mainLayout.Children.Add(activationPacksLayout);

            // Available packs, shown only with an active subscription
            var availablePacksSection = new StackLayout();
            availablePacksSection.SetBinding(VisualElement.IsVisibleProperty, new Binding("MainViewModel.Subscription", converter: isSubscriptionActiveConverter));

            var availablePacksHeader = new StackLayout
            {
                Padding = new Thickness(0, 10, 0, 5),
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            var myAvailablePacksLabel = new Label
            {
                Text = Translate("Views.MyAvailablePacks"),
                Style = subtitleStyle
            };
            availablePacksHeader.Children.Add(myAvailablePacksLabel);

            var noAvailablePacksLabel = new Label
            {
                Text = Translate("Views.NoAvailablePacks"),
                FontSize = (OnPlatform<double>)FindResource("TextFontSize"),
                TextColor = (Color)FindResource("LightTextColor"),
                Margin = new Thickness(15, 0, 0, 0)
            };
            noAvailablePacksLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ActivablesActivationPacks", converter: isListNullOrEmptyToBooleanConverter, converterParameter: "Reverse"));
            availablePacksHeader.Children.Add(noAvailablePacksLabel);

            var availablePacksHeaderView = new ContentView
            {
                Margin = new Thickness(0, 15, 0, 0),
                Content = availablePacksHeader
            };
            availablePacksHeaderView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsReady"));
            availablePacksSection.Children.Add(availablePacksHeaderView);

            var activablePacksLayout = new StackLayout
            {
                BackgroundColor = (Color)FindResource("Secondary"),
                Margin = new Thickness(0, 0, 0, 15)
            };
            activablePacksLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("ActivablesActivationPacks", converter: nullityToBooleanConverter));
            activablePacksLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ActivablesActivationPacks"));
            BindableLayout.SetItemTemplate(activablePacksLayout, new DataTemplate(CreateActivableActivationPackView));
            availablePacksSection.Children.Add(activablePacksLayout);

            mainLayout.Children.Add(availablePacksSection);

            // Loading indicator
            var loadingIndicator = new ActivityIndicator
            {
                Margin = new Thickness(0, 5, 0, 5),
                VerticalOptions = LayoutOptions.Start
            };
            loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsReady", converter: inverseBoolConverter));
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsReady", converter: inverseBoolConverter));
            mainLayout.Children.Add(loadingIndicator);

            Content = new ScrollView
            {
                Content = mainLayout
            };
        }

        private object FindResource(string key)
        {
            // Page-level keys shadow application keys of the same name; anything not added here
            // falls back to Application.Current.Resources, whose indexer throws on a missing key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            return Application.Current.Resources[key];
        }

        private static string Translate(string key)
        {
            // ProvideValue gets a null service provider, so the extension must not depend on one.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }
    }
}
