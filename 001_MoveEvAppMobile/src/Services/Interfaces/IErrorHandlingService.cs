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
}
