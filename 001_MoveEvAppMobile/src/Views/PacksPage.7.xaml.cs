using System;
using System.Collections.Generic;
using System.Linq;
using Move.EvApp.Mobile.Localization;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Mobile.ViewModels.Packs;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PacksPage : ContentPage
    {
        public PacksPage()
        {
            InitializeComponent();
            // The view model is created after InitializeComponent, so bindings built from the
            // markup attach to this context. OnAppearing relies on BindingContext staying a
            // PacksViewModel.
            BindingContext = new PacksViewModel();

#pragma warning disable CS0618 // Type or member is obsolete
            // The title is set only on Windows. Other platforms keep whatever title the markup
            // gives them.
            if (Device.OS == TargetPlatform.Windows)
            {
                Title = "Packs";
            }
#pragma warning restore CS0618 // Type or member is obsolete
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((PacksViewModel)BindingContext).NotifyAppearingAsync();
        }

        private void BuyAndActivatePack_OnClicked(object sender, EventArgs e)
        {
            App.Analytics.TrackEvent(App.ANALYTICS_EVENT_TRY_BUY_AND_ACTIVATE_PACK);
        }

        private sealed partial class PackItemTemplate
        {
            internal object LoadDataTemplate()
            {
                var row = new ContentView();
                row.Style = (Style)FindResource("RowStyle");

                var content = new StackLayout();

                var header = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                var nameLabel = new Label
                {
                    TextColor = (Color)FindResource("Primary"),
                    Margin = new Thickness(0, 10, 0, 0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Style = (Style)FindResource("PackTitle")
                };
                nameLabel.SetBinding(Label.TextProperty, "Name");
                header.Children.Add(nameLabel);

                var priceLabel = new Label
                {
                    Margin = new Thickness(0, 10, 0, 0),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Style = (Style)FindResource("PackTitle")
                };
                priceLabel.SetBinding(Label.TextProperty,
                    new Binding("PriceVAT", converter: (IValueConverter)FindResource("PriceToStringConverter")));
                header.Children.Add(priceLabel);

                content.Children.Add(header);

                var duration = new StackLayout
                {
                    Margin = new Thickness(0, 10, 0, 10),
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                var durationCaption = new Label
                {
                    Margin = new Thickness(0, 10, 0, 0),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Style = (Style)FindResource("SubscriptionLabel"),
                    FontAttributes = FontAttributes.Bold,
                    Text = Translate("Views.Pack_Duration")
                };
                duration.Children.Add(durationCaption);

                var durationValue = new Label
                {
                    Margin = new Thickness(0, 10, 0, 0),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Style = (Style)FindResource("SubscriptionLabel")
                };
                durationValue.SetBinding(Label.TextProperty,
                    new Binding(".", converter: (IValueConverter)FindResource("ActivablePackToAvailabilityDurationConverter")));
                duration.Children.Add(durationValue);

                content.Children.Add(duration);

                var advantages = new StackLayout
                {
                    Margin = new Thickness(0, 0, 0, 10)
                };
                advantages.SetBinding(BindableLayout.ItemsSourceProperty, "Advantages");
                var advantageTemplate = new AdvantageItemTemplate
                {
                    parentValues = new object[] { advantages, content, row }.Concat(parentValues).ToArray(),
                    root = root
                };
                BindableLayout.SetItemTemplate(advantages, new DataTemplate(advantageTemplate.LoadDataTemplate));
                content.Children.Add(advantages);

                var buyButton = new Button
                {
                    Text = Translate("Views.BuyAndActivatePack"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Style = (Style)FindResource("PrimaryButton")
                };
                // Every row's button shares the page's handler, so each press records the same
                // event whichever pack was tapped.
                buyButton.Clicked += root.BuyAndActivatePack_OnClicked;
                // The pack item goes in as the command parameter. The Clicked handler only records
                // the analytics event and ignores it.
                buyButton.SetBinding(Button.CommandParameterProperty, ".");
                buyButton.Margin = new Thickness(0, 5, 0, 15);
                content.Children.Add(buyButton);

                row.Content = content;
                return row;
            }

            /// <summary>
            /// Looks up a resource from the nearest element outward, then falls back to the
            /// application dictionary. The first match wins, so a key defined on a closer element
            /// shadows the same key at app level. An unknown key throws KeyNotFoundException
            /// instead of returning null.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    // A provider whose dictionary was never created is skipped, so no empty
                    // dictionary gets allocated on elements that define no resources.
                    if (parent is IResourcesProvider provider
                        && provider.IsResourcesCreated
                        && provider.Resources.TryGetValue(key, out var value))
                    {
                        return value;
                    }
                }

                if (Application.Current != null
                    && ((IResourcesProvider)Application.Current).IsResourcesCreated
                    && Application.Current.Resources.TryGetValue(key, out var appValue))
                {
                    return appValue;
                }

                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            private static string Translate(string key)
            {
                // ProvideValue gets a null service provider here, so the extension has to resolve
                // the key without any XAML context.
                return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
            }
        }
    }
}
