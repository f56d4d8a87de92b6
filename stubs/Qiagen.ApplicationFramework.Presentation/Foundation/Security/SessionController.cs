// Stand-in for the application framework's user session: start, end, inactivity timeout, lock and unlock.
namespace Qiagen.ApplicationFramework.Foundation.Security
{
    using System;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Qiagen.QiaAuth.Model;
    using Qiagen.QiaAuth.Services;

    /// <summary>
    /// The states a session reports through <see cref="SessionStateChangedEvent"/>.
    /// </summary>
    public enum QiagenSessionState
    {
        /// <summary>A session has started.</summary>
        Running,

        /// <summary>The session has ended.</summary>
        Closed,

        /// <summary>The session was locked (inactivity or on request): the lock screen shows.</summary>
        Timeout,

        /// <summary>The locked session was unlocked: the lock screen goes and the views are back.</summary>
        Lock,
    }

    /// <summary>
    /// The user's session.
    /// </summary>
    public interface ISessionController
    {
        /// <summary>Gets a value indicating whether a session exists (locked or not).</summary>
        bool IsSessionActive { get; }

        /// <summary>Gets the session, or null.</summary>
        QiagenSession CurrentSession { get; }

        /// <summary>
        /// Starts a session of the user in the mode (publishes Running) and the inactivity timer.
        /// </summary>
        void StartSession(UserInfo user, ApplicationMode mode);

        /// <summary>
        /// Ends the session (publishes Closed).
        /// </summary>
        void EndSession();

        /// <summary>
        /// Locks the running session (publishes Timeout).
        /// </summary>
        void Lock();

        /// <summary>
        /// Unlocks the locked session (publishes Lock) and restarts the inactivity timer.
        /// </summary>
        void Unlock();

        /// <summary>
        /// Reports user input: restarts the inactivity timer of a running, unlocked session.
        /// </summary>
        void NotifyUserActivity();
    }

    /// <summary>
    /// A session: the user and the mode.
    /// </summary>
    public sealed class QiagenSession
    {
        /// <summary>
        /// Creates a session.
        /// </summary>
        public QiagenSession(UserInfo currentUser, ApplicationMode mode)
        {
            this.CurrentUser = currentUser;
            this.Mode = mode;
        }

        /// <summary>Gets the user.</summary>
        public UserInfo CurrentUser { get; private set; }

        /// <summary>Gets the mode.</summary>
        public ApplicationMode Mode { get; private set; }

        /// <summary>Gets a value indicating whether the session is locked.</summary>
        public bool IsLocked { get; internal set; }
    }

    /// <summary>
    /// Published when a session changes state.
    /// </summary>
    public class SessionStateChangedEvent : CompositePresentationEvent<SessionStateChangedEventArgument>
    {
    }

    /// <summary>
    /// The new state of the session.
    /// </summary>
    public class SessionStateChangedEventArgument
    {
        /// <summary>
        /// Creates the argument.
        /// </summary>
        public SessionStateChangedEventArgument(QiagenSessionState state)
        {
            this.State = state;
        }

        /// <summary>Gets the new state.</summary>
        public QiagenSessionState State { get; private set; }
    }

    /// <summary>
    /// Keeps the session; locks it when no activity is reported for
    /// <see cref="ISecurityConfiguration.AutoLockTimeSpan"/> (a zero or negative span never locks).
    /// </summary>
    public class SessionController : ISessionController
    {
        private readonly object sync = new object();
        private readonly IEventAggregator eventAggregator;
        private readonly ITimeoutTimer timeoutTimer;
        private readonly ISecurityConfiguration securityConfiguration;
        private QiagenSession session;

        /// <summary>
        /// Creates the controller.
        /// </summary>
        public SessionController(IEventAggregator eventAggregator, ITimeoutTimer timeoutTimer, ISecurityConfiguration securityConfiguration)
        {
            this.eventAggregator = eventAggregator;
            this.timeoutTimer = timeoutTimer;
            this.securityConfiguration = securityConfiguration;
            this.timeoutTimer.Elapsed += this.OnTimeoutElapsed;
        }

        /// <inheritdoc />
        public bool IsSessionActive
        {
            get { return this.session != null; }
        }

        /// <inheritdoc />
        public QiagenSession CurrentSession
        {
            get { return this.session; }
        }

        /// <inheritdoc />
        public void StartSession(UserInfo user, ApplicationMode mode)
        {
            if (user == null)
            {
                throw new ArgumentNullException("user");
            }

            lock (this.sync)
            {
                this.session = new QiagenSession(user, mode);
                this.StartTimer();
            }

            this.Publish(QiagenSessionState.Running);
        }

        /// <inheritdoc />
        public void EndSession()
        {
            lock (this.sync)
            {
                this.timeoutTimer.Stop();
                this.session = null;
            }

            this.Publish(QiagenSessionState.Closed);
        }

        /// <inheritdoc />
        public void Lock()
        {
            lock (this.sync)
            {
                if (this.session == null || this.session.IsLocked)
                {
                    return;
                }

                this.timeoutTimer.Stop();
                this.session.IsLocked = true;
            }

            this.Publish(QiagenSessionState.Timeout);
        }

        /// <inheritdoc />
        public void Unlock()
        {
            lock (this.sync)
            {
                if (this.session == null || !this.session.IsLocked)
                {
                    return;
                }

                this.session.IsLocked = false;
                this.StartTimer();
            }

            this.Publish(QiagenSessionState.Lock);
        }

        /// <inheritdoc />
        public void NotifyUserActivity()
        {
            lock (this.sync)
            {
                if (this.session != null && !this.session.IsLocked)
                {
                    this.StartTimer();
                }
            }
        }

        private void StartTimer()
        {
            this.timeoutTimer.Stop();
            TimeSpan span = this.securityConfiguration.AutoLockTimeSpan;
            if (span > TimeSpan.Zero)
            {
                this.timeoutTimer.Start(span);
            }
        }

        private void OnTimeoutElapsed(object sender, EventArgs e)
        {
            this.Lock();
        }

        private void Publish(QiagenSessionState state)
        {
            this.eventAggregator.GetEvent<SessionStateChangedEvent>().Publish(new SessionStateChangedEventArgument(state));
        }
    }
}
