// Stand-in for MvvmCross (not served here): commands that views run. The forms without a parameter are
// the generic forms over object, ignoring it. An async command that allows no concurrent executions
// cannot execute while it is running.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public interface IMvxCommand : ICommand
    {
        void RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Unlike MvvmCross, whose async commands can be cancelled, this stub's async commands have no
    /// Cancel and take no cancellation token.
    /// </summary>
    public interface IMvxAsyncCommand : IMvxCommand
    {
        Task ExecuteAsync(object parameter = null);
    }

    public abstract class MvxCommandBase<T>
    {
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// In this stub the handlers run at once on the calling thread and are held strongly, while
        /// MvvmCross by default passes the event through a command helper that holds them weakly.
        /// </summary>
        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        protected static T Cast(object parameter) => parameter == null ? default : (T)parameter;
    }

    public class MvxCommand<T> : MvxCommandBase<T>, IMvxCommand
    {
        readonly Action<T> _execute;
        readonly Func<T, bool> _canExecute;

        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute(Cast(parameter));

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                _execute(Cast(parameter));
        }
    }

    public class MvxCommand : MvxCommand<object>
    {
        public MvxCommand(Action execute, Func<bool> canExecute = null)
            : base(_ => execute(), canExecute == null ? null : _ => canExecute())
        {
        }
    }

    public class MvxAsyncCommand<T> : MvxCommandBase<T>, IMvxAsyncCommand
    {
        readonly Func<T, Task> _execute;
        readonly Func<T, bool> _canExecute;
        readonly bool _allowConcurrentExecutions;
        int _running;

        public MvxAsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null, bool allowConcurrentExecutions = false)
        {
            _execute = execute;
            _canExecute = canExecute;
            _allowConcurrentExecutions = allowConcurrentExecutions;
        }

        public bool IsRunning => _running > 0;

        public bool CanExecute(object parameter)
            => (_allowConcurrentExecutions || !IsRunning) && (_canExecute == null || _canExecute(Cast(parameter)));

        public async void Execute(object parameter) => await ExecuteAsync(parameter);

        public async Task ExecuteAsync(object parameter = null)
        {
            if (!CanExecute(parameter))
                return;
            if (Interlocked.Increment(ref _running) == 1 && !_allowConcurrentExecutions)
                RaiseCanExecuteChanged();
            try
            {
                await _execute(Cast(parameter));
            }
            finally
            {
                if (Interlocked.Decrement(ref _running) == 0 && !_allowConcurrentExecutions)
                    RaiseCanExecuteChanged();
            }
        }
    }

    public class MvxAsyncCommand : MvxAsyncCommand<object>
    {
        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false)
            : base(_ => execute(), canExecute == null ? null : _ => canExecute(), allowConcurrentExecutions)
        {
        }
    }
}
