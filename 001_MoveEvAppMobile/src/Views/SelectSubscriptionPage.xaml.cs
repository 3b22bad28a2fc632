/*
 * Shows a list of subscriptions, loads them through the view model when the page appears, and
 * hands the chosen one to OnSelectionChanged listeners after the page closes itself. IsModal
 * decides whether the page leaves via the modal stack or the normal navigation stack. Selection is
 * driven by toggling a Switch whose binding context is a SubscriptionDTO.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectSubscriptionPage : ContentPage
    {
        #region Properties

        /// <summary>
        /// Raised only after the page has been popped; the argument can be null when the list was
        /// empty.
        /// </summary>
        public event EventHandler<SubscriptionDTO> OnSelectionChanged;
        private SelectSubscriptionViewModel _vm;
        public SelectSubscriptionViewModel Vm
        {
            get => _vm;
            set
            {
                if (Equals(_vm, value)) 
                    return;
                _vm = value;
                OnPropertyChanged();
            }
        }

        private bool _isModal;
        public bool IsModal
        {
            get => _isModal;
            set
            {
                if (_isModal == value)
                    return;
                _isModal = value;
                OnPropertyChanged();
            }
        }
        #endregion
        
        public SelectSubscriptionPage(SelectSubscriptionViewModel viewModel, bool isModal = false)
        {
            InitializeComponent();
            
            this.LoadNotch();

            Vm = viewModel;
            BindingContext = Vm;
            
            IsModal = isModal;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            IsBusy = true;
            await Vm.Load();
            IsBusy = false;

            // A null list means there is nothing to show, so the page closes itself, first
            // checking that it is on the stack it will pop. A modal page with zero or one entry
            // selects at once, so with zero entries FirstOrDefault passes null.
            if (Vm.Elements == null)
            {
                if (IsModal && Navigation.ModalStack.Any(e => e == this))
                    await Navigation.PopModalAsync();
                
                else if (Navigation.NavigationStack.Any(e => e == this)) 
                    await Navigation.PopAsync();
            }
            else if (IsModal && Vm.Elements.Count <= 1)
                await ItemSelected(this, Vm.Elements.FirstOrDefault());
        }

        #region Methods

        /// <summary>
        /// Toggled handler that only awaits the Task-returning version below.
        /// </summary>
        public async void OnActivation(object sender, ToggledEventArgs e)
        {
            await OnActivationAsync(sender, e);
        }

        private async Task OnActivationAsync(object sender, ToggledEventArgs e)
        {
            var subscription = ((Switch) sender).BindingContext as SubscriptionDTO;
            var current = DI.Get<MainViewModel>().Subscription;

            // Switching off, or toggling the subscription that is already current, selects nothing
            // and sets the toggled item's flag back to true.
            if (!e.Value || (current != null && current.SubscriptionId == subscription.SubscriptionId))
            {
                subscription.IsCurrentActiveInApp = true;
            }
            else
            {
                // The previous subscription loses its active mark before the new one is passed on.
                if (current != null)
                    current.IsCurrentActiveInApp = false;

                await ItemSelected(sender, subscription);
            }
        }

        private async Task ItemSelected(object sender, SubscriptionDTO subscription = null)
        {
            // Both branches pop first, so listeners run once this page is gone.
            if (IsModal)
            {
                await Navigation.PopModalAsync();
                OnSelectionChanged?.Invoke(sender, subscription);
            }
            else
            {
                await Navigation.PopAsync();
                OnSelectionChanged?.Invoke(sender, subscription);
            }
        }
        #endregion
    }
}
