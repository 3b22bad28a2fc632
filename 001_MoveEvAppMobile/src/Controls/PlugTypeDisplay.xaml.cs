/*
 * A Xamarin.Forms view shows a plug type and colours it by availability. Callers set PlugType and
 * the write-only PlugAvailability. GetAvailabilityColor turns the availability into a Color, which
 * is stored in the bindable PlugAvailabilityColor for the XAML side to bind to. Both bindable
 * setters write and raise a change notice only when the new value differs.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Move.EvApp.Shared.DTOs.Enums;

namespace Move.EvApp.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlugTypeDisplay : ContentView
    {
        private readonly Color GreenPlugColor = Color.FromHex("44AB37");
        private readonly Color RedPlugColor = Color.FromHex("c00000");
        private readonly Color GreyPlugColor = Color.FromHex("606060");

        public PlugTypeDisplay()
        {
            InitializeComponent();
        }

        public static readonly BindableProperty PlugTypeProperty = BindableProperty.Create(
            propertyName: nameof(PlugType),
            returnType: typeof(PlugType),
            declaringType: typeof(PlugTypeDisplay),
            defaultValue: default(PlugType),
            defaultBindingMode: BindingMode.OneWay);

        public PlugType PlugType
        {
            get
                { return (PlugType) GetValue(PlugTypeProperty); }

            set
            {
                // Comparing first skips SetValue and the extra notice when the same plug type is
                // set again.
                if (PlugType != value)
                {
                    SetValue(PlugTypeProperty, value);
                    OnPropertyChanged();
                }
            }
        }
        
        /// <summary>
        /// Backs PlugAvailabilityColor; until an availability is set, the colour is 807f80, a
        /// different hex value from GreyPlugColor.
        /// </summary>
        public static readonly BindableProperty PlugAvailabilityProperty = BindableProperty.Create(
            propertyName: nameof(PlugAvailabilityColor),
            returnType: typeof(Color),
            declaringType: typeof(Color),
            defaultValue: Color.FromHex("807f80"),
            defaultBindingMode: BindingMode.OneWay);
        
        /// <summary>
        /// There is no getter, so the availability itself is not kept; only the colour derived from
        /// it is stored.
        /// </summary>
        public AvailabilityType PlugAvailability
        {
            set
            {
                // Occupied is drawn the same as Available, so in use reads as green and unknown
                // as grey.
                if (value == AvailabilityType.Occupied)
                {
                    PlugAvailabilityColor = GetAvailabilityColor(AvailabilityType.Available);
                }
                else if (value == AvailabilityType.Unknown)
                {
                    PlugAvailabilityColor = GetAvailabilityColor(AvailabilityType.Unknown);
                }
                else
                {
                    // Available, OutOfService and any other value go straight to the lookup, so a
                    // value outside the listed cases gives black.
                    PlugAvailabilityColor = GetAvailabilityColor(value);
                }
            }
        }
        
        public Color PlugAvailabilityColor
        {
            get
                { return (Color) GetValue(PlugAvailabilityProperty); }

            set
            {
                if (PlugAvailabilityColor != value)
                {
                    SetValue(PlugAvailabilityProperty, value);
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Maps a state to one of the three fixed colours; for example, OutOfService returns
        /// RedPlugColor (c00000), and Available or Occupied return GreenPlugColor.
        /// </summary>
        private Color GetAvailabilityColor(AvailabilityType availabilityType)
        {
            switch (availabilityType)
            {
                case AvailabilityType.Available:
                case AvailabilityType.Occupied:
                    return GreenPlugColor;
                
                case AvailabilityType.OutOfService:
                    return RedPlugColor;    
                
                case AvailabilityType.Unknown:
                    return GreyPlugColor;
                
                default:
                    return Color.Black; 
            }
        }
    }
}
