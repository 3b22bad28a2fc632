using System.Windows.Input;

namespace Move.EvApp.Mobile.Behaviors
{
    /// <summary>
    /// Runs a command for an event notification.
    /// </summary>
    public interface ICommandExecutor
    {
        void Execute(ICommand command, object parameter, object eventArgs);
    }

    /// <summary>
    /// Runs the command with the parameter when it can run; a missing command does nothing.
    /// </summary>
    public class CommandExecutor : ICommandExecutor
    {
        public void Execute(ICommand command, object parameter, object eventArgs)
        {
            if (command?.CanExecute(parameter) == true)
            {
                command.Execute(parameter);
            }
        }
    }
}
