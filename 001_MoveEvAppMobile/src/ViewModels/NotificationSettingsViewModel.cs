/*
 * Holds a driver's contact record beside two editable flags for SMS and mail notifications about
 * recharges, and reports whether the flags differ from the record. LoadAsync fetches the record
 * and seeds both flags from it. SaveWithoutReloading hands the record to the update command and
 * reseeds the flags when that succeeds. ContactHasBeenModified changes only when
 * EvaluateModifications runs, not when a flag is set, so a caller that edits a flag must call it
 * to refresh the comparison.
 */
namespace Move.EvApp.Mobile.ViewModels
{
    using System.Threading.Tasks;
    using Generated.Portal.V1;
    using Commands;
    using Extensions;
    using Services;
    using Services.Interfaces;

    public class NotificationSettingsViewModel : BaseViewModel
    {
        private bool _contactHasBeenModified;
        private bool? _smsActive;
        private bool? _mailActive;
        private ContactDTO _generalContactDriver;
        private bool _isLoading;

        public bool ContactHasBeenModified
        {
            get => _contactHasBeenModified;
            set
            {
                if (_contactHasBeenModified == value)
                    return;

                _contactHasBeenModified = value;
                OnPropertyChanged(nameof(ContactHasBeenModified));
            }
        }

        public bool? SmsActive
        {
            get => _smsActive;
            set
            {
                if (SmsActive == value)
                    return;

                _smsActive = value;
                OnPropertyChanged(nameof(SmsActive));
            }
        }

        public bool? MailActive
        {
            get => _mailActive;
            set
            {
                if (MailActive == value)
                    return;

                _mailActive = value;
                OnPropertyChanged(nameof(MailActive));
            }
        }

        public ContactDTO GeneralContactDriver
        {
            get => _generalContactDriver;
            set
            {
                if (Equals(_generalContactDriver, value))
                    return;

                _generalContactDriver = value;
                OnPropertyChanged(nameof(GeneralContactDriver));
            }
        }

        public async Task LoadAsync()
        {
            IsLoading = true;
            // The record is stored before the flags are seeded because EvaluateModifications reads
            // it. An exception from the fetch propagates to the caller with IsLoading still true.
            GeneralContactDriver = await DI.Get<IDriverServiceClient>().GetDriverDetails();
            SmsActive = GeneralContactDriver.SmsForRecharges;
            MailActive = GeneralContactDriver.MailForRecharges;
            EvaluateModifications();
            IsLoading = false;
        }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value)
                    return;

                _isLoading = value;
                OnPropertyChanged(nameof(IsLoading));
            }
        }

        public void EvaluateModifications()
        {
            // This is a nullable comparison. A null flag counts as modified against any non-null
            // field, and SmsActive true with SmsForRecharges false gives true.
            ContactHasBeenModified = SmsActive != GeneralContactDriver.SmsForRecharges || MailActive != GeneralContactDriver.MailForRecharges;
        }

        public void SaveWithoutReloading()
        {
            // The command gets the record, not the flags. Only on success are the flags reset from
            // the record, which makes EvaluateModifications return false.
            if (new UpdateNotificationSettingsCommand().TryExecute(GeneralContactDriver))
            {
                IsLoading = true;
                SmsActive = GeneralContactDriver.SmsForRecharges;
                MailActive = GeneralContactDriver.MailForRecharges;
                EvaluateModifications();
                IsLoading = false;
            }
        }
    }
}
