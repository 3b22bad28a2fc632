/*
 * Builds, in code, the row shown for one rental subscription on the station self-service page,
 * serving as the load function of a DataTemplate. LoadDataTemplate creates a ContentView holding a
 * title label, an eleven-row grid of captions and bound values, and enable/cancel buttons. The
 * nested EVSE list gets its own template loader, whose parent chain is this loader's chain with
 * the newly built containers placed in front. Static resources and named references are resolved
 * by walking parentValues in array order, so parentValues and root must be set before
 * LoadDataTemplate runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Move.EvApp.Mobile.Localization;

namespace Move.EvApp.Mobile.Views
{
    public partial class StationSelfServicePage : ContentPage
    {
        private sealed partial class RentalItemTemplate
        {
            /// <summary>
            /// Chain of enclosing objects that FindStaticResource and FindReference search in array
            /// order; if it is null, the first resource lookup throws on the foreach.
            /// </summary>
            internal object[] parentValues;
            /// <summary>
            /// Page whose ShowSummaryOrScanPage handles the enable button's Clicked event; it is
            /// also handed to the nested EVSE loader.
            /// </summary>
            internal StationSelfServicePage root;

            /// <summary>
            /// Creates a fresh view tree on every call, so each rental item gets its own controls,
            /// bindings and event subscriptions.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var view = new ContentView();
                // Resources are looked up while the tree is built; a missing key throws
                // KeyNotFoundException and no view is returned.
                view.Style = (Style)FindStaticResource("RowStyle");
                view.BackgroundColor = (Color)FindStaticResource("InfoBackground");

                var stack = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                var titleLabel = new Label();
                titleLabel.TextColor = (Color)FindStaticResource("Primary");
                titleLabel.Margin = new Thickness(0, 0, 0, 15);
                titleLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
                titleLabel.Style = (Style)FindStaticResource("BlockTitle");
                // The title text comes from the item's RentalProduct, passed through
                // RentalProductNameConverter, rather than from a plain property path.
                titleLabel.SetBinding(Label.TextProperty, new Binding("RentalProduct", converter: (IValueConverter)FindStaticResource("RentalProductNameConverter")));
                titleLabel.FontSize = (OnPlatform<double>)FindStaticResource("MenuFontSize");
                stack.Children.Add(titleLabel);

                var grid = new Grid();
                // Eleven auto-height rows: 0 reseller, 1 spacer, 2 EVSE list, 3 spacer, 4 price, 5
                // spacer, 6 subscription provider, 7 member number, 8 spacer, 9 activation date,
                // 10 cancellation dates; adding a field means shifting these indexes.
                for (var row = 0; row < 11; row++)
                {
                    grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                }
                // Column 0 stretches for captions, while column 1 sizes to its right-aligned
                // values.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var resellerCaption = new Label { Text = Translate("Views.Station_Self_Service_Reseller") };
                Grid.SetColumn(resellerCaption, 0);
                Grid.SetRow(resellerCaption, 0);
                grid.Children.Add(resellerCaption);

                var resellerName = new Label();
                resellerName.SetBinding(Label.TextProperty, new Binding("ChargingStation.ResellerName"));
                resellerName.HorizontalOptions = LayoutOptions.End;
                Grid.SetColumn(resellerName, 1);
                Grid.SetRow(resellerName, 0);
                grid.Children.Add(resellerName);

                // Spacers sit only in column 0 and ask for a height of 15, which gives the
                // auto-sized spacer rows their gap.
                grid.Children.Add(CreateSpacer(1));

                var evseList = new StackLayout();
                Grid.SetColumn(evseList, 0);
                Grid.SetRow(evseList, 2);
                Grid.SetColumnSpan(evseList, 2);
                // BindableLayout adds one child per entry in ChargingStation.EvseIds, each built
                // by evseTemplate.
                evseList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ChargingStation.EvseIds"));
                var evseTemplate = new DataTemplate();
                var evseTemplateLoader = new EvseItemTemplate
                {
                    parentValues = new object[] { evseTemplate, evseList, grid, stack, view }.Concat(parentValues).ToArray(),
                    root = root
                };
                ((IDataTemplate)evseTemplate).LoadTemplate = new Func<object>(evseTemplateLoader.LoadDataTemplate);
                BindableLayout.SetItemTemplate(evseList, evseTemplate);
                grid.Children.Add(evseList);

                grid.Children.Add(CreateSpacer(3));

                var priceCaption = new Label { Text = Translate("Views.Station_Self_Service_Price") };
                Grid.SetColumn(priceCaption, 0);
                Grid.SetRow(priceCaption, 4);
                grid.Children.Add(priceCaption);

                var priceLabel = new Label();
                priceLabel.SetBinding(Label.TextProperty, new Binding("RentalProduct.CostPerMonthVat", converter: (IValueConverter)FindStaticResource("PricePerMonthConverter")));
                priceLabel.HorizontalOptions = LayoutOptions.End;
                Grid.SetColumn(priceLabel, 1);
                Grid.SetRow(priceLabel, 4);
                grid.Children.Add(priceLabel);

                grid.Children.Add(CreateSpacer(5));

                var subscriptionCaption = new Label { Text = Translate("Views.Station_Self_Service_BilledSubscription") };
                Grid.SetColumn(subscriptionCaption, 0);
                Grid.SetRow(subscriptionCaption, 6);
                grid.Children.Add(subscriptionCaption);

                var providerLabel = new Label();
                providerLabel.SetBinding(Label.TextProperty, new Binding("MobilitySubscription.MobilityProviderName"));
                providerLabel.HorizontalOptions = LayoutOptions.End;
                Grid.SetColumn(providerLabel, 1);
                Grid.SetRow(providerLabel, 6);
                grid.Children.Add(providerLabel);

                var memberNumberLabel = new Label();
                memberNumberLabel.SetBinding(Label.TextProperty, new Binding("MobilitySubscription.MemberNumber"));
                memberNumberLabel.HorizontalOptions = LayoutOptions.End;
                Grid.SetColumn(memberNumberLabel, 0);
                Grid.SetRow(memberNumberLabel, 7);
                // The member number spans both columns in row 7 and is right-aligned, so it sits
                // under the provider name from row 6.
                Grid.SetColumnSpan(memberNumberLabel, 2);
                grid.Children.Add(memberNumberLabel);

                grid.Children.Add(CreateSpacer(8));

                var activationCaption = new Label { Text = Translate("Views.Station_Self_Service_ActivationDate") };
                Grid.SetColumn(activationCaption, 0);
                Grid.SetRow(activationCaption, 9);
                grid.Children.Add(activationCaption);

                var activationDateLabel = new Label();
                activationDateLabel.SetBinding(Label.TextProperty, new Binding("ValidFrom", converter: (IValueConverter)FindStaticResource("DateTimeToStringConverter"), converterParameter: Translate("Views.Date_Format")));
                activationDateLabel.HorizontalOptions = LayoutOptions.End;
                Grid.SetColumn(activationDateLabel, 1);
                Grid.SetRow(activationDateLabel, 9);
                grid.Children.Add(activationDateLabel);

                // Row 10 holds two caption/value pairs in the same cells. The
                // possible-cancellation pair's visibility comes from NextPossibleCancellationDate
                // and the cancellation pair's from ValidTo, each through
                // NullityToBooleanConverter.
                var possibleCancellationCaption = new Label { Text = Translate("Views.Station_Self_Service_PossibleCancellationDate") };
                Grid.SetColumn(possibleCancellationCaption, 0);
                Grid.SetRow(possibleCancellationCaption, 10);
                // The caption and its value label bind visibility to the same property, so they
                // appear and disappear together.
                possibleCancellationCaption.SetBinding(VisualElement.IsVisibleProperty, new Binding("NextPossibleCancellationDate", converter: (IValueConverter)FindStaticResource("NullityToBooleanConverter")));
                grid.Children.Add(possibleCancellationCaption);

                var possibleCancellationDateLabel = new Label();
                possibleCancellationDateLabel.SetBinding(Label.TextProperty, new Binding("NextPossibleCancellationDate", converter: (IValueConverter)FindStaticResource("DateTimeToStringConverter"), converterParameter: Translate("Views.Date_Format")));
                Grid.SetColumn(possibleCancellationDateLabel, 1);
                Grid.SetRow(possibleCancellationDateLabel, 10);
                possibleCancellationDateLabel.HorizontalOptions = LayoutOptions.End;
                possibleCancellationDateLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("NextPossibleCancellationDate", converter: (IValueConverter)FindStaticResource("NullityToBooleanConverter")));
                grid.Children.Add(possibleCancellationDateLabel);

                var cancellationCaption = new Label { Text = Translate("Views.Station_Self_Service_CancellationDate") };
                Grid.SetColumn(cancellationCaption, 0);
                Grid.SetRow(cancellationCaption, 10);
                cancellationCaption.SetBinding(VisualElement.IsVisibleProperty, new Binding("ValidTo", converter: (IValueConverter)FindStaticResource("NullityToBooleanConverter")));
                grid.Children.Add(cancellationCaption);

                var cancellationDateLabel = new Label();
                cancellationDateLabel.SetBinding(Label.TextProperty, new Binding("ValidTo", converter: (IValueConverter)FindStaticResource("DateTimeToStringConverter"), converterParameter: Translate("Views.Date_Format")));
                Grid.SetColumn(cancellationDateLabel, 1);
                Grid.SetRow(cancellationDateLabel, 10);
                cancellationDateLabel.HorizontalOptions = LayoutOptions.End;
                cancellationDateLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ValidTo", converter: (IValueConverter)FindStaticResource("NullityToBooleanConverter")));
                grid.Children.Add(cancellationDateLabel);

                stack.Children.Add(grid);

                var enableButton = new Button();
                // Whether the enable button shows depends on the item's Status, mapped by
                // RentalSubscriptionStatusConverter.
                enableButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("Status", converter: (IValueConverter)FindStaticResource("RentalSubscriptionStatusConverter")));
                enableButton.Text = Translate("Views.Enable_Hub");
                enableButton.HorizontalOptions = LayoutOptions.FillAndExpand;
                enableButton.Style = (Style)FindStaticResource("PrimaryButton");
                // Subscribing to root.ShowSummaryOrScanPage adds a handler each time a row is
                // built; the sender is the button.
                enableButton.Clicked += root.ShowSummaryOrScanPage;
                // Binding the context to "." keeps the button's BindingContext equal to the rental
                // item itself.
                enableButton.SetBinding(BindableObject.BindingContextProperty, new Binding("."));
                enableButton.Margin = new Thickness(5, 15, 5, 0);
                stack.Children.Add(enableButton);

                var cancelButton = new Button();
                // Visibility uses the same ValidTo binding and converter as the cancellation
                // labels, but passes the parameter "Reverse".
                cancelButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ValidTo", converter: (IValueConverter)FindStaticResource("NullityToBooleanConverter"), converterParameter: "Reverse"));
                cancelButton.Text = Translate("Views.Station_Self_Service_Cancel");
                cancelButton.HorizontalOptions = LayoutOptions.FillAndExpand;
                cancelButton.Style = (Style)FindStaticResource("SecondaryButton");
                // The command is taken from the object named Vm, found through the name scopes of
                // the parent chain, so lookup throws if no ancestor scope registers that name. The
                // command parameter is the item's Id.
                cancelButton.SetBinding(Button.CommandProperty, new Binding("CancelRentalSelfServiceSubscriptionCommand", source: FindReference("Vm")));
                cancelButton.SetBinding(Button.CommandParameterProperty, new Binding("Id"));
                cancelButton.Margin = new Thickness(5, 10);
                stack.Children.Add(cancelButton);

                view.Content = stack;
                return view;
            }

            /// <summary>
            /// Returns a spacer placed in column 0 of the given row; the caller still has to add it
            /// to the grid.
            /// </summary>
            private static BoxView CreateSpacer(int row)
            {
                var spacer = new BoxView
                {
                    HeightRequest = 15,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(spacer, 0);
                Grid.SetRow(spacer, row);
                return spacer;
            }

            /// <summary>
            /// Resolves a localization key by calling TranslateExtension.ProvideValue with no
            /// service provider and casting the result to string.
            /// </summary>
            private static string Translate(string key)
            {
                return (string)new TranslateExtension { Text = key }.ProvideValue(null);
            }

            /// <summary>
            /// The first VisualElement in parentValues whose Resources contain the key wins; other
            /// entries, such as DataTemplate objects, are skipped. Application resources are
            /// checked only after the whole chain misses, and if Application.Current is null or
            /// also lacks the key, KeyNotFoundException is thrown.
            /// </summary>
            private object FindStaticResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources.TryGetValue(key, out var value))
                        return value;
                }
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
                    return applicationValue;
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            /// <summary>
            /// Only BindableObject entries are checked; entries with no name scope are skipped by
            /// the null-conditional call, and the first non-null match is returned. If nothing
            /// matches, KeyNotFoundException is thrown.
            /// </summary>
            private object FindReference(string name)
            {
                foreach (var parent in parentValues.OfType<BindableObject>())
                {
                    var value = NameScope.GetNameScope(parent)?.FindByName(name);
                    if (value != null)
                        return value;
                }
                throw new KeyNotFoundException($"Can not find the object referenced by `{name}`");
            }
        }
    }
}
