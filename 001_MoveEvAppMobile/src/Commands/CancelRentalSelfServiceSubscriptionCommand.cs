/*
 * Cancels the self-service rental subscription whose id is the parameter. Any failure of the call
 * becomes false, and the callback is told the outcome before it is returned.
 */
using System;
using System.Threading.Tasks;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Cancels a self-service rental subscription; the callback learns whether it worked.
    /// </summary>
    public class CancelRentalSelfServiceSubscriptionCommand : AbstractCommand
    {
        private readonly Func<bool, Task> _onCompleted;

        public CancelRentalSelfServiceSubscriptionCommand(Func<bool, Task> onCompleted) => _onCompleted = onCompleted;

        /// <summary>
        /// Both int and long ids pass this check, and Convert.ToInt64 below widens either.
        /// </summary>
        protected override bool CanExecuteAction(object parameter) => parameter is long || parameter is int;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var success = true;
            // Exceptions are swallowed here, so callers learn of a failure only through the
            // callback and the false result.
            try
            {
                await DI.Get<IDriverServiceClient>().CancelRentalSelfServiceSubscription(Convert.ToInt64(parameter));
            }
            catch (Exception)
            {
                success = false;
            }

            await _onCompleted(success);
            return success;
        }
    }
}
