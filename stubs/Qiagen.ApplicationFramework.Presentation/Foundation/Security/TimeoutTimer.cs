// Stand-in for the application framework's session inactivity timer and permission provider contract.
namespace Qiagen.ApplicationFramework.Foundation.Security
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// A one-shot timer.
    /// </summary>
    public interface ITimeoutTimer
    {
        /// <summary>Raised once when the time given to <see cref="Start"/> has passed.</summary>
        event EventHandler Elapsed;

        /// <summary>
        /// Starts (or restarts) the timer.
        /// </summary>
        void Start(TimeSpan timeout);

        /// <summary>
        /// Stops the timer; a stopped timer raises nothing.
        /// </summary>
        void Stop();
    }

    /// <summary>
    /// A one-shot timer over <see cref="System.Threading.Timer"/>. <see cref="Elapsed"/> is raised
    /// through the synchronization context current at <see cref="Start"/> (in the program, the UI
    /// thread), or on a thread-pool thread when there is none.
    /// </summary>
    public class TimeoutTimer : ITimeoutTimer
    {
        private readonly object sync = new object();
        private Timer timer;
        private int generation;

        /// <inheritdoc />
        public event EventHandler Elapsed;

        /// <inheritdoc />
        public void Start(TimeSpan timeout)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            lock (this.sync)
            {
                this.Stop();
                int started = this.generation;
                this.timer = new Timer(state => this.OnTick(started, context), null, timeout, Timeout.InfiniteTimeSpan);
            }
        }

        /// <inheritdoc />
        public void Stop()
        {
            lock (this.sync)
            {
                this.generation++;
                if (this.timer != null)
                {
                    this.timer.Dispose();
                    this.timer = null;
                }
            }
        }

        private void OnTick(int started, SynchronizationContext context)
        {
            if (context != null)
            {
                context.Post(state => this.RaiseElapsed(started), null);
            }
            else
            {
                this.RaiseElapsed(started);
            }
        }

        private void RaiseElapsed(int started)
        {
            lock (this.sync)
            {
                // A tick of a timer that was stopped or restarted meanwhile is dropped.
                if (started != this.generation)
                {
                    return;
                }

                this.Stop();
            }

            EventHandler handler = this.Elapsed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Maps roles to permissions.
    /// </summary>
    public interface IPermissionProvider
    {
        /// <summary>
        /// Returns the permissions of the roles.
        /// </summary>
        IEnumerable<string> GetPermissions(IEnumerable<string> roles);
    }
}
