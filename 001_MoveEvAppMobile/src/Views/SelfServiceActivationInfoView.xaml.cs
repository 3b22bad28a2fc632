/*
 * A scrollable Xamarin.Forms view with a compiled XAML layout, exposing three nullable boolean
 * bindable properties (subscription validity, camera access, session page) that default to null
 * and bind one-way. Each property's CLR wrapper ignores assignments equal to the current value,
 * otherwise stores through SetValue and raises a change notification. The view also exposes a
 * subscription command, a MainViewModel taken from the DI container, and a click handler that
 * opens the app's system settings page.
 */
using System;
using System.Windows.Input;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelfServiceActivationInfoView : ScrollView
    {
        /// <summary>
        /// A null default keeps the "not known yet" state distinct from an explicit false.
        /// </summary>
        public static readonly BindableProperty ValidSubscriptionProperty =
            BindableProperty.Create(
                nameof(ValidSubscription),
                typeof(bool?),
                typeof(SelfServiceActivationInfoView),
                null,
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: null);
        public bool? ValidSubscription
        {
            get { return (bool?)GetValue(ValidSubscriptionProperty); }
            set
            {
                // Nullable comparison treats null == null as equal, so assigning null twice is a
                // no-op; bindings call SetValue directly and skip this check.
                if (ValidSubscription == value)
                    return;

                SetValue(ValidSubscriptionProperty, value);
                // CallerMemberName fills in "ValidSubscription", so no name string is passed.
                OnPropertyChanged();
            }
        }
        public static readonly BindableProperty HasCameraAccessProperty =
            BindableProperty.Create(
                nameof(HasCameraAccess),
                typeof(bool?),
                typeof(SelfServiceActivationInfoView),
                null,
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: null);
        public bool? HasCameraAccess
        {
            get { return (bool?)GetValue(HasCameraAccessProperty); }
            set
            {
                if (HasCameraAccess == value)
                    return;

                SetValue(HasCameraAccessProperty, value);
                OnPropertyChanged();
            }
        }


        public static readonly BindableProperty IsSessionPageProperty =
            BindableProperty.Create(
                nameof(IsSessionPage),
                typeof(bool?),
                typeof(SelfServiceActivationInfoView),
                null,
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: null);
        public bool? IsSessionPage
        {
            get { return (bool?)GetValue(IsSessionPageProperty); }
            set
            {
                if (IsSessionPage == value)
                    return;

                SetValue(IsSessionPageProperty, value);
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Each view instance gets its own command object.
        /// </summary>
        public ICommand SelectSubscriptionCommand { get; } = new SelectSubscriptionCommand();

        public HelpRequestDTOTopic TopicSelected { get; }

        /// <summary>
        /// Runs as a field initializer, before the constructor body, once per view.
        /// </summary>
        public MainViewModel MainViewModel { get; } = DI.Get<MainViewModel>();

        public SelfServiceActivationInfoView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the OS settings page for this app, where the user can change permissions such as
        /// camera access.
        /// </summary>
        private async void AuthorizeCamera_Clicked(object sender, EventArgs e)
        {
            AppInfo.ShowSettingsUI();
        }
    }
}
