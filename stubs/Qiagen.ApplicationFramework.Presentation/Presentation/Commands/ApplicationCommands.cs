// Stand-in for the sign-in service's application commands (Qiagen.ApplicationFramework.Presentation.Commands): log on/off, lock/unlock, change password, exit.
namespace Qiagen.ApplicationFramework.Presentation.Commands
{
    using System;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Foundation.Security;
    using Qiagen.ApplicationFramework.Presentation.Dialogs.Security;
    using Qiagen.ApplicationFramework.Presentation.MVVM;
    using Qiagen.QiaAuth.Services;

    /// <summary>
    /// The commands of the application's session.
    /// </summary>
    public interface IApplicationCommands
    {
        /// <summary>Gets the command that shows the change-password dialog.</summary>
        QiagenCommand ChangePasswordCommand { get; }

        /// <summary>Gets the command that ends the application.</summary>
        QiagenCommand ExitCommand { get; }

        /// <summary>Gets the command that locks the session.</summary>
        QiagenCommand LockCommand { get; }

        /// <summary>Gets the command that ends the session and offers the log-on dialog.</summary>
        QiagenCommand LogOffCommand { get; }

        /// <summary>Gets the command that shows the log-on dialog.</summary>
        QiagenCommand LogOnCommand { get; }

        /// <summary>Gets the command that ends the session to start a new one (log-on dialog).</summary>
        QiagenCommand NewSessionCommand { get; }

        /// <summary>Gets the command that shows the service user's log-on dialog.</summary>
        QiagenCommand ServiceLogOnCommand { get; }

        /// <summary>Gets the command that shows the lock screen of a locked session.</summary>
        QiagenCommand UnlockCommand { get; }
    }

    /// <summary>
    /// The commands of the application's session, over the session controller and the sign-in dialogs.
    /// </summary>
    public class ApplicationCommands : IApplicationCommands
    {
        private readonly IUnityContainer container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationCommands"/> class; the commands
        /// re-query their state whenever the session changes.
        /// </summary>
        public ApplicationCommands(IUnityContainer container, IEventAggregator eventAggregator)
        {
            this.container = container;
            this.LogOnCommand = new QiagenCommand(this, e => this.container.Resolve<AuthenticationDialogViewModel>().Show(), e => this.CanLogOn);
            this.ServiceLogOnCommand = new QiagenCommand(this, e => this.container.Resolve<ServiceUserAuthenticationDialogViewModel>().Show(), e => this.CanLogOn);
            this.LogOffCommand = new QiagenCommand(this, e => this.EndSession(), e => this.IsSessionRunning);
            this.NewSessionCommand = new QiagenCommand(this, e => this.EndSession(), e => this.IsSessionRunning);
            this.LockCommand = new QiagenCommand(this, e => this.SessionController.Lock(), e => this.IsSessionRunning);
            this.UnlockCommand = new QiagenCommand(this, e => this.container.Resolve<ILockedSessionDialogViewModel>().Show(), e => this.IsSessionActive && this.SessionController.CurrentSession.IsLocked && !this.IsDialogShown(view => view.ViewModel is ILockedSessionDialogViewModel));
            this.ChangePasswordCommand = new QiagenCommand(this, e => this.container.Resolve<IChangePasswordViewModel>().Show(), e => this.IsSessionRunning && !this.IsDialogShown(view => true));
            this.ExitCommand = new QiagenCommand(this, e => ApplicationShutdown.Shutdown(), e => !this.IsSessionActive || !this.SessionController.CurrentSession.IsLocked);
            eventAggregator.GetEvent<SessionStateChangedEvent>().Subscribe(e => this.RaiseCanExecuteChanged());
        }

        /// <inheritdoc />
        public QiagenCommand ChangePasswordCommand { get; private set; }

        /// <inheritdoc />
        public QiagenCommand ExitCommand { get; private set; }

        /// <inheritdoc />
        public QiagenCommand LockCommand { get; private set; }

        /// <inheritdoc />
        public QiagenCommand LogOffCommand { get; private set; }

        /// <inheritdoc />
        public QiagenCommand LogOnCommand { get; private set; }

        /// <inheritdoc />
        public QiagenCommand NewSessionCommand { get; private set; }

        /// <inheritdoc />
        public QiagenCommand ServiceLogOnCommand { get; private set; }

        /// <inheritdoc />
        public QiagenCommand UnlockCommand { get; private set; }

        private ISessionController SessionController
        {
            get { return this.container.Resolve<ISessionController>(); }
        }

        private bool IsSessionActive
        {
            get { return this.SessionController.IsSessionActive; }
        }

        /// <summary>
        /// Gets a value indicating whether a log-on may start: no session, no sign-in dialog, and the
        /// licence check passes.
        /// </summary>
        private bool CanLogOn
        {
            get { return !this.IsSessionActive && !this.IsDialogShown(view => true) && this.container.Resolve<ISecurityConfiguration>().LicenseCheckPassed; }
        }

        private bool IsSessionRunning
        {
            get { return this.IsSessionActive && !this.SessionController.CurrentSession.IsLocked; }
        }

        /// <summary>
        /// Tells whether a matching view is shown in the region of the session dialogs.
        /// </summary>
        private bool IsDialogShown(Func<IView, bool> match)
        {
            var regions = this.container.Resolve<IRegionManager>().Regions;
            return regions.ContainsRegionWithName(DialogRegionNames.MainDialogRegion) && regions[DialogRegionNames.MainDialogRegion].Views.OfType<IView>().Any(match);
        }

        private void EndSession()
        {
            this.SessionController.EndSession();
            this.LogOnCommand.Execute(EmptyCommandArgument.Empty);
        }

        private void RaiseCanExecuteChanged()
        {
            foreach (var command in new[] { this.ChangePasswordCommand, this.ExitCommand, this.LockCommand, this.LogOffCommand, this.LogOnCommand, this.NewSessionCommand, this.ServiceLogOnCommand, this.UnlockCommand })
            {
                command.RaiseCanExecuteChanged();
            }
        }
    }

    /// <summary>
    /// Ends the application; kept apart so that the commands run where WPF is missing.
    /// </summary>
    internal static class ApplicationShutdown
    {
        public static void Shutdown()
        {
            Application.Current.Shutdown();
        }
    }
}
