/*
 * Builds the map legends page in code. It first fills a page-level resource dictionary with label
 * and image styles. It then adds a scrolling stack of sections, each a bold title and a two-column
 * grid that pairs an icon file with a translated description. Resource values are resolved once,
 * through FindResource, when each style or element is created, and all visible text comes from
 * TranslateExtension keys.
 */
using Move.EvApp.Mobile.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlFilePath("Views\\AboutMapLegendsPage.xaml")]
    public partial class AboutMapLegendsPage : ContentPage
    {
        /// <summary>
        /// Styles must be added to Resources before the elements below look them up through
        /// FindResource. Title styles also read Primary and TitleFontSize, so those keys must
        /// already be resolvable.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            Resources = resources;
            resources.Add("LegendsTitleStyleFirst", CreateTitleStyle(new Thickness(0, 15, 0, 0)));
            resources.Add("LegendsTitleStyle", CreateTitleStyle(new Thickness(0, 25, 0, 0)));
            resources.Add("SampleIconStyle", CreateIconStyle(40));
            resources.Add("SmallerSampleIconStyle", CreateIconStyle(35));

            var descriptionStyle = new Style(typeof(Label));
            descriptionStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            descriptionStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = FindResource("TextFontSize") });
            descriptionStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindResource("LightTextColor") });
            descriptionStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(15, 15, 15, 0) });
            resources.Add("DescriptionStyle", descriptionStyle);

            Title = Translate("Views.About_Legends");
            Style = (Style)FindResource("DefaultPage");

            var scrollView = new ScrollView
            {
                BackgroundColor = (Color)FindResource("Secondary")
            };

            var stack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(15)
            };

            stack.Children.Add(CreateTitle("LegendsTitleStyleFirst", "Views.Legends_Title_Color"));
            stack.Children.Add(CreateLegendGrid(3,
                ("legends_Green.png", "Views.Legends_Color_Available"),
                ("legends_Red.png", "Views.Legends_Color_Occupied"),
                ("legends_Grey.png", "Views.Legends_Color_OutOfService")));

            stack.Children.Add(CreateTitle("LegendsTitleStyle", "Views.Legends_Title_Speed"));
            stack.Children.Add(CreateLegendGrid(4,
                ("legends_VerySlow.png", "Views.Legends_Speed_VerySlow"),
                ("legends_Slow.png", "Views.Legends_Speed_Slow"),
                ("legends_Medium.png", "Views.Legends_Speed_Medium"),
                ("legends_Fast.png", "Views.Legends_Speed_Fast")));

            stack.Children.Add(CreateTitle("LegendsTitleStyle", "Views.Legends_Title_IsMove"));
            stack.Children.Add(CreateLegendGrid(4,
                ("legends_Move.png", "Views.Legends_IsMove_Move"),
                ("legends_Misc.png", "Views.Legends_IsMove_Misc")));

            stack.Children.Add(CreateTitle("LegendsTitleStyle", "Views.Legends_Title_PlugTypes"));
            stack.Children.Add(CreateLegendGrid(5,
                ("ic_CCS_Combo_2_Plug_Cable_Attached.png", "Views.Legends_PlugType_CCSCombo2CableAttached"),
                ("ic_Type_1_Connector_Cable_Attached.png", "Views.Legends_PlugType_Type1ConnectorCableAttached"),
                ("ic_Type_2_Connector_Cable_Attached.png", "Views.Legends_PlugType_Type2ConnectorCableAttached"),
                ("ic_Type_2_Outlet.png", "Views.Legends_PlugType_Type2Outlet"),
                ("ic_CHAdeMO.png", "Views.Legends_PlugType_CHAdeMO")));

            scrollView.Content = stack;
            Content = scrollView;
        }

        /// <summary>
        /// An instance method because FindResource reads the page's Resources. Primary and
        /// TitleFontSize are copied into the setters now, so later changes to those resources do
        /// not reach titles already built.
        /// </summary>
        private Style CreateTitleStyle(Thickness margin)
        {
            var style = new Style(typeof(Label));
            style.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            style.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindResource("Primary") });
            style.Setters.Add(new Setter { Property = View.MarginProperty, Value = margin });
            style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = FindResource("TitleFontSize") });
            return style;
        }

        /// <summary>
        /// Every legend icon ends up with SampleIconStyle, height 40, because CreateLegendGrid
        /// looks up only that key.
        /// </summary>
        private static Style CreateIconStyle(double height)
        {
            var style = new Style(typeof(Image));
            style.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = height });
            style.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(15, 15, 15, 0) });
            return style;
        }

        private Label CreateTitle(string styleKey, string textKey)
        {
            return new Label
            {
                Style = (Style)FindResource(styleKey),
                Text = Translate(textKey),
                VerticalTextAlignment = TextAlignment.Center
            };
        }

        /// <summary>
        /// rowCount only sets how many Auto rows exist. Entries beyond it still get a row index,
        /// and unused rows stay Auto and empty. For example, the network section passes 4 with 2
        /// entries.
        /// </summary>
        private Grid CreateLegendGrid(int rowCount, params (string Icon, string TextKey)[] entries)
        {
            var grid = new Grid();
            // The Auto column fits the widest icon, and the Star column gives the descriptions the
            // rest of the width.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            for (var i = 0; i < rowCount; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            for (var row = 0; row < entries.Length; row++)
            {
                var icon = new Image
                {
                    Source = entries[row].Icon,
                    Style = (Style)FindResource("SampleIconStyle")
                };
                Grid.SetColumn(icon, 0);
                // An entry's position is its row: the plug-type section puts its five entries in
                // rows 0 to 4.
                Grid.SetRow(icon, row);
                grid.Children.Add(icon);

                var description = new Label
                {
                    Style = (Style)FindResource("DescriptionStyle"),
                    Text = Translate(entries[row].TextKey)
                };
                Grid.SetColumn(description, 1);
                Grid.SetRow(description, row);
                grid.Children.Add(description);
            }

            return grid;
        }

        /// <summary>
        /// Looks in the page's own dictionary first, then the application's. The indexer on
        /// Application.Current.Resources throws if the key is in neither, so every key used here
        /// must exist in one of them.
        /// </summary>
        private object FindResource(string key)
        {
            // The page dictionary exists once InitializeComponent has assigned it, so styles added
            // there are found here. Keys not added there, such as Primary, fall through to the
            // application.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }

        private static string Translate(string key)
        {
            // ProvideValue is called with a null service provider, so the extension must not
            // depend on one.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }
    }
}
