// Stand-in for FlexiMvvm (FlexiMvvm.Commands), written from the project's calls.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;

namespace FlexiMvvm.Commands
{
    /// <summary>
    /// A command without a parameter. Execute runs the action only when CanExecute is true.
    /// </summary>
    public abstract class Command : ICommand
    {
        protected Command(string name)
        {
            Name = name;
        }

        public event EventHandler CanExecuteChanged;

        public string Name { get; }

        public abstract bool CanExecute();

        public abstract void Execute();

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        bool ICommand.CanExecute(object parameter) => CanExecute();

        void ICommand.Execute(object parameter) => Execute();
    }

    /// <summary>
    /// A command with a parameter of type <typeparamref name="T"/>.
    /// </summary>
    public abstract class Command<T> : ICommand
    {
        protected Command(string name)
        {
            Name = name;
        }

        public event EventHandler CanExecuteChanged;

        public string Name { get; }

        public abstract bool CanExecute(T parameter);

        public abstract void Execute(T parameter);

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        bool ICommand.CanExecute(object parameter) => CanExecute(Cast(parameter));

        void ICommand.Execute(object parameter) => Execute(Cast(parameter));

        private static T Cast(object parameter) => parameter == null ? default : (T)parameter;
    }

    public class RelayCommand : Command
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public RelayCommand(string name, Action execute, Func<bool> canExecute = null)
            : base(name)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public override bool CanExecute() => _canExecute == null || _canExecute();

        public override void Execute()
        {
            if (CanExecute())
            {
                _execute();
            }
        }
    }

    public class RelayCommand<T> : Command<T>
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public RelayCommand(string name, Action<T> execute, Func<T, bool> canExecute = null)
            : base(name)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public override bool CanExecute(T parameter) => _canExecute == null || _canExecute(parameter);

        public override void Execute(T parameter)
        {
            if (CanExecute(parameter))
            {
                _execute(parameter);
            }
        }
    }

    /// <summary>
    /// Runs an asynchronous action; while it runs the command cannot execute again.
    /// </summary>
    public class AsyncRelayCommand : Command
    {
        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;
        private bool _isExecuting;

        public AsyncRelayCommand(string name, Func<Task> execute, Func<bool> canExecute = null)
            : base(name)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public override bool CanExecute() => !_isExecuting && (_canExecute == null || _canExecute());

        public override async void Execute()
        {
            await ExecuteAsync();
        }

        public async Task ExecuteAsync()
        {
            if (!CanExecute())
            {
                return;
            }

            _isExecuting = true;
            RaiseCanExecuteChanged();
            try
            {
                await _execute();
            }
            finally
            {
                _isExecuting = false;
                RaiseCanExecuteChanged();
            }
        }
    }

    /// <summary>
    /// Runs an asynchronous action with a parameter; while it runs the command cannot execute again.
    /// </summary>
    public class AsyncRelayCommand<T> : Command<T>
    {
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;
        private bool _isExecuting;

        public AsyncRelayCommand(string name, Func<T, Task> execute, Func<T, bool> canExecute = null)
            : base(name)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public override bool CanExecute(T parameter) => !_isExecuting && (_canExecute == null || _canExecute(parameter));

        public override async void Execute(T parameter)
        {
            await ExecuteAsync(parameter);
        }

        public async Task ExecuteAsync(T parameter)
        {
            if (!CanExecute(parameter))
            {
                return;
            }

            _isExecuting = true;
            RaiseCanExecuteChanged();
            try
            {
                await _execute(parameter);
            }
            finally
            {
                _isExecuting = false;
                RaiseCanExecuteChanged();
            }
        }
    }

    /// <summary>
    /// Makes a command the first time a name is asked for and returns that same command afterwards.
    /// </summary>
    public class CommandProvider
    {
        private readonly Dictionary<string, object> _commands = new Dictionary<string, object>();

        public Command Get(Action execute, Func<bool> canExecute = null, [CallerMemberName] string commandName = null)
            => GetOrAdd(commandName, () => new RelayCommand(commandName, execute, canExecute));

        public Command Get(Action execute, string commandName)
            => Get(execute, null, commandName);

        public Command<T> Get<T>(Action<T> execute, Func<T, bool> canExecute = null, [CallerMemberName] string commandName = null)
            => GetOrAdd(commandName, () => new RelayCommand<T>(commandName, execute, canExecute));

        public Command<T> Get<T>(Action<T> execute, string commandName)
            => Get(execute, null, commandName);

        public Command GetForAsync(Func<Task> execute, Func<bool> canExecute = null, [CallerMemberName] string commandName = null)
            => GetOrAdd(commandName, () => new AsyncRelayCommand(commandName, execute, canExecute));

        public Command GetForAsync(Func<Task> execute, string commandName)
            => GetForAsync(execute, null, commandName);

        public Command<T> GetForAsync<T>(Func<T, Task> execute, Func<T, bool> canExecute = null, [CallerMemberName] string commandName = null)
            => GetOrAdd(commandName, () => new AsyncRelayCommand<T>(commandName, execute, canExecute));

        public Command<T> GetForAsync<T>(Func<T, Task> execute, string commandName)
            => GetForAsync(execute, null, commandName);

        private TCommand GetOrAdd<TCommand>(string commandName, Func<TCommand> create)
            where TCommand : class
        {
            if (commandName == null)
            {
                throw new ArgumentNullException(nameof(commandName));
            }

            if (!_commands.TryGetValue(commandName, out var command))
            {
                command = create();
                _commands[commandName] = command;
            }

            return (TCommand)command;
        }
    }
}
