using System;
using System.Threading.Tasks;

namespace Move.EvApp.Mobile.Services.Interfaces
{
    /// <summary>
    /// Runs actions without letting their exceptions break the caller.
    /// </summary>
    public interface IErrorHandlingService
    {
        void Execute(Action action, IErrorHandlingOptions options = null);

        Task ExecuteAsync(Action action, IErrorHandlingOptions options = null);

        Task ExecuteAsync(Func<Task> task, IErrorHandlingOptions options = null);
    }

    /// <summary>
    /// What to do when an action fails, and where it failed.
    /// </summary>
    public interface IErrorHandlingOptions
    {
        Action NullReferenceExceptionHandling { get; }
        Action GenericExceptionHandling { get; }
        Action FinallyHandling { get; }
        string FinallyMessageKey { get; }
        string BreakingHierarchicClassName { get; }
        string BreakingMethodName { get; }
    }

    /// <summary>
    /// Shows messages to the user.
    /// </summary>
    public interface IDialogService
    {
    }

    /// <summary>
    /// Sends messages to whoever listens for their key.
    /// </summary>
    public interface IMessagingService
    {
        void Send<TSender>(TSender sender, string message) where TSender : class;
    }
}
