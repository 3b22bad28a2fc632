using System.Collections.Generic;
using System.Linq;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Plugs;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Controls
{
    /// <summary>
    /// A hub in short: its name, address, distance from the device and plug types.
    /// </summary>
    public class StationPreview : ContentView
    {
        public static readonly BindableProperty HubToDisplayProperty =
            BindableProperty.Create(nameof(HubToDisplay), typeof(IHubLightDto), typeof(StationPreview), propertyChanged: (b, o, n) => ((StationPreview)b).Update());

        public static readonly BindableProperty GeoDistanceProperty =
            BindableProperty.Create(nameof(GeoDistance), typeof(double?), typeof(StationPreview), propertyChanged: (b, o, n) => ((StationPreview)b).Update());

        public static readonly BindableProperty PlugsProperty =
            BindableProperty.Create(nameof(Plugs), typeof(IEnumerable<PlugDto>), typeof(StationPreview), propertyChanged: (b, o, n) => ((StationPreview)b).Update());

        private readonly Label _name = new Label { FontAttributes = FontAttributes.Bold };
        private readonly Label _address = new Label();
        private readonly Label _distance = new Label();
        private readonly StackLayout _plugs = new StackLayout { Orientation = StackOrientation.Horizontal };

        public StationPreview()
        {
            Content = new StackLayout { Padding = 10, Children = { _name, _address, _distance, _plugs } };
        }

        public IHubLightDto HubToDisplay
        {
            get => (IHubLightDto)GetValue(HubToDisplayProperty);
            set => SetValue(HubToDisplayProperty, value);
        }

        public double? GeoDistance
        {
            get => (double?)GetValue(GeoDistanceProperty);
            set => SetValue(GeoDistanceProperty, value);
        }

        public IEnumerable<PlugDto> Plugs
        {
            get => (IEnumerable<PlugDto>)GetValue(PlugsProperty);
            set => SetValue(PlugsProperty, value);
        }

        private void Update()
        {
            _name.Text = HubToDisplay?.Name;
            _address.Text = HubToDisplay?.Address;
            _distance.Text = GeoDistance.HasValue ? string.Format(Shared.Localization.Views.Km_Format, GeoDistance.Value.ToString("F1")) : null;
            _plugs.Children.Clear();
            foreach (var type in (Plugs ?? Enumerable.Empty<PlugDto>()).Select(p => p.PlugType).Distinct())
            {
                _plugs.Children.Add(new PlugTypeDisplay { PlugType = type });
            }
        }
    }

    /// <summary>
    /// A button made of an image and a text in a frame.
    /// </summary>
    public class IconButtonControl : ContentView
    {
        public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(ImageSource), typeof(IconButtonControl));
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(IconButtonControl));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(IconButtonControl), Color.Default);
        public static readonly BindableProperty FrameBackgroundColorProperty = BindableProperty.Create(nameof(FrameBackgroundColor), typeof(Color), typeof(IconButtonControl), Color.Default);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(System.Windows.Input.ICommand), typeof(IconButtonControl));
        public static readonly BindableProperty CommandParamProperty = BindableProperty.Create(nameof(CommandParam), typeof(object), typeof(IconButtonControl));

        public IconButtonControl()
        {
            var image = new Image { HeightRequest = 25 };
            image.SetBinding(Xamarin.Forms.Image.SourceProperty, new Binding(nameof(Image), source: this));
            var label = new Label { VerticalOptions = LayoutOptions.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            var frame = new Frame { Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { image, label } } };
            frame.SetBinding(BackgroundColorProperty, new Binding(nameof(FrameBackgroundColor), source: this));
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Command), source: this));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(CommandParam), source: this));
            frame.GestureRecognizers.Add(tap);
            Content = frame;
        }

        public ImageSource Image
        {
            get => (ImageSource)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color FrameBackgroundColor
        {
            get => (Color)GetValue(FrameBackgroundColorProperty);
            set => SetValue(FrameBackgroundColorProperty, value);
        }

        public System.Windows.Input.ICommand Command
        {
            get => (System.Windows.Input.ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParam
        {
            get => GetValue(CommandParamProperty);
            set => SetValue(CommandParamProperty, value);
        }
    }

    /// <summary>
    /// A station of a hub: its name, availability, power and plug types.
    /// </summary>
    public class StationDetails : ContentView
    {
        private Shared.DTOs.Stations.StationDto _station;

        public Shared.DTOs.Stations.StationDto Station
        {
            get => _station;
            set
            {
                _station = value;
                var plugs = new StackLayout { Orientation = StackOrientation.Horizontal };
                foreach (var type in value?.Plugs ?? new Shared.DTOs.Enums.PlugType[0])
                {
                    plugs.Children.Add(new PlugTypeDisplay { PlugType = type });
                }

                Content = new StackLayout
                {
                    Children =
                    {
                        new Label { Text = value?.Name, FontAttributes = FontAttributes.Bold },
                        new Label { Text = Shared.Extensions.LocalizationExtensions.GetLocalizedDescription(value?.Availability ?? default) },
                        new Label { Text = string.Format(Shared.Localization.Views.Kw_Format, value?.PowerSupplied) },
                        plugs
                    }
                };
            }
        }
    }
}
