/*
 * Builds the commands behind the help menu and keeps their enabled state current. The constructor
 * resolves its services from the container and, when the help menu is enabled in configuration,
 * creates the About and License commands plus one command per help menu entry. These are stored in
 * a dictionary that the view reads to build its menu items. Enablement is refreshed whenever the
 * authentication dialog visibility changes, or when a license-check-completed event arrives, which
 * is received only between OnPrepare and OnRelease.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Controls;
using System.Windows.Threading;
using Ident.Dialogs.AboutDialog;
using Ident.Dialogs.LicenseDialog;
using Ident.Infrastructure;
using Ident.Infrastructure.ApplicationConfiguration;
using Ident.Resources;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Qiagen.ApplicationFramework.Foundation.Utility.ContextHelp;
using Qiagen.ApplicationFramework.Presentation.Commands;
using Qiagen.ApplicationFramework.Presentation.MVVM;
using Qiagen.QiaAuth.Services;

namespace Ident.Dialogs
{
    /// <summary>
    /// The main view-model for the <see cref="MenuBarView"/>.
    /// </summary>
    public class MenuBarViewModel : ViewModelBase, IMenuBarViewModel
    {
        private readonly IHelpWrapper helpWrapper;
        private readonly ISecurityConfiguration securityProvider;
        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// Filled once by CreateLocalCommands and left empty when the help menu is disabled; a help
        /// entry that appears twice in HelpMenuEntries would make Add throw.
        /// </summary>
        private readonly Dictionary<HelpMenuEntry, QiagenCommand> helpFileCommands;

        /// <summary>
        /// Custom CTor.
        /// </summary>
        /// <param name="container">The container.</param>
        public MenuBarViewModel(IUnityContainer container)
            : base(container)
        {
            helpWrapper = container.Resolve<IHelpWrapper>();
            securityProvider = container.Resolve<ISecurityConfiguration>();
            eventAggregator = container.Resolve<IEventAggregator>();
            helpFileCommands = new Dictionary<HelpMenuEntry, QiagenCommand>();
            DisplayName = Ident.Resources.Labels.MenuBarViewModel_MenuBar;
            // Must come after the fields are assigned, because CreateLocalCommands enumerates
            // helpWrapper.HelpMenuEntries and adds to helpFileCommands.
            CreateLocalCommands();
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();
            eventAggregator.GetEvent<Ident.Infrastructure.Events.License.LicenseCheckCompletedEvent>().Subscribe(OnLicenseCheckCompletedEvent);
        }

        protected override void OnRelease()
        {
            eventAggregator.GetEvent<Ident.Infrastructure.Events.License.LicenseCheckCompletedEvent>().Unsubscribe(OnLicenseCheckCompletedEvent);

            base.OnRelease();
        }

        private void OnLicenseCheckCompletedEvent(Ident.Infrastructure.Events.License.LicenseCheckCompletedEventArguments obj)
        {
            // The handler is detached while the refresh runs and attached again afterwards, so a
            // publish of the same event during the refresh does not re-enter it, while later
            // events are still received.
            eventAggregator.GetEvent<Ident.Infrastructure.Events.License.LicenseCheckCompletedEvent>().Unsubscribe(OnLicenseCheckCompletedEvent);
            ReevaluateCommandsCanExecute();
            eventAggregator.GetEvent<Ident.Infrastructure.Events.License.LicenseCheckCompletedEvent>().Subscribe(OnLicenseCheckCompletedEvent);
        }

        /// <summary>
        /// Gets the application commands (as provided via DI container, check bindings).
        /// </summary>
        /// <value>
        /// The application commands.
        /// </value>
        public IApplicationCommands Commands
        {
            get
            {
                // Resolved from the container on every access rather than cached, so
                // ReevaluateCommandsCanExecute resolves it once for each of the eight application
                // commands it raises.
                return Container.Resolve<IApplicationCommands>();
            }
        }

        public Dictionary<HelpMenuEntry, QiagenCommand> HelpFileCommands
        {
            get { return helpFileCommands; }
        }

        private bool authDialogVisible;

        public bool AuthenticationDialogVisible
        {
            get { return authDialogVisible; }
            set
            {
                // An unchanged value skips both the notification and the command refresh, so
                // setting true twice in a row refreshes only once.
                if (authDialogVisible != value)
                {
                    authDialogVisible = value;
                    OnPropertyChanged("AuthenticationDialogVisible");

                    ReevaluateCommandsCanExecute();
                }
            }
        }

        public QiagenCommand ShowAboutDialog { get; private set; }

        private void OnShowAboutDialogCommandExecute(EmptyCommandArgument empty)
        {
            IAboutDialogViewModel aboutDialogModel = Container.Resolve<IAboutDialogViewModel>();
            aboutDialogModel.Show();
        }

        private bool OnShowAboutDialogCommandCanExecute(EmptyCommandArgument empty)
        {
            return true;
        }

        public QiagenCommand ShowLicenseDialog { get; private set; }

        private void OnShowLicenseDialogCommandExecute(EmptyCommandArgument empty)
        {
            ILicenseDialogViewModel licenseDialogModel = Container.Resolve<ILicenseDialogViewModel>();
            licenseDialogModel.Show();
        }

        private bool OnShowLicenseDialogCommandCanExecute(EmptyCommandArgument empty)
        {
            // The configuration section is read each time CanExecute is queried. A missing section
            // (null) leaves the command enabled; it is disabled only when the section exists and
            // has licensing turned off.
            LicensingConfigurationSection environmentOptionsSection = (LicensingConfigurationSection)ConfigurationManager.GetSection(Ident.Infrastructure.Resources.Labels.LicensingConfigurationSection_lbl);
            if (environmentOptionsSection != null && !environmentOptionsSection.IsLicensingEnabled)
            {
                return false;
            }

            return true;
        }

        private void CreateLocalCommands()
        {
            if (ConfigurationManipulator.EnableHelpMenu)
            {
                // About is always executable; License depends on the licensing configuration read
                // in its CanExecute.
                ShowAboutDialog = new QiagenCommand(this, OnShowAboutDialogCommandExecute, OnShowAboutDialogCommandCanExecute);
                ShowLicenseDialog = new QiagenCommand(this, OnShowLicenseDialogCommandExecute, OnShowLicenseDialogCommandCanExecute);

                foreach (HelpMenuEntry next in helpWrapper.HelpMenuEntries)
                {
                    // Execute opens the help file for this entry's global context. CanExecute
                    // follows securityProvider.LicenseCheckPassed, so a help entry stays disabled
                    // until a license check passes and a refresh such as
                    // ReevaluateCommandsCanExecute raises CanExecuteChanged.
                    QiagenCommand command = new QiagenCommand(this, e => helpWrapper.ShowHelpFile(next.GlobalContext), e => securityProvider.LicenseCheckPassed);
                    helpFileCommands.Add(next, command);
                }
            }
        }

        /// <summary>
        /// Forces the update of the can-execute constraints of the commands.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            // The help commands are guarded by the same flag as creation, because they are null
            // when the help menu is disabled; the base refresh and the application commands are not.
            base.ReevaluateCommandsCanExecute();
            if (ConfigurationManipulator.EnableHelpMenu)
            {
                ShowAboutDialog.RaiseCanExecuteChanged();
                ShowLicenseDialog.RaiseCanExecuteChanged();

                foreach (KeyValuePair<HelpMenuEntry, QiagenCommand> next in helpFileCommands)
                {
                    next.Value.RaiseCanExecuteChanged();
                }
            }
            //RaiseCanExecuteChanged logic for commands from UserAuthentication-Project
            Commands.ChangePasswordCommand.RaiseCanExecuteChanged();
            // These application commands are refreshed whether or not the help menu is enabled,
            // because they are resolved from the container rather than created here.
            Commands.ExitCommand.RaiseCanExecuteChanged();
            Commands.LockCommand.RaiseCanExecuteChanged();
            Commands.LogOffCommand.RaiseCanExecuteChanged();
            Commands.LogOnCommand.RaiseCanExecuteChanged();
            Commands.NewSessionCommand.RaiseCanExecuteChanged();
            Commands.ServiceLogOnCommand.RaiseCanExecuteChanged();
            Commands.UnlockCommand.RaiseCanExecuteChanged();
        }
    }
}
