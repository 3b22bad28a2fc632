using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.AppCenter.Crashes;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// An asynchronous command: Executing is raised with the parameter when it starts, Executed with
    /// its result when it ends. It cannot run again while it runs; a failure is logged and ends it
    /// with the default result.
    /// </summary>
    public abstract class AbstractCommand<TResult> : ICommand
    {
        private bool _isExecuting;

        public event EventHandler CanExecuteChanged;

        public event EventHandler<ResultEventArgs<object>> Executing;

        public event EventHandler<ResultEventArgs<TResult>> Executed;

        public bool IsExecuting
        {
            get => _isExecuting;
            private set
            {
                _isExecuting = value;
                OnCanExecuteChanged();
            }
        }

        public virtual bool CanExecute(object parameter) => !IsExecuting && CanExecuteAction(parameter);

        public virtual async void Execute(object parameter) => await ExecuteAsync(parameter);

        public async Task<TResult> ExecuteAsync(object parameter)
        {
            IsExecuting = true;
            var result = default(TResult);
            try
            {
                Executing?.Invoke(this, new ResultEventArgs<object>(parameter));
                result = await ExecuteActionAsync(parameter);
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
            finally
            {
                IsExecuting = false;
            }

            Executed?.Invoke(this, new ResultEventArgs<TResult>(result));
            return result;
        }

        protected abstract bool CanExecuteAction(object parameter);

        protected abstract Task<TResult> ExecuteActionAsync(object parameter);

        protected void OnCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Re-evaluates CanExecute whenever one of the named properties of the source changes.
        /// </summary>
        protected void Attach(INotifyPropertyChanged source, params string[] propertyNames)
        {
            source.PropertyChanged += (sender, args) =>
            {
                if (propertyNames.Contains(args.PropertyName)) OnCanExecuteChanged();
            };
        }
    }

    /// <summary>
    /// A command whose result says whether it did its work.
    /// </summary>
    public abstract class AbstractCommand : AbstractCommand<bool>
    {
    }
}
