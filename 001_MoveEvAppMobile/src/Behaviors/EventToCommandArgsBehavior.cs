/*
 * Forwards a notification received from a VisualElement to a bound ICommand. The command and its
 * parameter are bindable properties set from XAML or bindings. When the event fires, a replaceable
 * executor runs the command. It passes the configured parameter, or the event args themselves when
 * no parameter is set.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.BehaviorsPack;
using Xamarin.Forms.Internals;

namespace Move.EvApp.Mobile.Behaviors
{

    [Preserve(AllMembers = true)]
    public class EventToCommandArgsBehavior : ReceiveNotificationBehavior<VisualElement, EventArgs>
    {
        /// <summary>
        /// The default executor can be swapped through the internal property. Assigning an equal
        /// executor returns early, so no change notification is raised.
        /// </summary>
        ICommandExecutor _commandExecutor = new CommandExecutor();
        internal ICommandExecutor CommandExecutor
        {
            get => _commandExecutor;
            set
            {
                if(object.Equals(_commandExecutor, value))
                {
                    return;
                }
                _commandExecutor = value;
                OnPropertyChanged(nameof(CommandExecutor));
            }
        }
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
           "Command", typeof(ICommand), typeof(EventToCommandArgsBehavior), default(ICommand), BindingMode.OneWay);
        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set
            {
                // Comparing with the current value skips SetValue and the extra OnPropertyChanged
                // when the command is reassigned unchanged.
                if(object.Equals(Command,value))
                {
                    return;
                }
                SetValue(CommandProperty, value);
                OnPropertyChanged(nameof(Command));
            }
        }
        public static readonly BindableProperty CommandParameterProperty =
          BindableProperty.Create(
           "CommandParameter", typeof(object), typeof(EventToCommandArgsBehavior), default(object), BindingMode.OneWay);
        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set
            {
                if(object.Equals(CommandParameter, value))
                {
                    return;
                }
                SetValue(CommandParameterProperty, value);
                OnPropertyChanged(nameof(CommandParameter));
            }
        }

        protected override void OnReceived(object sender, EventArgs eventArgs)
        {
            // A null CommandParameter falls back to the EventArgs: a command bound without a
            // parameter gets the event args as its parameter. The args also go to the executor as
            // a separate third argument.
            CommandExecutor.Execute(Command, CommandParameter ?? eventArgs, eventArgs);
        }
    }
}
