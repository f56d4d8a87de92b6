// Stand-in for the application framework's testable wrappers of the WPF dispatcher and component dispatcher (WindowsBase).
namespace Qiagen.ApplicationFramework.Foundation.Utility.Wrappers
{
    using System;
    using System.Linq;
    using System.Windows.Interop;
    using System.Windows.Threading;

    /// <summary>
    /// Runs work on the UI thread.
    /// </summary>
    public interface IDispatcher
    {
        /// <summary>
        /// Queues the delegate with its arguments on the UI thread.
        /// </summary>
        void BeginInvoke(Delegate method, params object[] args);
    }

    /// <summary>
    /// Wraps the dispatcher of the thread that creates the wrapper (register it as a singleton created on the UI thread).
    /// </summary>
    public class DispatcherWrapper : IDispatcher
    {
        private readonly Dispatcher dispatcher;

        /// <summary>
        /// Captures the dispatcher of the calling thread.
        /// </summary>
        public DispatcherWrapper()
        {
            this.dispatcher = Dispatcher.CurrentDispatcher;
        }

        /// <inheritdoc />
        public void BeginInvoke(Delegate method, params object[] args)
        {
            // The priority-first overloads are the ones Mono's WindowsBase implements too.
            if (args == null || args.Length == 0)
            {
                this.dispatcher.BeginInvoke(DispatcherPriority.Normal, method);
            }
            else if (args.Length == 1)
            {
                this.dispatcher.BeginInvoke(DispatcherPriority.Normal, method, args[0]);
            }
            else
            {
                this.dispatcher.BeginInvoke(DispatcherPriority.Normal, method, args[0], args.Skip(1).ToArray());
            }
        }
    }

    /// <summary>
    /// The thread's modal state for interop message loops.
    /// </summary>
    public interface IComponentDispatcher
    {
        /// <summary>
        /// Marks the thread modal (a modal dialog opens).
        /// </summary>
        void PushModal();

        /// <summary>
        /// Ends a modal state begun by <see cref="PushModal"/>.
        /// </summary>
        void PopModal();
    }

    /// <summary>
    /// Wraps <see cref="ComponentDispatcher"/>.
    /// </summary>
    public class ComponentDispatcherWrapper : IComponentDispatcher
    {
        /// <inheritdoc />
        public void PushModal()
        {
            ComponentDispatcher.PushModal();
        }

        /// <inheritdoc />
        public void PopModal()
        {
            ComponentDispatcher.PopModal();
        }
    }
}
