/*
 * Sends the recharge notification choices, taken from the ContactDTO parameter, to the driver
 * service.
 */
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V1;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Sends the driver's choice of notifications: SMS and e-mail for recharges.
    /// </summary>
    public class UpdateNotificationSettingsCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => parameter is ContactDTO;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var contact = (ContactDTO)parameter;
            // Only the SMS and mail flags for recharges are copied; no other contact field is
            // sent.
            await DI.Get<IDriverServiceClient>().UpdateNotificationSettings(new NotificationSettingsDTO
            {
                SmsForRecharges = contact.SmsForRecharges,
                MailForRecharges = contact.MailForRecharges
            });
            // True is returned once the call completes; a failing call throws instead.
            return true;
        }
    }
}
