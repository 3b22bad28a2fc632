/*
 * Builds in code the row view for an activated pack: a ContentView with its own name scope,
 * holding a header with the pack name and renewal text, and under it a bindable list of
 * consumptions. PacksPage passes itself as the loader's only parent. FindResource looks up styles,
 * colors and converters in those parents before falling back to the application's resources. The
 * consumption list gets its own DataTemplate, whose loader receives the enclosing elements placed
 * in front of the parents and asks the page's CreateConsumptionTemplate for each item's view.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Move.EvApp.Mobile.Views {
    
    
    /// <summary>
    /// PacksPage
    /// </summary>
    public partial class PacksPage : global::Xamarin.Forms.ContentPage {
        
        /// <summary>
        /// A row of an activated pack, auto-renewed or not: its name, renewal and consumptions.
        /// </summary>
        private object CreateActivatedAutorenewedPackView() => new ActivatedPackItemTemplate { parentValues = new object[] { this }, root = this }.LoadDataTemplate();

        /// <summary>
        /// Activation packs reuse the same row layout as auto-renewed packs.
        /// </summary>
        private object CreateActivatedActivationPackView() => CreateActivatedAutorenewedPackView();

        private sealed partial class ActivatedPackItemTemplate {
            /// <summary>
            /// Elements that FindResource searches in array order, so earlier entries take
            /// precedence over later ones.
            /// </summary>
            internal object[] parentValues;
            internal PacksPage root;

            internal object LoadDataTemplate()
            {
                ContentView row = new ContentView();
                // Each row gets its own name scope, so named elements inside one row do not clash
                // with those in another row.
                NameScope.SetNameScope(row, new NameScope());
                row.Style = (Style)FindResource("RowStyle");

                StackLayout header = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                Label nameLabel = new Label
                {
                    TextColor = (Color)FindResource("Primary"),
                    Margin = new Thickness(0, 10, 0, 0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Style = (Style)FindResource("PackTitle")
                };
                nameLabel.SetBinding(Label.TextProperty, "Name");
                header.Children.Add(nameLabel);

                Label renewalLabel = new Label
                {
                    Margin = new Thickness(0, 0, 0, 10),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Style = (Style)FindResource("SubscriptionLabel")
                };
                // The "." path passes the whole pack object to the converter rather than one
                // property, so the renewal text can be built from several of its fields.
                renewalLabel.SetBinding(Label.TextProperty, new Binding(".", converter: (IValueConverter)FindResource("PackRenewalNameConverter")));
                renewalLabel.FontSize = (OnPlatform<double>)FindResource("TinyFontSize");
                header.Children.Add(renewalLabel);

                StackLayout content = new StackLayout();
                content.Children.Add(header);

                StackLayout consumptions = new StackLayout();
                consumptions.SetBinding(BindableLayout.ItemsSourceProperty, "Consumptions");

                DataTemplate consumptionTemplate = new DataTemplate();
                // Four slots are reserved at the front for the new template, the list, the content
                // stack and the row, followed by the existing parents. For example, with
                // parentValues = [page] the array becomes [template, consumptions, content, row,
                // page], with length 5.
                object[] templateParents = new object[parentValues.Length + 4];
                Array.Copy(parentValues, 0, templateParents, 4, parentValues.Length);
                templateParents[0] = consumptionTemplate;
                templateParents[1] = consumptions;
                templateParents[2] = content;
                templateParents[3] = row;
                ConsumptionItemTemplate consumptionLoader = new ConsumptionItemTemplate
                {
                    parentValues = templateParents,
                    root = root
                };
                ((IDataTemplate)consumptionTemplate).LoadTemplate = consumptionLoader.LoadDataTemplate;
                // Each element of the bound Consumptions collection becomes one child, built
                // through this template.
                consumptions.SetValue(BindableLayout.ItemTemplateProperty, consumptionTemplate);
                content.Children.Add(consumptions);

                row.SetValue(ContentView.ContentProperty, content);
                return row;
            }

            private object FindResource(string key)
            {
                foreach (object parent in parentValues)
                {
                    // Only VisualElement parents are searched, so the DataTemplate in slot 0 is
                    // passed over. The first parent holding the key wins.
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                        return value;
                }
                // The application-level dictionary is consulted only when no parent defines the
                // key.
                return Application.Current.Resources[key];
            }

            internal sealed partial class ConsumptionItemTemplate {
                internal object[] parentValues;
                internal PacksPage root;

                /// <summary>
                /// Every consumption item gets new content from the page's own template, so the
                /// item layout is defined on PacksPage rather than here.
                /// </summary>
                internal object LoadDataTemplate() => root.CreateConsumptionTemplate().CreateContent();
            }
        }
    }
}
