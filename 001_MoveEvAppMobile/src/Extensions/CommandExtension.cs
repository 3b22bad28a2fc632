using System.Windows.Input;

namespace Move.EvApp.Mobile.Extensions
{
    public static class CommandExtension
    {
        /// <summary>
        /// Invokes the actual <see cref="ICommand.Execute(object)"/> on a command, but only if it can be executed.
        /// </summary>
        /// <returns>Returns <code>true</code> if the command was actually executed, <code>false</code> otherwise.</returns>
        public static bool TryExecute(this ICommand command, object parameter = null)
        {
            // The same parameter is used for both the check and the call.
            if (command.CanExecute(parameter))
            {
                command.Execute(parameter);
                return true;
            }
            return false;
        }
    }
}
