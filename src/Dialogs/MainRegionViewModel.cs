/*
 * Drives the main shell window's regions through the application session lifecycle. On activation
 * it first checks installed plugins against the database, then shows the status and menu bars. If
 * a session is active it also shows the environment selector; otherwise it shows cycler status
 * icons and runs the license check that can start log-on. Session state events then swap what is
 * shown and start or stop background heartbeats. Running rebuilds the main dialogs and may start
 * worklist import, and Closed brings back the icons and stops the services. Timeout deactivates
 * and remembers the open dialog views under a lock overlay, which Lock reactivates and removes.
 * Child view models live in fields that are null while not shown, and successful authentication
 * removes the icons, may restore a run and starts plugin message polling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ident.Configuration;
using Ident.Infrastructure;
using Ident.Infrastructure.Events;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Interfaces.ApplicationSettings;
using Ident.Infrastructure.Interfaces.License;
using Ident.Infrastructure.Services;
using Ident.ObjectModel.License;
using Ident.ObjectModel.Plugin;
using Ident.Resources;
using Ident.Services;
using Ident.Services.ReusableData;
using Ident.Setup.Services.WorklistImportExport.Events;
using Ident.Utility;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Qiagen.ApplicationFramework.Foundation.Data;
using Qiagen.ApplicationFramework.Foundation.Events;
using Qiagen.ApplicationFramework.Foundation.Exceptions;
using Qiagen.ApplicationFramework.Foundation.Security;
using Qiagen.ApplicationFramework.Internationalization;
using Qiagen.ApplicationFramework.Presentation.Commands;
using Qiagen.ApplicationFramework.Presentation.Dialogs;
using Qiagen.ApplicationFramework.Presentation.Dialogs.Security;
using Qiagen.ApplicationFramework.Presentation.MVVM;
using Qiagen.QiaAuth.Services;
using System.Collections.Specialized;
using System.Windows;

namespace Ident.Dialogs
{
    /// <summary>
    /// Each child view model field is null while that child is not shown: Show methods resolve and
    /// activate it, and Dispose methods dispose it and reset the field, so a second Dispose call
    /// does nothing.
    /// </summary>
    public class MainRegionViewModel : ViewModelBase, IMainRegionViewModel
    {
        private IStatusBarViewModel _statusBar;
        private IMenuBarViewModel _menuBar;
        private ICyclerStatusViewModel _cyclerStatus;
        private IEnvironmentSelectorViewModel _environmentSelector;
        private ILockedSessionDialogViewModel _lockedSessionDialog;
        /// <summary>
        /// Backing flag for AuthenticationDialogVisible, set from whether the active dialogs region
        /// holds any view.
        /// </summary>
        private Boolean _authenticationDialogVisible = false;

        /// <summary>
        /// Dialog views captured at Timeout so that Lock can reactivate them; Running clears it so
        /// a stale capture is never reactivated later.
        /// </summary>
        private List<Object> _activeViews = new List<Object>();
        /// <summary>
        /// Resolved once at construction; its heartbeat is only started at the end of CheckLicense.
        /// </summary>
        private ILicensePeriodicCheckService _licensePeriodicCheckService;

        public MainRegionViewModel(IUnityContainer container)
            : base(container)
        {
            this.DisplayName = "Ident Application";
            

            // These subscriptions are made at construction, so session and authentication events
            // reach this instance whether or not OnPrepare or OnActivate have run yet.
            container.Resolve<IEventAggregator>().GetEvent<SessionStateChangedEvent>().Subscribe(this.OnSessionStateChanged);
            container.Resolve<IEventAggregator>().GetEvent<AuthenticationSuccessfulEvent>().Subscribe(this.OnAuthenticationSuccessful);
            this._licensePeriodicCheckService = container.Resolve<ILicensePeriodicCheckService>();
        }

        /// <summary>
        /// Resolves the status bar and menu bar, places each into its own region and activates it;
        /// OnActivate is the only caller shown.
        /// </summary>
        private void ShowBasicDialogs()
        {
            IRegionManager regionManager = this.Container.Resolve<IRegionManager>();

            this._statusBar = this.Container.Resolve<IStatusBarViewModel>();
            this._statusBar.Prepare(
                regionManager,
                RegionNames.StatusBarRegion,
                true);
            this._statusBar.Activate();

            this._menuBar = this.Container.Resolve<IMenuBarViewModel>();
            this._menuBar.Prepare(
                regionManager,
                RegionNames.MenuBarRegion,
                true);
            this._menuBar.Activate();
        }

        private void DisposeBasicDialogs()
        {
            if (this._statusBar != null)
            {
                this._statusBar.Dispose();
                this._statusBar = null;
            }
            if (this._menuBar != null)
            {
                this._menuBar.Dispose();
                this._menuBar = null;
            }
        }

        /// <summary>
        /// The null check keeps a single icon view model even though Closed, Timeout and OnActivate
        /// can each call this in turn.
        /// </summary>
        private void ShowCyclerStatusIcons()
        {
            if (this._cyclerStatus == null)
            {
                IRegionManager regionManager = this.Container.Resolve<IRegionManager>();

                this._cyclerStatus = this.Container.Resolve<ICyclerStatusViewModel>();
                this._cyclerStatus.Prepare(regionManager, RegionNames.CyclerStatusRegion);
                this._cyclerStatus.Activate();

                // Removing before adding leaves exactly one handler attached, even when the icons
                // are recreated after disposal and this block runs again.
                regionManager.Regions[RegionNames.ActiveDialogsRegion].Views.CollectionChanged -= this.Views_CollectionChanged;
                regionManager.Regions[RegionNames.ActiveDialogsRegion].Views.CollectionChanged += this.Views_CollectionChanged;
            }
        }

        /// <summary>
        /// Any view in the active dialogs region sets the flag. When the region empties while
        /// CurrentSession is non-null, the icons are disposed and the flag becomes false. With no
        /// session the icons stay and only the flag is reset.
        /// </summary>
        private void Views_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.Container.Resolve<IRegionManager>().Regions[RegionNames.ActiveDialogsRegion].Views.Count() > 0)
            {
                this.AuthenticationDialogVisible = true;
            }
            else
            {
                if (this.Container.Resolve<ISessionController>().CurrentSession != null)
                {
                    this.DisposeCyclerStatusIcons();
                }

                this.AuthenticationDialogVisible = false;
            }
        }

        /// <summary>
        /// Raises a change notification only when the value really changes, and only then passes it
        /// to the menu bar.
        /// </summary>
        public Boolean AuthenticationDialogVisible
        {
            get { return this._authenticationDialogVisible; }
            set
            {
                if (this._authenticationDialogVisible != value)
                {
                    this._authenticationDialogVisible = value;
                    OnPropertyChanged("AuthenticationDialogVisible");

                    // The menu bar is null before activation and after deactivation; it follows the
                    // flag only while it is shown.
                    if (this._menuBar != null)
                    {
                        this._menuBar.AuthenticationDialogVisible = value;
                    }
                }
            }
        }

        private void DisposeCyclerStatusIcons()
        {
            if (this._cyclerStatus != null)
            {
                this._cyclerStatus.Dispose();
                this._cyclerStatus = null;
            }
        }

        /// <summary>
        /// Resolves and shows a lock dialog each call; CloseLockScreen is the counterpart that
        /// closes it and clears the field.
        /// </summary>
        private void OverlayLockScreen()
        {
            this._lockedSessionDialog = this.Container.Resolve<ILockedSessionDialogViewModel>();
            this._lockedSessionDialog.Show();
        }

        private void CloseLockScreen()
        {
            if (this._lockedSessionDialog != null)
            {
                this._lockedSessionDialog.Close();
                this._lockedSessionDialog = null;
            }
        }

        /// <summary>
        /// Creates the selector without checking for an existing one; the Running case disposes any
        /// previous selector first. A null or empty default key returns early, leaving the selector
        /// shown with no environment activated.
        /// </summary>
        private void ShowMainDialogs()
        {
            IRegionManager regionManager = this.Container.Resolve<IRegionManager>();

            this._environmentSelector = this.Container.Resolve<IEnvironmentSelectorViewModel>();
            this._environmentSelector.Prepare(regionManager, RegionNames.EnvironmentSelectorRegion);
            this._environmentSelector.Activate();

            var defaultScreenSelectorService = this.Container.Resolve<IDefaultScreenSelectorService>();
            string defaultEnvironmentKey = defaultScreenSelectorService.GetDefaultEnvironmentKey();

            if (String.IsNullOrEmpty(defaultEnvironmentKey))
            {
                return;
            }

            this._environmentSelector.ActivateEnvironmentByKey(defaultEnvironmentKey);
        }

        private void DisposeMainDialogs()
        {
            if (this._environmentSelector != null)
            {
                this._environmentSelector.Dispose();
                this._environmentSelector = null;
            }
        }

        /// <summary>
        /// Each handled state maps to a fixed set of show, dispose and service calls; the handler
        /// holds no state of its own besides the child fields and _activeViews.
        /// </summary>
        private void OnSessionStateChanged(SessionStateChangedEventArgument argument)
        {
            switch (argument.State)
            {
                case QiagenSessionState.Running:
                    {
                        this._activeViews.Clear();

                        // A selector already exists when a session was shown before, for example
                        // behind a lock overlay. The overlay is closed and the selector disposed
                        // so ShowMainDialogs builds a fresh one.
                        if (this._environmentSelector != null)
                        {
                            this.CloseLockScreen();
                            this.DisposeMainDialogs();
                        }

                        // Import starts after the main dialogs, and it reads CurrentSession, so a
                        // session that the default screen service ended meanwhile starts none.
                        this.ShowMainDialogs();
                        this.StartQiaSymphonyImportService();
                        break;
                    }
                case QiagenSessionState.Closed:
                    {
                        // The icons come back and the session-bound parts go: the environment
                        // selector, the worklist import heartbeat with its exception subscription,
                        // and the plugin message heartbeat.
                        this.ShowCyclerStatusIcons();

                        this.DisposeMainDialogs();
                        this.StopQiaSymphonyImportService();
                        this.StopRequestPluginForMessagesService();
                        break;
                    }
                case QiagenSessionState.Timeout:
                    {
                        // ToList takes a snapshot, so later changes to the region do not alter the
                        // list that Lock walks; each element is cast to IView to reach its view
                        // model.
                        this._activeViews = Container.Resolve<IRegionManager>().Regions[RegionNames.ActiveDialogsRegion].ActiveViews.ToList();

                        for (int i = 0; i < this._activeViews.Count(); i++)
                        {
                            (this._activeViews.ElementAt(i) as IView).ViewModel.Deactivate();
                        }

                        this.ShowCyclerStatusIcons();
                        this.OverlayLockScreen();
                        break;
                    }
                case QiagenSessionState.Lock:
                    {
                        // Reactivates the views saved at Timeout in the same order. Clearing
                        // afterwards ensures a later Lock without a new Timeout reactivates
                        // nothing.
                        for (int i = 0; i < this._activeViews.Count(); i++)
                        {
                            (this._activeViews.ElementAt(i) as IView).ViewModel.Activate();
                        }

                        this._activeViews.Clear();
                        this.CloseLockScreen();
                        break;
                    }
                default:
                    {
                        // Any session state not handled above is treated as an error.
                        throw new InvalidOperationException();
                    }
            }
        }

        /// <summary>
        /// Rethrows the import service's error as a PersistenceException that carries the original
        /// message and keeps the original as inner exception. Subscribed without a thread option,
        /// it runs on the publisher's thread.
        /// </summary>
        private void OnAutoImportQiaSymphonyWorklistExceptionEvent(Exception ex)
        {
            throw new PersistenceException(new QiagenMessage(LogMessages.MessageKeys.AutoImportService_AutoImportQiaSymphonyWorklistExceptionOccured_msg, ex.Message), ex);
        }

        /// <summary>
        /// Stops the heartbeat, then drops the exception subscription made in
        /// StartQiaSymphonyImportService.
        /// </summary>
        private void StopQiaSymphonyImportService()
        {
            IAutoImportQIAsymphonyWorklistService autoImportQIAsymphonyWorklistService = this.Container.Resolve<IAutoImportQIAsymphonyWorklistService>();
            autoImportQIAsymphonyWorklistService.StopHeartbeat();

            IEventAggregator eventAggregator =this.Container.Resolve<IEventAggregator>();
            eventAggregator.GetEvent<AutoImportQIAsymphonyWorklistExceptionEvent>().Unsubscribe(this.OnAutoImportQiaSymphonyWorklistExceptionEvent);
        }

        private void StartQiaSymphonyImportService()
        {
            ISessionController sessionController = Container.Resolve<ISessionController>();
            ILocalSettingsService localSettings = Container.Resolve<ILocalSettingsService>();


            // The import heartbeat and its exception subscription start only when a session exists
            // and its Mode equals ApplicationModes.Closed; otherwise this method does nothing.
            if (sessionController.CurrentSession != null && sessionController.CurrentSession.Mode == ApplicationModes.Closed)
            {
                IEventAggregator eventAggregator = this.Container.Resolve<IEventAggregator>();
                eventAggregator.GetEvent<AutoImportQIAsymphonyWorklistExceptionEvent>().Subscribe(this.OnAutoImportQiaSymphonyWorklistExceptionEvent);

                IAutoImportQIAsymphonyWorklistService autoImportQIAsymphonyWorklistService = this.Container.Resolve<IAutoImportQIAsymphonyWorklistService>();
                autoImportQIAsymphonyWorklistService.StartHeartbeat();
            }
        }

        /// <summary>
        /// Collects the plugin messages into one composite message and shows a single dialog for
        /// them. With an empty list no dialog appears, and the periodic heartbeat starts in either
        /// case.
        /// </summary>
        private void StartRequestPluginForMessagesService()
        {
            // A null result would throw at the Count check.
            List<QiagenMessageBase> errors = this.Container.Resolve<IRequestPluginForMessagesService>().RequestPluginMessages();

            if (errors.Count > 0)
            {
                var messages = new CompositeQiagenMessage();

                foreach (var error in errors)
                {
                    messages.AppendMessage(error);
                }

                var informationDialogService = this.Container.Resolve<IInformationDialogViewModel>();
                informationDialogService.ShowInformation(messages, Ident.Resources.Labels.ReusableDataDialog_Caption);
            }

            this.Container.Resolve<IRequestPluginForMessagesPeriodicService>().StartHeartbeat();
        }

        private void StopRequestPluginForMessagesService()
        {
            this.Container.Resolve<IRequestPluginForMessagesPeriodicService>().StopHeartbeat();
        }

        /// <summary>
        /// Subscribed with ThreadOption.UIThread in OnPrepare, so the error dialog is always opened
        /// on the UI thread.
        /// </summary>
        private void OnReportBackgroundException(BackgroundErrorArguments obj)
        {
            IErrorDialogViewModel service = this.Container.Resolve<IErrorDialogViewModel>();
            service.ShowError(obj.Exception.MessageWrapper, obj.Caption);
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();

            // Register a general exception handling.
            this.Container.Resolve<IEventAggregator>().GetEvent<BackgroundErrorEvent>().Subscribe(this.OnReportBackgroundException, ThreadOption.UIThread);
        }

        /// <summary>
        /// Unsubscribes before the base release, mirroring the subscription made after the base
        /// call in OnPrepare.
        /// </summary>
        protected override void OnRelease()
        {
            this.Container.Resolve<IEventAggregator>().GetEvent<BackgroundErrorEvent>().Unsubscribe(this.OnReportBackgroundException);

            base.OnRelease();
        }
        
        /// <summary>
        /// The plugin check runs first because it can exit the process before any dialog is shown.
        /// The session decides between the main dialogs and the logged-out path of cycler icons
        /// plus license check.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            this.CompareExistingPluginsWithDatabase();
            this.ShowBasicDialogs();
            if (this.Container.Resolve<ISessionController>().IsSessionActive == true)
            {
                this.ShowMainDialogs();
            }
            else
            {
                this.ShowCyclerStatusIcons();
                this.CheckLicense();
            }
        }

        /// <summary>
        /// Loads the stored license details inside a unit of work. If none exist, it saves a new
        /// record with the current application id and an empty path, so a record exists afterwards.
        /// The most-recently-used path is set to the stored path, or empty for a new record.
        /// </summary>
        private void CheckLicense()
        {
            LicenseDetails licenseDetails;

            using (var unitOfWork = this.Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                var repository = this.Container.Resolve<ILicenseDetailsRepository>();
                licenseDetails = repository.GetLicenseDetailsForCurrentApplicationPrefetched();

                if (licenseDetails == null)
                {
                    licenseDetails = new LicenseDetails()
                    {
                        ApplicationId = this.Container.Resolve<IApplicationIdService>().GetApplicationId(),
                        LicenseFilePath = string.Empty,
                    };

                    using (var unitOfWorkTransaction = unitOfWork.StartTransaction())
                    {
                        repository.SaveOrUpdate(licenseDetails);
                        unitOfWorkTransaction.Commit();
                    }

                    this.Container.Resolve<IMostRecentlyUsedService>().LicenseFilePath = string.Empty;
                }
                else
                {
                    this.Container.Resolve<IMostRecentlyUsedService>().LicenseFilePath = licenseDetails.LicenseFilePath;
                }
            }

            // A passed license check executes the log-on command; a failed one only shows the
            // invalid or expired license message. The periodic check heartbeat starts in both
            // cases.
            if (this.Container.Resolve<ISecurityConfiguration>().LicenseCheckPassed)
            {
                this.Container.Resolve<IApplicationCommands>().LogOnCommand.Execute(EmptyCommandArgument.Empty);
            }
            else
            {
                var service = this.Container.Resolve<IInformationDialogViewModel>();
                service.ShowInformation(new QiagenMessage(Messages.MessageKeys.Invalid_Expired_License_Message), Ident.Resources.Labels.InformationDialog_Caption_lbl);
            }

            this._licensePeriodicCheckService.StartHeartbeat();
        }

        #region Check plugins

        /// <summary>
        /// A null result from GetAll skips both checks. Both checks run inside the using block, so
        /// the deferred LINQ queries over the repository result are evaluated while the unit of
        /// work is open.
        /// </summary>
        private void CompareExistingPluginsWithDatabase()
        {
            IEnumerable<PluginKey> pluginQueryable;

            using (var unitOfWork = this.Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                pluginQueryable = this.Container.Resolve<IPluginRepository>().GetAll();
                if (pluginQueryable == null)
                {
                    return;
                }

                IEnumerable<IPluginModule> pluginModules = this.Container.Resolve<IPluginManager>().AllPlugins;

                this.CheckMissingPluginOnSystem(pluginQueryable, pluginModules);
                this.CheckMissingPluginEntryInDatabase(pluginQueryable, pluginModules);
            }
        }

        /// <summary>
        /// Database plugins missing on this machine are reported only if a non-expired assay
        /// profile requires them. Example: database {A,B}, installed {A} gives {B} not found;
        /// profiles requiring {B,C} intersect to {B}, so the one-plugin-missing message is shown.
        /// </summary>
        private void CheckMissingPluginOnSystem(IEnumerable<PluginKey> pluginQueryable, IEnumerable<IPluginModule> pluginModules)
        {
            IEnumerable<PluginKey> pluginFoundOnMachine = pluginModules.Select(pm => pm.PluginKey);
            IEnumerable<PluginKey> pluginNotFoundOnMachine = pluginQueryable.Where(pk => !pluginFoundOnMachine.Contains(pk));

            if(pluginNotFoundOnMachine.Count() > 0)
            {
                IList<PluginKey> pluginsRequiredByAssayProfile = this.Container.Resolve<IAssayProfileRepository>().GetAllPluginKeysRequiredByNotExpiredAssayProfiles;
                if (pluginsRequiredByAssayProfile.Count > 0)
                {
                    IEnumerable<PluginKey> missingPlugin = pluginsRequiredByAssayProfile.Intersect(pluginNotFoundOnMachine);
                    
                    if (missingPlugin.Count() > 0)
                    {
                        this.MissingPluginInformation(missingPlugin, true);
                    }
                }   
            }
        }

        /// <summary>
        /// The reverse check: installed plugins without a database entry are always reported.
        /// Example: installed {A,D}, database {A} gives {D}.
        /// </summary>
        private void CheckMissingPluginEntryInDatabase(IEnumerable<PluginKey> pluginQueryable, IEnumerable<IPluginModule> pluginModules)
        {
            IEnumerable<PluginKey> pluginFoundOnDatabase = pluginQueryable.Select(pk => pk);
            IEnumerable<PluginKey> pluginFoundOnSystem = pluginModules.Where(pm => !pluginFoundOnDatabase.Contains(pm.PluginKey)).Select(pm => pm.PluginKey);

            if (pluginFoundOnSystem.Count() > 0)
            {
                this.MissingPluginInformation(pluginFoundOnSystem, false);
            }
        }

        /// <summary>
        /// Names are joined as "Name v.Version" with " , ", e.g. "A v.1 , B v.2". A count of one
        /// picks the singular message key, and the flag picks missing-on-system versus
        /// not-registered-in-database.
        /// </summary>
        private void MissingPluginInformation(IEnumerable<PluginKey> missingPlugin, Boolean verifyPluginNotFoundOnSystem)
        {
            string missingPluginsNameWithVersion = string.Join(" , ", missingPlugin.Select(x => x.Name + " v." + x.Version));
            QiagenMessage msg = null;

            IInformationDialogViewModel informationDialogService = this.Container.Resolve<IInformationDialogViewModel>();
            if (missingPlugin.Count() == 1)
            {
                if (verifyPluginNotFoundOnSystem)
                {
                    msg = new QiagenMessage(ErrorMessages.MessageKeys.MainRegionViewModel_OnePluginMissingException, missingPluginsNameWithVersion);
                }
                else
                {
                    msg = new QiagenMessage(ErrorMessages.MessageKeys.MainRegionViewModel_OnePluginNotRegisteredInDatabase, missingPluginsNameWithVersion);
                }

                // Confirming with OK ends the process with exit code 1; any other result returns
                // and activation continues.
                if (informationDialogService.ShowInformation(msg, Labels.Information_lbl) == MessageBoxResult.OK)
                {
                    Environment.Exit(1);
                }
            }
            else
            {
                if (verifyPluginNotFoundOnSystem)
                {
                    msg = new QiagenMessage(ErrorMessages.MessageKeys.MainRegionViewModel_PluginsMissingException, missingPluginsNameWithVersion);
                }
                else
                {
                    msg = new QiagenMessage(ErrorMessages.MessageKeys.MainRegionViewModel_PluginsNotRegisteredInDatabase, missingPluginsNameWithVersion);
                }
                
                if (informationDialogService.ShowInformation(msg, Labels.Information_lbl) == MessageBoxResult.OK)
                {
                    Environment.Exit(1);
                }
            }
        }

        #endregion Check plugins

        /// <summary>
        /// Disposes the basic dialogs, icons and environment selector, each guarded by its null
        /// check, before the base deactivation.
        /// </summary>
        protected override void OnDeactivate()
        {
            this.DisposeBasicDialogs();
            this.DisposeCyclerStatusIcons();
            this.DisposeMainDialogs();

            base.OnDeactivate();
        }

        /// <summary>
        /// Removes the cycler icons first. When the process dispatcher reports a run to restore, it
        /// shows the restore notice and then restores the run, and plugin message polling starts
        /// after that.
        /// </summary>
        private void OnAuthenticationSuccessful(EmptyEventArgument empty)
        {
            this.DisposeCyclerStatusIcons();

            if (this.Container.Resolve<IProcessDispatcher>().CheckIfRestoreRunRequired())
            {
                this.Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                        new QiagenMessage(Messages.MessageKeys.RestoreRunInfo),
                        Messages.RestoreRun_InformationDialog_Title,
                        true);
                this.Container.Resolve<IProcessDispatcher>().RestoreRun();
            }

            this.StartRequestPluginForMessagesService();
        }
    }
}
