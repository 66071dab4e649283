// Stand-in for MvvmCross (not served here): commands for view models. CanExecuteChanged is raised on the calling
// thread. An async command that does not allow concurrent runs cannot execute while it runs (CanExecute is false and a
// second Execute is ignored). Execute starts the work without waiting (its failure is written to standard error);
// ExecuteAsync lets the caller await it and see its exception.
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public interface IMvxCommand : ICommand
    {
        void RaiseCanExecuteChanged();
        void Execute();
        bool CanExecute();
    }

    public interface IMvxCommand<T> : IMvxCommand
    {
        void Execute(T parameter);
        bool CanExecute(T parameter);
    }

    public interface IMvxAsyncCommand : IMvxCommand
    {
        /// <summary>
        /// MvvmCross's own async command interface also declares Cancel, and its async commands can
        /// run work that takes a CancellationToken; this stub gives no way to cancel a run once it
        /// has started.
        /// </summary>
        Task ExecuteAsync(object parameter = null);
        bool IsRunning { get; }
    }

    public interface IMvxAsyncCommand<T> : IMvxCommand<T>
    {
        Task ExecuteAsync(T parameter);
        bool IsRunning { get; }
    }

    public abstract class MvxCommandBase
    {
        public event EventHandler CanExecuteChanged;

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        internal static T ToParameter<T>(object parameter)
        {
            if (parameter is T typed) return typed;
            if (parameter == null) return default;
            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)(target.IsEnum ? Enum.Parse(target, parameter.ToString()) : Convert.ChangeType(parameter, target, CultureInfo.InvariantCulture));
        }
    }

    public class MvxCommand : MvxCommandBase, IMvxCommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public MvxCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => CanExecute();
        public bool CanExecute() => _canExecute?.Invoke() ?? true;
        public void Execute(object parameter) => Execute();

        public void Execute()
        {
            if (CanExecute()) _execute();
        }
    }

    public class MvxCommand<T> : MvxCommandBase, IMvxCommand<T>
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => CanExecute(ToParameter<T>(parameter));
        public bool CanExecute() => CanExecute(default(T));
        public bool CanExecute(T parameter) => _canExecute?.Invoke(parameter) ?? true;
        public void Execute(object parameter) => Execute(ToParameter<T>(parameter));
        public void Execute() => Execute(default(T));

        public void Execute(T parameter)
        {
            if (CanExecute(parameter)) _execute(parameter);
        }
    }

    public abstract class MvxAsyncCommandBase : MvxCommandBase
    {
        private readonly bool _allowConcurrentExecutions;
        private int _running;

        protected MvxAsyncCommandBase(bool allowConcurrentExecutions)
        {
            _allowConcurrentExecutions = allowConcurrentExecutions;
        }

        public bool IsRunning => Volatile.Read(ref _running) > 0;

        protected bool IsFree => _allowConcurrentExecutions || !IsRunning;

        protected async Task Run(Func<Task> work)
        {
            if (!_allowConcurrentExecutions && Interlocked.CompareExchange(ref _running, 1, 0) != 0) return;
            if (_allowConcurrentExecutions) Interlocked.Increment(ref _running);
            RaiseCanExecuteChanged();
            try
            {
                await work().ConfigureAwait(false);
            }
            finally
            {
                Interlocked.Decrement(ref _running);
                RaiseCanExecuteChanged();
            }
        }

        protected static async void Forget(Func<Task> run)
        {
            try
            {
                await run().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"[Command] exception in a command nobody awaited: {ex}");
            }
        }
    }

    public class MvxAsyncCommand : MvxAsyncCommandBase, IMvxAsyncCommand
    {
        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;

        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false) : base(allowConcurrentExecutions)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => CanExecute();
        public bool CanExecute() => IsFree && (_canExecute?.Invoke() ?? true);
        public void Execute(object parameter) => Execute();
        public void Execute() => Forget(() => ExecuteAsync());

        public Task ExecuteAsync(object parameter = null) => CanExecute() ? Run(_execute) : Task.CompletedTask;
    }

    public class MvxAsyncCommand<T> : MvxAsyncCommandBase, IMvxAsyncCommand<T>
    {
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxAsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null, bool allowConcurrentExecutions = false) : base(allowConcurrentExecutions)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => CanExecute(ToParameter<T>(parameter));
        public bool CanExecute() => CanExecute(default(T));
        public bool CanExecute(T parameter) => IsFree && (_canExecute?.Invoke(parameter) ?? true);
        public void Execute(object parameter) => Execute(ToParameter<T>(parameter));
        public void Execute() => Execute(default(T));
        public void Execute(T parameter) => Forget(() => ExecuteAsync(parameter));

        public Task ExecuteAsync(T parameter) => CanExecute(parameter) ? Run(() => _execute(parameter)) : Task.CompletedTask;
    }
}
