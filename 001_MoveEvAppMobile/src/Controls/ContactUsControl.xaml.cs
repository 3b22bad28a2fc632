/*
 * Hosts a help request object as a bindable property so a page can bind one into this view's XAML
 * layout.
 */
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Commands.OpenPage;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactUsControl : ContentView
    {
        #region Bindable Properties
        /// <summary>
        /// One-way by default: values flow from the binding source into the control, not back.
        /// </summary>
        public static readonly BindableProperty HelpRequestProperty = BindableProperty.Create(
            nameof(HelpRequest), typeof(HelpRequestDTO), typeof(ContactUsControl), defaultBindingMode: BindingMode.OneWay);

        public HelpRequestDTO HelpRequest
        {
            get => (HelpRequestDTO)GetValue(HelpRequestProperty);
            set
            {
                // An equal value returns early, skipping both the set and the change notification.
                if (Equals(HelpRequest, value))
                    return;

                SetValue(HelpRequestProperty, value);
                OnPropertyChanged();
            }
        }
        #endregion Bindable Properties

        public ContactUsControl()
        {
            InitializeComponent();
        }
    }
}
