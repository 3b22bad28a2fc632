using System;
using System.Windows.Input;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// A command that runs an action, when the parameter passes the check if one is given.
    /// </summary>
    public class BaseCommand : ICommand
    {
        private readonly Action<object> _action;
        private readonly Func<object, bool> _canExecute;

        public BaseCommand(Action<object> action, Func<object, bool> canExecute = null)
        {
            _action = action;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => _canExecute?.Invoke(parameter) ?? true;

        public void Execute(object parameter) => _action(parameter);
    }
}
