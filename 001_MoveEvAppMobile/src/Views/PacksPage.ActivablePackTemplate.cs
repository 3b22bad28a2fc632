/*
 * Builds, in code, the visual tree for one buyable pack row on the packs page: a header with name
 * and price, a duration line, a list of advantages and a buy button. PackItemTemplate creates the
 * controls and binds them to the row's BindingContext, so the same tree serves any pack it is
 * given. Styles, colours and converters are fetched by key through FindResource, which searches
 * the page before the application resources. Captions come from the localization extension. The
 * advantages list gets its own AdvantageItemTemplate, which BindableLayout calls once per
 * advantage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Move.EvApp.Mobile.Localization;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    public partial class PacksPage : ContentPage
    {
        /// <summary>
        /// A row of a pack that the driver may buy: its price, duration, advantages and the button
        /// that buys it.
        /// </summary>
        private object CreateActivableActivationPackView() => new PackItemTemplate { parentValues = new object[] { this }, root = this }.LoadDataTemplate();

        private sealed partial class PackItemTemplate
        {
            /// <summary>
            /// Elements searched for resources, nearest first; the creator must set it before
            /// LoadDataTemplate runs, since FindResource iterates it without a null check.
            /// </summary>
            internal object[] parentValues;
            /// <summary>
            /// The owning page, which supplies the buy handler and is handed down to the advantage
            /// template.
            /// </summary>
            internal PacksPage root;

            /// <summary>
            /// Each call returns a fresh ContentView whose bindings resolve against whatever
            /// BindingContext the row later receives.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var row = new ContentView();
                // The cast throws InvalidCastException if the key maps to something other than a
                // Style; a missing key throws inside FindResource.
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
                // A relative path, resolved against the row's BindingContext, i.e. the pack.
                nameLabel.SetBinding(Label.TextProperty, "Name");
                header.Children.Add(nameLabel);

                var priceLabel = new Label
                {
                    Margin = new Thickness(0, 10, 0, 0),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Style = (Style)FindResource("PackTitle")
                };
                // The converter turns PriceVAT into text; EndAndExpand pushes the price to the
                // right of the name.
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
                // Path "." hands the whole pack to the converter rather than one property, so the
                // duration text can depend on several of its fields.
                durationValue.SetBinding(Label.TextProperty,
                    new Binding(".", converter: (IValueConverter)FindResource("ActivablePackToAvailabilityDurationConverter")));
                duration.Children.Add(durationValue);

                content.Children.Add(duration);

                var advantages = new StackLayout
                {
                    Margin = new Thickness(0, 0, 0, 10)
                };
                // BindableLayout fills this StackLayout with one child per element of the pack's
                // Advantages collection.
                advantages.SetBinding(BindableLayout.ItemsSourceProperty, "Advantages");
                // Its chain lists the new containers ahead of this template's own chain, innermost
                // first.
                var advantageTemplate = new AdvantageItemTemplate
                {
                    parentValues = new object[] { advantages, content, row }.Concat(parentValues).ToArray(),
                    root = root
                };
                // The DataTemplate wraps the method as a factory, so BindableLayout calls it for
                // each advantage and gets a separate Label each time.
                BindableLayout.SetItemTemplate(advantages, new DataTemplate(advantageTemplate.LoadDataTemplate));
                content.Children.Add(advantages);

                var buyButton = new Button
                {
                    Text = Translate("Views.BuyAndActivatePack"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Style = (Style)FindResource("PrimaryButton")
                };
                // Clicks go to one page handler shared by every row, not to a command.
                buyButton.Clicked += root.BuyAndActivatePack_OnClicked;
                // Carries the row's pack on the button itself, giving the shared handler a way to
                // tell which pack was clicked.
                buyButton.SetBinding(Button.CommandParameterProperty, ".");
                // Thickness is left, top, right, bottom: 5 above the button and 15 below it.
                buyButton.Margin = new Thickness(0, 5, 0, 15);
                content.Children.Add(buyButton);

                row.Content = content;
                return row;
            }

            /// <summary>
            /// Works like a StaticResource lookup: the first element in parentValues whose
            /// Resources hold the key wins, then the application's resources. For this row the
            /// chain is only the page. Visual parents outside the list are not climbed.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    // An element without resources is skipped.
                    if (parent is VisualElement provider
                        && provider.Resources != null
                        && provider.Resources.TryGetValue(key, out var value))
                    {
                        return value;
                    }
                }

                // With no current Application, only the element chain has been searched.
                if (Application.Current != null
                    && Application.Current.Resources.TryGetValue(key, out var appValue))
                {
                    return appValue;
                }

                // A key found nowhere fails here, while the row is built, rather than leaving a
                // control unstyled.
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            private static string Translate(string key)
            {
                // ProvideValue gets a null service provider because there is no XAML context here;
                // the result is cast to string.
                return (string)new TranslateExtension { Text = key }.ProvideValue(null);
            }
        }

        /// <summary>
        /// A line of a pack's advantages.
        /// </summary>
        private sealed class AdvantageItemTemplate
        {
            internal object[] parentValues;
            internal PacksPage root;

            internal object LoadDataTemplate()
            {
                // Style and converter are looked up through root, the page.
                var label = new Label { Style = (Style)root.FindResource("SubscriptionLabel") };
                // Each label binds to one advantage item as a whole, which the converter turns
                // into description text.
                label.SetBinding(Label.TextProperty, new Binding(".", converter: (IValueConverter)root.FindResource("AdvantageToDescriptionConverter")));
                return label;
            }
        }
    }
}
