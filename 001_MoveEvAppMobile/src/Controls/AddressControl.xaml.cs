/*
 * A Xamarin.Forms view that exposes a bindable address value for its XAML layout to display.
 */
using Move.EvApp.Generated.Portal.V1;
using Move.EvApp.Mobile.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressControl : ContentView
    {
        public AddressDTO Address
        {
            get => (AddressDTO)GetValue(AddressProperty);
            set
            {
                // Uses object.Equals, so an equal value sets nothing and raises no change
                // notification.
                if (Equals(Address, value))
                {
                    return;
                }

                SetValue(AddressProperty, value);
                OnPropertyChanged(nameof(Address));
            }
        }

        /// <summary>
        /// Bindings write through this property directly, bypassing the setter's check; TwoWay
        /// sends changes back to the bound source.
        /// </summary>
        public static readonly BindableProperty AddressProperty = BindableProperty.Create(nameof(Address),
            typeof(AddressDTO), typeof(AddressControl), defaultBindingMode: BindingMode.TwoWay);

        public AddressControl()
        {
            InitializeComponent();
        }
    }
}
