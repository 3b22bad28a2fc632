/*
 * Runs app actions under a shared error policy: exceptions are logged instead of rethrown,
 * caller-supplied callbacks from IErrorHandlingOptions run, and a finishing step always follows.
 * Execute handles synchronous actions. Both ExecuteAsync overloads funnel into AsyncInternal,
 * which awaits the task so that its faults are caught too. Options may be null throughout; without
 * them, errors are only logged and the default finally message key is sent.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services.Interfaces;

namespace Move.EvApp.Mobile.Services
{
    public class ErrorHandlingService : Interfaces.IErrorHandlingService
    {
        public ILogger<ErrorHandlingService> Logger { get; }
        public IDialogService DialogService { get; }
        public IMessagingService MessagingService { get; }

        public ErrorHandlingService(ILogger<ErrorHandlingService> logger, IDialogService dialogService, IMessagingService messagingService)
        {
            Logger = logger;
            DialogService = dialogService;
            MessagingService = messagingService;
        }

        public void Execute(Action action, IErrorHandlingOptions options = null)
        {
            try
            {
                // NullReferenceException is handled by the inner catch, which runs the
                // null-reference callback before logging. Any other exception, or one thrown by
                // that callback, reaches the outer catch, which logs first and then runs the
                // generic callback.
                try
                {
                    // A null action is simply skipped, and the finally block still runs.
                    action?.Invoke();
                }
                catch (NullReferenceException nex)
                {
                    options?.NullReferenceExceptionHandling?.Invoke();
                    HandleNoBreakException(options, nex);
                }
            }
            catch (Exception ex)
            {
                HandleNoBreakException(options, ex);
                options?.GenericExceptionHandling?.Invoke();
            }
            finally
            {
                // A FinallyHandling callback replaces the message rather than adding to it.
                // Whichever one applies runs after success and after handled failures alike, and
                // anything it throws is not caught here.
                if (options?.FinallyHandling != null)
                    options.FinallyHandling();
                else
                    MessagingService.Send(this, options?.FinallyMessageKey ?? Constants.ErrorHandlingOptions.DefaultFinallyMessageKey);
            }
        }

        public async Task ExecuteAsync(Action action, IErrorHandlingOptions options = null)
        {
            // The lambda has no await, so an exception from action is stored in the returned task
            // and surfaces at AsyncInternal's await, under the same catches. A null action
            // surfaces there as a NullReferenceException.
            await AsyncInternal(async () => action.Invoke(), options);
        }

        public async Task ExecuteAsync(Func<Task> task, IErrorHandlingOptions options = null)
        {
            await AsyncInternal(task, options);
        }

        async Task AsyncInternal(Func<Task> task, IErrorHandlingOptions options = null)
        {
            try
            {
                try
                {
                    // Awaiting inside the try means faults that occur after the first await are
                    // caught as well, not only synchronous ones.
                    await task();
                }
                catch (NullReferenceException nex)
                {
                    options?.NullReferenceExceptionHandling?.Invoke();
                    HandleNoBreakException(options, nex);
                }
            }
            catch (Exception ex)
            {
                HandleNoBreakException(options, ex);
                options?.GenericExceptionHandling?.Invoke();
            }
            finally
            {
                if (options?.FinallyHandling != null)
                    options.FinallyHandling();
                else
                    MessagingService.Send(this, options?.FinallyMessageKey ?? Constants.ErrorHandlingOptions.DefaultFinallyMessageKey);
            }
        }

        /// <summary>
        /// Logs the exception; any failure while logging is swallowed, so neither catch block can
        /// be broken by it.
        /// </summary>
        void HandleNoBreakException(IErrorHandlingOptions options, Exception ex)
        {
            // Builds a newline followed by "Class#Method". It is used only when both names are
            // set.
            var location = $"\n{options?.BreakingHierarchicClassName}#{options?.BreakingMethodName}";

            try
            {
                if (!string.IsNullOrEmpty(options?.BreakingMethodName) &&
                    !string.IsNullOrEmpty(options?.BreakingHierarchicClassName))
                {
                    // When both names are set, the log text is the location instead of ex.Message;
                    // the exception object is attached either way.
                    Logger.LogError(ex, $"{location}");
                }
                else
                {
                    Logger.LogError(ex, ex.Message);
                }
            }
            catch
            {
                // exessive fail in HandleNoBreakException should not crash the app
            }
        }
    }
}
