// Stand-in for the application framework's commands (Qiagen.ApplicationFramework.Presentation.Commands): delegate commands.
namespace Qiagen.ApplicationFramework.Presentation.Commands
{
    using System;
    using System.Threading;
    using System.Windows.Input;

    /// <summary>
    /// The argument of commands that take none.
    /// </summary>
    public sealed class EmptyCommandArgument
    {
        /// <summary>
        /// The only instance.
        /// </summary>
        public static readonly EmptyCommandArgument Empty = new EmptyCommandArgument();

        private EmptyCommandArgument()
        {
        }
    }

    /// <summary>
    /// A command with a typed parameter that runs delegates of its owner.
    /// </summary>
    /// <typeparam name="T">The parameter type.</typeparam>
    public class QiagenParameterCommand<T> : ICommand
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;
        private readonly SynchronizationContext context;
        private readonly Thread thread;

        /// <summary>
        /// Initializes a new instance of the <see cref="QiagenParameterCommand{T}"/> class.
        /// </summary>
        /// <param name="owner">The object (view model) that owns the command.</param>
        /// <param name="execute">Runs the command.</param>
        /// <param name="canExecute">Tells whether the command can run; null means always.</param>
        public QiagenParameterCommand(object owner, Action<T> execute, Func<T, bool> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            this.execute = execute;
            this.canExecute = canExecute;
            this.context = SynchronizationContext.Current;
            this.thread = Thread.CurrentThread;
        }

        /// <inheritdoc />
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Tells whether the command can run with this parameter.
        /// </summary>
        public bool CanExecute(T parameter)
        {
            return this.canExecute == null || this.canExecute(parameter);
        }

        /// <summary>
        /// Runs the command when it can run.
        /// </summary>
        public void Execute(T parameter)
        {
            if (this.CanExecute(parameter))
            {
                this.execute(parameter);
            }
        }

        /// <summary>
        /// Tells the command sources to query <see cref="CanExecute(T)"/> again, on the thread that created the command:
        /// at once on that thread, posted to its synchronization context from other threads.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            if (this.context != null && this.thread != Thread.CurrentThread)
            {
                this.context.Post(state => this.OnCanExecuteChanged(), null);
            }
            else
            {
                this.OnCanExecuteChanged();
            }
        }

        bool ICommand.CanExecute(object parameter)
        {
            return this.CanExecute(Cast(parameter));
        }

        void ICommand.Execute(object parameter)
        {
            this.Execute(Cast(parameter));
        }

        private static T Cast(object parameter)
        {
            if (parameter == null && typeof(T) == typeof(EmptyCommandArgument))
            {
                return (T)(object)EmptyCommandArgument.Empty;
            }

            return parameter is T ? (T)parameter : default(T);
        }

        private void OnCanExecuteChanged()
        {
            var handler = this.CanExecuteChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// A command without parameter.
    /// </summary>
    public class QiagenCommand : QiagenParameterCommand<EmptyCommandArgument>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QiagenCommand"/> class.
        /// </summary>
        /// <param name="owner">The object (view model) that owns the command.</param>
        /// <param name="execute">Runs the command.</param>
        /// <param name="canExecute">Tells whether the command can run; null means always.</param>
        public QiagenCommand(object owner, Action<EmptyCommandArgument> execute, Func<EmptyCommandArgument, bool> canExecute)
            : base(owner, execute, canExecute)
        {
        }
    }
}
