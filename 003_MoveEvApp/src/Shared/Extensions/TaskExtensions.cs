using System;
using System.Threading;
using System.Threading.Tasks;

namespace Move.EvApp.Shared.Extensions
{
    /// <summary>
    /// Extension helpers for starting tasks without awaiting them, and for awaiting them alongside
    /// a cancellation token.
    /// </summary>
    public static class TaskExtensions
    {
        /// <summary>
        /// Runs the task without the caller awaiting it. Exceptions reach onException only when a
        /// handler is given; with no handler the catch filter does not match and the exception is
        /// not caught here.
        /// </summary>
        public static async void SafeFireAndForget(
            this Task task,
            bool returnToCallingContext = false,
            Action<Exception> onException = null)
        {
            try
            {
                // Passing false lets the continuation resume off the captured context.
                await task.ConfigureAwait(returnToCallingContext);
            }
            catch (Exception ex) when (onException != null)
            {
                onException(ex);
            }
        }

        /// <summary>
        /// Waits on the task alongside a completion source that the token cancels: a cancelled token
        /// ends the wait with a TaskCanceledException, while the task itself runs on. Otherwise the
        /// result comes from awaiting the task itself.
        /// </summary>
        public static async Task<T> AsCancellable<T>(
            this Task<T> task,
            CancellationToken cancellationToken)
        {
            var tcs = new TaskCompletionSource<decimal>();
            using var registration = cancellationToken.Register(() => tcs.TrySetCanceled());
            await await Task.WhenAny(task, tcs.Task);
            return await task;
        }

        /// <summary>
        /// Same pattern as the generic overload, for tasks with no result.
        /// </summary>
        public static async Task AsCancellable(
            this Task task,
            CancellationToken cancellationToken)
        {
            var tcs = new TaskCompletionSource<decimal>();
            using var registration = cancellationToken.Register(() => tcs.TrySetCanceled());
            await await Task.WhenAny(task, tcs.Task);
            await task;
        }
    }
}
