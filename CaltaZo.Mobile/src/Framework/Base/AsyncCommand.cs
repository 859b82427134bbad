/*
 * Wraps an asynchronous delegate as an ICommand that runs at most one execution at a time and can
 * be cancelled. Every constructor adapts its delegate to the single (parameter, token) form stored
 * in _execute. A run claims the running flag and a fresh CancellationTokenSource under _syncRoot,
 * raises PropertyChanged for IsRunning, and awaits the delegate. A finally block then clears the
 * flag, disposes the source and raises PropertyChanged again. Cancel signals whichever source is
 * current; the ICommand.Execute path swallows cancellation of that token, while ExecuteAsync lets
 * it reach the caller.
 */
using Serilog;
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Framework.Base
{
    public class AsyncCommand : ICommand, INotifyPropertyChanged
    {
        /// <summary>
        /// The token handed to this delegate is the current run's _cts token, so only work that
        /// observes it can be stopped by Cancel.
        /// </summary>
        private readonly Func<object, CancellationToken, Task> _execute;
        /// <summary>
        /// Guards _isRunning and _cts together, so starting a run, cancelling and finishing cannot
        /// interleave halfway.
        /// </summary>
        private readonly object _syncRoot = new object();

        private readonly Func<object, bool> _canExecute;
        /// <summary>
        /// Set only between a run's start and its finally block; each run gets a new source, so a
        /// Cancel from an earlier run does not carry over.
        /// </summary>
        private CancellationTokenSource _cts;
        private bool _isRunning;

        public AsyncCommand(
            Func<Task> execute,
            Func<object, bool> canExecute = null)
            : this((parameter, cancellationToken) => execute(), canExecute)
        {
        }

        public AsyncCommand(
            Func<object, Task> execute,
            Func<object, bool> canExecute = null)
            : this((parameter, cancellationToken) => execute(parameter), canExecute)
        {
        }

        public AsyncCommand(
            Func<CancellationToken, Task> execute,
            Func<object, bool> canExecute = null)
            : this((parameter, cancellationToken) => execute(cancellationToken), canExecute)
        {
        }

        public AsyncCommand(
            Func<object, CancellationToken, Task> execute,
            Func<object, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool IsRunning => _isRunning;

        /// <summary>
        /// Checks if the command can execute (can only be called once if not running)
        /// </summary>
        /// <param name="parameter">Command parameter</param>
        /// <returns>Flag indicating if this command can be executed</returns>
        public bool CanExecute(object parameter)
        {
            // While a run is in progress the command reports unavailable whatever _canExecute
            // says; with no _canExecute and nothing running the result is true.
            if (_isRunning)
            {
                return false;
            }

            return _canExecute == null || _canExecute(parameter);
        }

        /// <summary>
        /// Occurs when the command execution status changes
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Cancel the command execution
        /// </summary>
        public void Cancel()
        {
            lock (_syncRoot)
            {
                // Outside a run _cts is null, so there is nothing to signal and only a warning is
                // logged.
                if (_cts == null)
                {
                    Log.Warning("Attempt to cancel a task that is not running");
                }
                else
                {
                    _cts.Cancel();
                }
            }
        }

        /// <summary>
        /// Invokes the command
        /// </summary>
        public async Task ExecuteAsync(
            object parameter = null)
        {
            // Passing false means an OperationCanceledException caused by Cancel reaches the
            // awaiting caller.
            await ExecuteAsync(parameter, false).ConfigureAwait(false);
        }

        /// <summary>
        /// Internal call. Useful to not throw any exception if the user cancel the task.
        /// </summary>
        private async Task ExecuteAsync(
            object parameter,
            bool hideCanceledException)
        {
            // This check runs without the lock, so the lock below repeats it; two callers that
            // both pass here still start only one run.
            if (!CanExecute(parameter))
            {
                return;
            }

            // Marks that this call owns the run, so the finally block resets state only then; a
            // call that returns early from the lock leaves another run's _isRunning and _cts
            // untouched.
            var started = false;

            try
            {
                lock (_syncRoot)
                {
                    if (!_isRunning)
                    {
                        InitCancellationTokenSource();
                    }
                    else
                    {
                        Log.Warning("Execute ignored, already running.");
                        return;
                    }

                    _isRunning = true;
                    started = true;
                }

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsRunning)));

                // Cancel may arrive between leaving the lock and this point; the delegate is then
                // skipped, and the finally block still clears the state.
                if (_cts.Token.IsCancellationRequested)
                {
                    return;
                }

                try
                {
                    await _execute(parameter, _cts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException operationCanceledException)
                {
                    Log.Debug("Command cancelled");
                    // Only cancellation tied to this run's own token is swallowed, and only when
                    // hideCanceledException is true; an exception carrying a different token, such
                    // as one from a timeout source inside the delegate, is rethrown even from
                    // ICommand.Execute.
                    if (!hideCanceledException || operationCanceledException.CancellationToken != _cts.Token)
                    {
                        throw;
                    }
                }
            }
            finally
            {
                if (started)
                {
                    lock (_syncRoot)
                    {
                        _isRunning = false;
                        // Runs under the same lock as the flag reset, so a concurrent Cancel sees
                        // either a live source or null, never a disposed one.
                        ClearCancellationTokenSource();
                    }

                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsRunning)));
                }
            }
        }

        /// <summary>
        /// Turn off the cancellation async command
        /// </summary>
        private void ClearCancellationTokenSource()
        {
            if (_cts == null)
            {
                Log.Warning($"Unexpected ClearCancellationTokenSource, no token available");
                return;
            }

            _cts.Dispose();
            _cts = null;
        }

        /// <summary>
        /// Create a new cancellation source for the async command
        /// </summary>
        private void InitCancellationTokenSource()
        {
            // Reached only under _syncRoot when no run is active, after the previous run's finally
            // block has nulled _cts.
            if (_cts != null)
            {
                Log.Warning("MvxAsyncCommand : Unexpected InitCancellationTokenSource, a token is already available!");
            }

            _cts = new CancellationTokenSource();
        }

        async void ICommand.Execute(object parameter)
        {
            // With async void there's no one to observe the exception, so it is
            // logged here before being rethrown
            try
            {
                // Passing true makes a Cancel-triggered exception end quietly instead of reaching
                // the async void method.
                await ExecuteAsync(parameter, true).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Log.Error(e, "Exception executing async command");
                throw;
            }
        }
    }
}
