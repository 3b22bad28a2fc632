/*
 * Drives the scan tab from the outcome of a subscription check and a camera permission request.
 * The check command is built with AskForCamera as its delegate. Its Executing event puts the view
 * into a busy state with every view flag and the camera flag cleared, and its Executed event turns
 * the boolean result into either the scanner view or the activation view. AskForCamera keeps its
 * own re-entry flag, may send the user to the app's settings, and answers true only when both
 * camera access and a subscription are present.
 */
using System.Threading.Tasks;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Shared.Localization;
using Xamarin.Essentials;
using Command = Xamarin.Forms.Command;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.ViewModels
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class ScanPageViewModel : BaseViewModel
    {
        private bool _isScannerViewAvailable;
        private bool _isActivationViewAvailable;
        private bool _validSubscription;
        private bool _hasCameraAccess;
        private bool _isRequestingCameraAccess;
        public CheckSubscriptionCommand CheckSubscriptionCommand { get; }


        public bool IsScannerViewAvailable
        {
            get => _isScannerViewAvailable;
            set
            {
                if (_isScannerViewAvailable == value)
                    return;

                _isScannerViewAvailable = value;
                OnPropertyChanged(nameof(IsScannerViewAvailable));
            }
        }

        public bool IsActivationViewAvailable
        {
            get => _isActivationViewAvailable;
            set
            {
                if (_isActivationViewAvailable == value)
                    return;

                _isActivationViewAvailable = value;
                OnPropertyChanged(nameof(IsActivationViewAvailable));
            }
        }

        public bool ValidSubscription
        {
            get => _validSubscription;
            set
            {
                if (_validSubscription == value)
                    return;

                _validSubscription = value;
                OnPropertyChanged(nameof(ValidSubscription));
            }
        }

        public bool HasCameraAccess
        {
            get => _hasCameraAccess;
            set
            {
                if (_hasCameraAccess == value)
                    return;

                _hasCameraAccess = value;
                OnPropertyChanged(nameof(HasCameraAccess));
            }
        }

        public bool IsRequestingCameraAccess
        {
            get => _isRequestingCameraAccess;
            set
            {
                if (_isRequestingCameraAccess == value)
                    return;

                _isRequestingCameraAccess = value;
                OnPropertyChanged(nameof(IsRequestingCameraAccess));
            }
        }

        public ScanPageViewModel()
        {
            this.Title = Views.Mobile_Tab_Borne;
            this.CheckSubscriptionCommand = new CheckSubscriptionCommand(AskForCamera);
            this.CheckSubscriptionCommand.Executing += StatusChanged;
            this.CheckSubscriptionCommand.Executed += this.CheckSubscriptionCommand_Executed;
        }

        /// <summary>
        /// The method has no await, so the flags are set synchronously and the Task the handlers
        /// discard is already complete. Null means a check is running; true shows the scanner and
        /// hides activation, and false does the reverse. HasCameraAccess is cleared only by the
        /// null case and set again only by AskForCamera.
        /// </summary>
        private async Task LoadStatus(bool? isValid)
        {
            if (isValid == null)
            {
                IsBusy = true;
                IsActivationViewAvailable = false;
                IsScannerViewAvailable = false;
                ValidSubscription = false;
                HasCameraAccess = false;
            }
            else
            {
                IsBusy = false;
                IsActivationViewAvailable = !isValid.Value;
                ValidSubscription = isValid.Value;
                IsScannerViewAvailable = isValid.Value;
            }
        }


        private async Task<bool> AskForCamera(bool hasSubscription)
        {
            // A call made while a request is in progress, including while the settings alert is
            // open, returns false at once without prompting.
            if (IsRequestingCameraAccess)
                return false;

            IsRequestingCameraAccess = true;

            var cameraAvailability = await PermissionHelper.AskForCameraAvailability();
            // DisplayAlert returns true for its accept button, here the settings label, and only
            // then does AppInfo open the app's system settings page. Cancel leaves access denied.
            if (!cameraAvailability)
                if (await Application.Current.MainPage.DisplayAlert(Views.Camera_Needed, Views.Camera_Messages_Request,
                    Views.Common_Settings, Views.Common_Cancel))
                    AppInfo.ShowSettingsUI();

            HasCameraAccess = cameraAvailability;

            IsRequestingCameraAccess = false;

            // Access granted without a subscription still yields false: camera true and
            // subscription false gives false.
            return cameraAvailability && hasSubscription;
        }

        private void StatusChanged(object sender, ResultEventArgs<object> args)
        {
            LoadStatus(null);
        }

        private void CheckSubscriptionCommand_Executed(object sender, ResultEventArgs<bool> args)
        {
            LoadStatus(args.Value);
        }
    }
}
