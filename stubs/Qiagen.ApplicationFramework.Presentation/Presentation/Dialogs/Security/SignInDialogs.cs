// Stand-in for the sign-in service's dialogs (Qiagen.ApplicationFramework.Presentation.Dialogs.Security): log-on, service log-on, lock screen, change password.
namespace Qiagen.ApplicationFramework.Presentation.Dialogs.Security
{
    using System;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Foundation.Events;
    using Qiagen.ApplicationFramework.Foundation.Exceptions;
    using Qiagen.ApplicationFramework.Foundation.Security;
    using Qiagen.ApplicationFramework.Presentation.MVVM;
    using Qiagen.QiaAuth.Services;

    /// <summary>
    /// The log-on dialog's view.
    /// </summary>
    public interface IAuthenticationDialogView : IView
    {
    }

    /// <summary>
    /// The service user's log-on dialog's view.
    /// </summary>
    public interface IServiceUserAuthenticationDialogView : IView
    {
    }

    /// <summary>
    /// The lock screen shown over a locked session.
    /// </summary>
    public interface ILockedSessionDialogViewModel
    {
        /// <summary>
        /// Shows the lock screen.
        /// </summary>
        void Show();

        /// <summary>
        /// Removes the lock screen.
        /// </summary>
        void Close();
    }

    /// <summary>
    /// The change-password dialog.
    /// </summary>
    public interface IChangePasswordViewModel : IViewModel
    {
        /// <summary>
        /// Shows the dialog.
        /// </summary>
        void Show();
    }

    /// <summary>
    /// The change-password dialog's view.
    /// </summary>
    public interface IChangePasswordView : IView
    {
    }

    /// <summary>
    /// The log-on dialog: checks the user's name and password and starts the session.
    /// </summary>
    public class AuthenticationDialogViewModel : NonModalDialogViewModelBase
    {
        private const string Refused = "The user name or the password is not correct.";

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationDialogViewModel"/> class.
        /// </summary>
        public AuthenticationDialogViewModel(IUnityContainer container)
            : base(container)
        {
            this.DisplayName = "Log on";
        }

        /// <summary>
        /// Gets the modes a session can run in.
        /// </summary>
        public ApplicationMode[] Modes
        {
            get { return this.Container.Resolve<IApplicationModeRepository>().GetAll().ToArray(); }
        }

        /// <summary>
        /// Gets a value indicating whether only service users may log on here.
        /// </summary>
        protected virtual bool ForServiceUsers
        {
            get { return false; }
        }

        /// <summary>
        /// Shows the dialog over the main window.
        /// </summary>
        public void Show()
        {
            this.Show(DialogRegionNames.MainDialogRegion);
        }

        /// <summary>
        /// Logs the user on: closes the dialog, starts the session and, unless the session was ended
        /// at once (a user without roles), publishes <see cref="AuthenticationSuccessfulEvent"/>.
        /// </summary>
        /// <returns>null on success, else the reason for the refusal.</returns>
        public string LogOn(string userName, string password, ApplicationMode mode)
        {
            var user = this.Container.Resolve<IUserManagementService>().LogOn(userName, password);
            if (user == null || user.IsServiceUser != this.ForServiceUsers)
            {
                return Refused;
            }

            this.Close();
            var sessionController = this.Container.Resolve<ISessionController>();
            sessionController.StartSession(user, mode ?? ApplicationModes.Closed);
            if (sessionController.IsSessionActive)
            {
                this.Container.Resolve<IEventAggregator>().GetEvent<AuthenticationSuccessfulEvent>().Publish(EmptyEventArgument.Empty);
            }

            return null;
        }
    }

    /// <summary>
    /// The service user's log-on dialog.
    /// </summary>
    public class ServiceUserAuthenticationDialogViewModel : AuthenticationDialogViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceUserAuthenticationDialogViewModel"/> class.
        /// </summary>
        public ServiceUserAuthenticationDialogViewModel(IUnityContainer container)
            : base(container)
        {
            this.DisplayName = "Service log on";
        }

        /// <inheritdoc />
        protected override bool ForServiceUsers
        {
            get { return true; }
        }
    }

    /// <summary>
    /// The lock screen: unlocks the session when the session's user gives the password.
    /// </summary>
    public class LockedSessionDialogViewModel : NonModalDialogViewModelBase, ILockedSessionDialogViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LockedSessionDialogViewModel"/> class.
        /// </summary>
        public LockedSessionDialogViewModel(IUnityContainer container)
            : base(container)
        {
            this.DisplayName = "Session locked";
        }

        /// <summary>
        /// Gets the name of the session's user.
        /// </summary>
        public string UserName
        {
            get
            {
                var session = this.Container.Resolve<ISessionController>().CurrentSession;
                return session == null ? string.Empty : session.CurrentUser.UserName;
            }
        }

        /// <inheritdoc />
        public void Show()
        {
            this.Show(DialogRegionNames.MainDialogRegion);
        }

        /// <summary>
        /// Unlocks the session when the password is the session user's (the session state
        /// change then removes the lock screen).
        /// </summary>
        /// <returns>null on success, else the reason for the refusal.</returns>
        public string Unlock(string password)
        {
            var sessionController = this.Container.Resolve<ISessionController>();
            if (sessionController.CurrentSession == null || this.Container.Resolve<IUserManagementService>().LogOn(this.UserName, password) == null)
            {
                return "The password is not correct.";
            }

            sessionController.Unlock();
            return null;
        }
    }

    /// <summary>
    /// The change-password dialog of the session's user.
    /// </summary>
    public class ChangePasswordViewModel : NonModalDialogViewModelBase, IChangePasswordViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChangePasswordViewModel"/> class.
        /// </summary>
        public ChangePasswordViewModel(IUnityContainer container)
            : base(container)
        {
            this.DisplayName = "Change password";
        }

        /// <inheritdoc />
        public void Show()
        {
            this.Show(DialogRegionNames.MainDialogRegion);
        }

        /// <summary>
        /// Changes the session user's password and closes the dialog.
        /// </summary>
        /// <returns>null on success, else the reason for the refusal.</returns>
        public string ChangePassword(string oldPassword, string newPassword, string confirmation)
        {
            if (string.IsNullOrEmpty(newPassword) || newPassword != confirmation)
            {
                return "The new password is empty or differs from its confirmation.";
            }

            var session = this.Container.Resolve<ISessionController>().CurrentSession;
            if (session == null)
            {
                return "No user is logged on.";
            }

            try
            {
                this.Container.Resolve<IUserManagementService>().ChangePassword(session.CurrentUser.UserName, oldPassword, newPassword);
            }
            catch (QiagenException exception)
            {
                if (exception is PersistenceException)
                {
                    throw;
                }

                return exception.Message;
            }

            this.Close();
            return null;
        }
    }
}
