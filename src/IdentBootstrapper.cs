/*
 * Starts the WPF application on top of a base bootstrapper. It registers services and an
 * interception policy in the Unity container, builds the module catalog, shows the shell behind a
 * splash screen, then initializes modules, the persistence layer, configuration, a role check
 * against the database and a registry check of the USB driver. Configuration and the role check
 * run on worker tasks while the main region is prepared on the calling thread, and both are joined
 * before a device scan starts in the background. Startup failures tied to the database or the
 * driver show an error dialog and end the process with exit code 1. At run time, persistence
 * failures that reach the central handler end the session, clear the connection pools and reopen
 * the log-on dialog.
 */
using Ident.Dialogs;
namespace Ident
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using NHibernate;
    using Qiagen.ApplicationFramework.Foundation.Data;
    using Qiagen.ApplicationFramework.Foundation.Exceptions;
    using Qiagen.ApplicationFramework.Foundation.Logging;
    using Qiagen.ApplicationFramework.Foundation.Security;
    using Qiagen.ApplicationFramework.Foundation.Services;
    using Qiagen.ApplicationFramework.Foundation.Utility.Settings;
    using Qiagen.ApplicationFramework.Internationalization;
    using Qiagen.ApplicationFramework.Presentation.Commands;
    using Qiagen.ApplicationFramework.Presentation.Dialogs;
    using Qiagen.ApplicationFramework.Presentation.Dialogs.Security;
    using Qiagen.ApplicationFramework.Presentation.MVVM;
    using Qiagen.QiaAuth.Services;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Resources;
    using Ident.Infrastructure.Services;
    using Ident.Infrastructure.Utility;
    using Ident.Infrastructure.Utility.Exceptions;
    using Ident.PluginManagement;
    using Ident.Resources;
    using Ident.Services;
    using Ident.Services.ReusableData;
    using Ident.Utility;
    using Microsoft.Win32;
    using ErrorMessages = Ident.Resources.ErrorMessages;
    using Labels = Ident.Resources.Labels;

    /// <summary>
    /// The bootstrapper.
    /// </summary>
    /// <remarks>
    /// The class loads all necessary services, initializes and shows the shell
    /// </remarks>
    public class IdentBootstrapper : QiagenBootstrapper
    {
        /// <summary>
        /// Holds the main region view model resolved in InitializeModules, where it is prepared and
        /// activated; it is null before that.
        /// </summary>
        private IMainRegionViewModel mainRegionViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="IdentBootstrapper"/> class.
        /// </summary>
        /// <param name="app">The application.</param>
        public IdentBootstrapper(Application app)
            : base(app)
        {
        }

        /// <summary>
        /// Creates a new instance of the Shell.
        /// </summary>
        /// <returns>Creates a new instance of the Shell and registers it in the container under its interface.</returns>
        protected override DependencyObject CreateShell()
        {
            // The same shell object is returned to the base and registered, so every later resolve
            // of IShell yields this window.
            this.Shell = new Shell();
            this.Container.RegisterInstance<IShell>((IShell)this.Shell);
            return this.Shell;
        }

        /// <summary>
        /// Initializes the shell.
        /// </summary>
        protected override void InitializeShell()
        {
            base.InitializeShell();

            Application.Current.MainWindow = (Window)this.Shell;
            // The splash screen is shown with auto-close off (first argument false) and not
            // topmost, so it stays until it is closed explicitly in the queued delegate below.
            SplashScreen splash = new SplashScreen(Resource.LoadingIcon);
            splash.Show(false, false);

            // BeginInvoke only queues the delegate, so the splash stays up and the main window is
            // shown once the dispatcher reaches this work item after the current startup code
            // returns to it; the automation flag is set only after the window is shown.
            this.Shell.Dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            splash.Close(new TimeSpan(500));
                                            Application.Current.MainWindow.Show();
                                            ((IIdentShell)this.Shell).IsReadyForAutomationFixture = true;
                                        }));
        }

        /// <summary>
        /// Initializes the modules which have been added to the catalogue.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "JD: All other exceptions are handled the same way.")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "JD: All other exceptions are handled the same way.")]
        protected override void InitializeModules()
        {
            try
            {
                // The base module initialization runs before anything below resolves services from
                // the container.
                base.InitializeModules();

                this.QiagenLogger.Log(QiagenLogLevel.Warning, QiagenLogCategory.Hardware, new QiagenMessage(Resources.LogMessages.MessageKeys.RotoGeneAssayManager_Starting_msg, Application.ResourceAssembly.GetName().Version, Application.ResourceAssembly.GetName().ProcessorArchitecture));

                var pluginManager = this.Container.Resolve<IPluginManager>();

                // Writes one log entry per plugin, giving its key name and version.
                foreach (var plugin in pluginManager.AllPlugins)
                {
                    this.QiagenLogger.Log(QiagenLogLevel.Warning, QiagenLogCategory.Hardware, new QiagenMessage(Resources.LogMessages.MessageKeys.Plugin_Name_Version_msg, plugin.PluginKey.Name, plugin.PluginKey.Version));
                }

                // The persistence layer is initialized before the static shell flag reports it
                // ready and before the audit trail for a stored persistence exception is saved.
                this.Container.Resolve<IPersistenceInitializationService>().Initialize();

                Ident.Shell.IsPersistenceLayerInitialized = true;

                this.Container.Resolve<IPersistenceExceptionLoggerService>().SaveAuditTrailForPersistenceException();

                // Configuration and the role check run as separate tasks, in parallel with the
                // driver check and the main region setup on this thread; each task sets its own UI
                // culture because that culture belongs to a thread.
                var configurationTask = Task.Factory.StartNew(this.CreateConfiguration);
                var userRoleCheckTask = Task.Factory.StartNew(this.CheckUserRoles);

                // When the driver check fails it shows a dialog and exits the process, so the main
                // region is never activated.
                CheckDriverVersion();

                var regionManager = this.Container.Resolve<IRegionManager>();

                mainRegionViewModel = this.Container.Resolve<IMainRegionViewModel>();

                this.mainRegionViewModel.Prepare(regionManager, Configuration.RegionNames.MainRegion, false);

                this.mainRegionViewModel.Activate();

                // Wait rethrows any task failure wrapped in an AggregateException, which lands in
                // the first catch below; a missing or extra role found by CheckUserRoles is
                // therefore reported with the database connection startup message.
                configurationTask.Wait();
                userRoleCheckTask.Wait();

                // The device scan is started without waiting, so startup returns while ports are
                // still being scanned.
                Task.Factory.StartNew(this.ScanConnectedDevices);
            }
            catch (AggregateException ex)
            {
                // Each handled startup failure logs, shows the database connection error and exits
                // with code 1; only this branch passes true as the third argument to ShowError.
                this.QiagenLogger.Log(QiagenLogCategory.Exception, ex);
                this.Container.Resolve<IErrorDialogViewModel>().ShowError(new QiagenMessage(ErrorMessages.MessageKeys.DatabaseConnectionError_ApplicationStartup), Labels.DatabaseConnectionError_DialogHeader, true);

                Environment.Exit(1);
            }
            catch (SqlException se)
            {
                // A SqlException thrown directly on this thread, not through a task, is handled
                // the same way.
                this.QiagenLogger.Log(QiagenLogCategory.Exception, se);
                this.Container.Resolve<IErrorDialogViewModel>().ShowError(new QiagenMessage(ErrorMessages.MessageKeys.DatabaseConnectionError_ApplicationStartup), Labels.DatabaseConnectionError_DialogHeader);

                Environment.Exit(1);
            }
            catch (Exception e)
            {
                // Other exceptions end the process only if a PersistenceException is the exception
                // itself or is inside it; anything else is rethrown with its stack intact.
                if (e.IsOrContainsExceptionOfType<PersistenceException>())
                {
                    /*
                     * If a connection error to the database occurs during application start:
                     * Show an error message that the database connect is broken, because 
                     * it is separate from message handling for runtime problems.
                     */
                    this.QiagenLogger.Log(QiagenLogCategory.Exception, e);
                    this.Container.Resolve<IErrorDialogViewModel>().ShowError(new QiagenMessage(ErrorMessages.MessageKeys.DatabaseConnectionError_ApplicationStartup), Labels.DatabaseConnectionError_DialogHeader);

                    Environment.Exit(1);
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Opens a subkey of HKEY_LOCAL_MACHINE in the registry view that matches the OS bitness,
        /// so a 32-bit process on a 64-bit OS still reads the 64-bit view; returns null when the
        /// subkey does not exist.
        /// </summary>
        private RegistryKey GetRegistryKey(string registryKeyPath)
        {
            RegistryKey keyToReturn = null;

            if (Environment.Is64BitOperatingSystem)
            {
                keyToReturn = RegistryKey.OpenBaseKey(
                    RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(registryKeyPath);
            }
            else
            {
                keyToReturn = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(
                    registryKeyPath);
            }

            return keyToReturn;
        }

        /// <summary>
        /// Only the two versions the driver check tells apart; every other version maps to Unknown.
        /// </summary>
        private enum WindowsVersion
        {
            Win7,
            Win10,
            Unknown
        }

        private WindowsVersion GetWindowsVersion()
        {
            Version osVersion = Environment.OSVersion.Version;
            // Windows 7 is recognized only for version 6.1 with build exactly 7601, so another
            // build of 6.1 yields Unknown; any 10.0 version counts as Win10 whatever its build.
            if (osVersion.Major == 6 && osVersion.Minor == 1 && osVersion.Build == 7601)
            {
                return WindowsVersion.Win7;
            }

            if (osVersion.Major == 10 && osVersion.Minor == 0)
            {
                return WindowsVersion.Win10;
            }

            return WindowsVersion.Unknown;
        }

        /// <summary>
        /// Checks if the correct driver version is installed.
        /// </summary>
        private void CheckDriverVersion()
        {
            // Two flags carry the result across the phases below: usbDriverExists turns true once
            // any matching driver entry is found, validVersionInstalled only when such an entry
            // also holds an accepted version, and the first accepted entry ends the search.
            RegistryKey driverRegKey = null;
            RegistryKey driverVersionInfoKey = null;
            bool validVersionInstalled = false;
            bool usbDriverExists = false;
            string correctDriverRegPath;

            string driverVersionInfo = string.Empty;

            // The Windows version changes only which messages are shown and whether the second
            // phase also accepts the version labeled _653.
            WindowsVersion windowsVersion = GetWindowsVersion();

            if (!validVersionInstalled)
            {
                // First phase: a subkey under this path counts only if it has both a Driver value
                // and the version-info value and its Driver text contains the lowercase string
                // usb, matched case sensitively.
                correctDriverRegPath = Labels.SiliconLaboratoriesDriver_RegistryPath_674;
                driverVersionInfoKey = this.GetRegistryKey(correctDriverRegPath);

                if (driverVersionInfoKey != null)
                {
                    foreach (var subKeyName in driverVersionInfoKey.GetSubKeyNames())
                    {
                        RegistryKey subKey = driverVersionInfoKey.OpenSubKey(subKeyName);

                        if (subKey.GetValueNames().Contains("Driver") &&
                            subKey.GetValueNames().Contains(Labels.SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath_674))
                        {
                            Object driverValue = subKey.GetValue("Driver");
                            string driverVersionMemo = subKey.GetValue(Labels.SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath_674).ToString();

                            if ((driverValue != null)
                                && (driverVersionMemo != null)
                                && Convert.ToString(driverValue, CultureInfo.InvariantCulture).Contains("usb"))
                            {
                                usbDriverExists = true;
                                // In this phase only the version labeled _674 is accepted, on any
                                // Windows version.
                                if (driverVersionMemo.Contains(Labels.SiliconLaboratoriesDriverVersion_CorrectVersion_674))
                                {
                                    validVersionInstalled = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Second phase, reached when the first found no accepted version; the main path is
            // tried first and the Wow6432Node path only when the main one is absent.
            if (!validVersionInstalled)
            {
                correctDriverRegPath = Labels.SiliconLaboratoriesDriver_RegistryPath;
                driverRegKey = this.GetRegistryKey(correctDriverRegPath);

                if (driverRegKey == null)
                {
                    correctDriverRegPath = Labels.SiliconLaboratoriesDriver_Wow6432Node_RegistryPath;
                    driverRegKey = this.GetRegistryKey(correctDriverRegPath);
                }

                if (driverRegKey != null)
                {
                    string[] subKeyNames = driverRegKey.GetSubKeyNames();

                    if (subKeyNames != null && subKeyNames.Count() != 0)
                    {
                        foreach (var subKeyName in subKeyNames)
                        {
                            // The null-conditional chain yields null when a subkey cannot be
                            // opened or lacks the version-info value, and such subkeys are skipped
                            // without counting as a driver.
                            driverVersionInfo =
                                driverRegKey.OpenSubKey(subKeyName)
                                    ?.GetValue(Labels.SiliconLaboratoriesDriverVersionInfo_SubKeyRegistryPath)
                                    ?.ToString();
                            if (driverVersionInfo != null)
                            {
                                usbDriverExists = true;
                                // Accepted here is the _674 version on any Windows or the _653
                                // version on Windows 7 only. Example: on Windows 10 an entry
                                // holding only the _653 label sets usbDriverExists but not
                                // validVersionInstalled, which leads to the wrong-version message
                                // below.
                                if (driverVersionInfo.Contains(Labels.SiliconLaboratoriesDriverVersion_CorrectVersion_674) || 
                                   ((windowsVersion == WindowsVersion.Win7) && driverVersionInfo.Contains(Labels.SiliconLaboratoriesDriverVersion_CorrectVersion_653)))
                                {
                                    validVersionInstalled = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The driver key exists but contains no installed drivers.
                        var errorMessage = windowsVersion == WindowsVersion.Win7
                                               ? new QiagenMessage(
                                                     Resources.Messages.MessageKeys
                                                         .RotorGeneAssayManager_DriverNotInstalled_Win7_msg)
                                               : new QiagenMessage(
                                                     Resources.Messages.MessageKeys
                                                         .RotorGeneAssayManager_DriverNotInstalled_Win10_msg);
                        // Ends the process, so the checks after this point are not reached.
                        this.ShowErrorAndCloseApplication(errorMessage);
                    }
                }
            }

            // Reached when a driver entry was found but none held an accepted version; since the
            // condition tests only for Win7, the Win10 message is also used on Unknown versions.
            if (!validVersionInstalled & usbDriverExists)
            {
               var errorMessage = windowsVersion == WindowsVersion.Win7
                                      ? new QiagenMessage(
                                            Resources.Messages.MessageKeys
                                                .RotorGeneAssayManager_WrongDriverVersionInstalled_Win7_msg)
                                      : new QiagenMessage(
                                            Resources.Messages.MessageKeys
                                                .RotorGeneAssayManager_WrongDriverVersionInstalled_Win10_msg);
                this.ShowErrorAndCloseApplication(errorMessage);
            }

            // Reached when neither phase found any driver entry, including when none of the
            // registry paths exist.
            if (!usbDriverExists)
            {
                var errorMessage = windowsVersion == WindowsVersion.Win7
                                      ? new QiagenMessage(
                                            Resources.Messages.MessageKeys
                                                .RotorGeneAssayManager_DriverNotInstalled_Win7_msg)
                                      : new QiagenMessage(
                                            Resources.Messages.MessageKeys
                                                .RotorGeneAssayManager_DriverNotInstalled_Win10_msg);

                this.ShowErrorAndCloseApplication(errorMessage);
            }
        }

        /// <summary>
        /// Shows the error under the driver dialog header, then ends the process with exit code 1,
        /// so code after a call to this method does not run.
        /// </summary>
        private void ShowErrorAndCloseApplication(QiagenMessage qiagenMessage)
        {
            this.Container.Resolve<IErrorDialogViewModel>()
                .ShowError(qiagenMessage, Labels.InstalledDriverVersionError_DialogHeader);
            Environment.Exit(1);
        }

        /// <summary>
        /// Runs on a worker task started in InitializeModules; basic environments are configured
        /// before instrument environments.
        /// </summary>
        private void CreateConfiguration()
        {
            this.ConfigureCultureSetting();
            var configurationProvider = this.Container.Resolve<IEnvironmentConfigurationProvider>();
            configurationProvider.ConfigureBasicEnvironments();
            configurationProvider.ConfigureInstrumentEnvironments();
        }

        private void ConfigureCultureSetting()
        {
            // CurrentUICulture belongs to the calling thread, so each task method calls this first
            // to use the configured interface culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = GlobalApplicationSettings.UserInterfaceCultureInfo;
        }

        private void CheckUserRoles()
        {
            this.ConfigureCultureSetting();

            // Copied into a list so that matched names can be removed one at a time.
            var roleNamesInDatabase = this.Container.Resolve<IUserManagementService>().AllRoles.ToList();

            // Every property of Roles is read as a static value and cast to MessageKey; a property
            // of another type or an instance property would make this throw.
            var allDefinedRoles = typeof(Roles).GetProperties();
            foreach (var role in allDefinedRoles)
            {
                var messageKey = (MessageKey)role.GetValue(null, null);

                // service role does not exist in database
                if (messageKey.Key == Ident.Infrastructure.Resources.Roles.MessageKeys.Service.Key)
                {
                    continue;
                }

                // Every defined role except Service must exist in the database, else startup fails
                // with an exception naming the missing role.
                if (!roleNamesInDatabase.Contains(messageKey.Key))
                {
                    throw new QiagenException(new QiagenMessage(ErrorMessages.MessageKeys.DefaultScreenSelector_CouldNotFindRole, messageKey));
                }

                // Remove drops a single occurrence, so a role name stored twice in the database
                // leaves one copy behind and fails the check below.
                roleNamesInDatabase.Remove(messageKey.Key);
            }

            // Check if all Roles from the database are defined there
            if (roleNamesInDatabase.Count() != 0)
            {
                // Whatever remains is a database role with no definition. Example: database roles
                // A, B and X against defined roles A and B leave X, which is passed as the message
                // argument.
                var messageKey = Ident.Resources.ErrorMessages.MessageKeys.DefaultScreenSelector_RoleDatabaseValuesDiffer;
                var arguments = roleNamesInDatabase.ToArray();
                throw new QiagenException(new QiagenMessage(messageKey, arguments));
            }
        }

        /// <summary>
        /// Registers the types.
        /// </summary>
        protected override void ConfigureContainer()
        {
            // Base registrations come first; ContainerControlledLifetimeManager below makes a type
            // a single shared instance per container, while types without it get a new instance on
            // each resolve.
            base.ConfigureContainer();
            this.Container.RegisterType<IEnvironmentConfigurationProvider, EnvironmentConfigurationProvider>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IInstrumentStateMachine, InstrumentStateMachine>();
            // ApplicationIdService is resolved through a transparent proxy with policy injection,
            // so matching policies can wrap its calls.
            this.Container.RegisterType<IApplicationIdService, ApplicationIdService>(new Interceptor<TransparentProxyInterceptor>(), new InterceptionBehavior<PolicyInjectionBehavior>());
            this.Container.RegisterType<ISystemConstantsService, SystemConstantsService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IXmlSerializationService, XmlSerializationService>();
            this.Container.RegisterType<IIdentEditionService, IdentEditionService>();

            this.RegisterLicenseServices();
            this.RegisterPluginDataServices();

            this.Container.RegisterType<IPersistenceExceptionLoggerService, PersistenceExceptionLoggerService>();
            this.Container.RegisterType<IMostRecentlyUsedService, MostRecentlyUsedService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<ISignerService, SignerService>();

            // The application id service is resolved and initialized here during container setup,
            // before the service logging policy is added below.
            this.Container.Resolve<IApplicationIdService>().Initialize();

            this.ConfigureServiceCallPolicy();
        }

        private void RegisterLicenseServices()
        {
            this.Container.RegisterType<ILicenseCheckService, LicenseCheckService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<ILicensePeriodicCheckService, LicensePeriodicCheckService>(new ContainerControlledLifetimeManager());
        }

        private void RegisterPluginDataServices()
        {
            this.Container.RegisterType<IRequestPluginForMessagesService, RequestPluginForMessagesService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IRequestPluginForMessagesPeriodicService, RequestPluginForMessagesPeriodicService>(new ContainerControlledLifetimeManager());
        }

        private void ConfigureServiceCallPolicy()
        {
            // Matches members tagged with the service tag, compared case sensitively (the false
            // argument), and sends their calls through ServiceCallHandler.
            IMatchingRule serviceMatchingRule = new TagAttributeMatchingRule(Tags.Service, false);
            ICallHandler serviceCallHandler = new ServiceCallHandler(this.Container.Resolve<IQiagenLoggerFacade>());

            // The policy is registered through the Interception container extension under the
            // fixed name Policies.ServiceLog.
            this.Container.Configure<Interception>()
               .AddPolicy("Policies.ServiceLog")
               .AddMatchingRule(serviceMatchingRule)
               .AddCallHandler(serviceCallHandler);
        }

        /// <summary>
        /// Called when a log setting should be applied to custom logger settings.
        /// </summary>
        /// <param name="enterpriseLibraryLoggerAdapter">The logger in which the log setting should be set.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "JD: All other exceptions are handled the same way.")]
        protected override void OnApplyCustomLoggerSettings(EnterpriseLibraryLoggerAdapter enterpriseLibraryLoggerAdapter)
        {
            try
            {
                // Configured log levels
                LogConfigurationSection customSection = (LogConfigurationSection)ConfigurationManager.GetSection(CustomCategories.CustomLogSection);

                // The base settings are applied first; the main and hardware levels from the
                // custom section then override them before UpdateLogSettings applies the result.
                base.OnApplyCustomLoggerSettings(enterpriseLibraryLoggerAdapter);

                // MainLog
                enterpriseLibraryLoggerAdapter.ApplyMainLogLevel(customSection.MainLogLevel);

                // HardwareLog
                enterpriseLibraryLoggerAdapter.ApplyHardwareLogLevel(customSection.HardwareLogLevel);

                enterpriseLibraryLoggerAdapter.UpdateLogSettings();
            }
            catch (Exception e)
            {
                // Any failure, including a missing custom section that leaves customSection null,
                // is only logged under the hardware category and startup continues with whatever
                // settings were applied.
                enterpriseLibraryLoggerAdapter.Log(QiagenLogCategory.Hardware, e);
            }
        }

        /// <summary>
        /// Create the <see cref="AggregateModuleCatalog"/>.
        /// </summary>
        /// <returns>
        /// The <see cref="IModuleCatalog"/>.
        /// </returns>
        protected override IModuleCatalog CreateModuleCatalog()
        {
            // The aggregate catalog lets ConfigureModuleCatalog combine the built-in catalog with
            // the plugin catalog.
            return new AggregateModuleCatalog();
        }

        /// <summary>
        /// Configures the module catalog.
        /// </summary>
        protected override void ConfigureModuleCatalog()
        {
            base.ConfigureModuleCatalog();

            // The cast relies on CreateModuleCatalog having returned an AggregateModuleCatalog.
            var aggregateCatalog = (AggregateModuleCatalog)this.ModuleCatalog;

            // Built-in modules go into this catalog as a fixed list.
            var mainCatalog = new ModuleCatalog();
            aggregateCatalog.AddCatalog(mainCatalog);

            mainCatalog.AddModule(typeof(UtilityLogger));
            mainCatalog.AddModule(typeof(WpfInfrastructure));
            mainCatalog.AddModule(typeof(MainModule));
            mainCatalog.AddModule(typeof(QIAsymphonySetupModule));
            mainCatalog.AddModule(typeof(LicenseModule));
            mainCatalog.AddModule(typeof(IdentVersionModule));
            mainCatalog.AddModule(typeof(PluginManagerModule));
            mainCatalog.AddModule(typeof(EnvironmentConfigurationProviderModule));
            mainCatalog.AddModule(typeof(RGQDeviceControllerModule));
            mainCatalog.AddModule(typeof(QIAsymphonyConfigurationModule));
            mainCatalog.AddModule(typeof(QIAsymphonyHardwareMonitoringTabModule));
            mainCatalog.AddModule(typeof(AssayProfileEditorModule));

            // The plugin catalog is added second and filled through AddModulesToContainerCatalog
            // before the last built-in module is appended.
            var pluginMainCatalog = new PluginModuleCatalog();
            aggregateCatalog.AddCatalog(pluginMainCatalog);
            pluginMainCatalog.AddModulesToContainerCatalog();

            // Added to the main catalog only after the plugin catalog has been filled.
            mainCatalog.AddModule(typeof(QIAsymphonyResultExplorerModule));
        }

        /// <summary>
        /// Determines the connection state of the instruments.
        /// </summary>
        private void ScanConnectedDevices()
        {
            // There is an exception if the CurrentUICulture is not set if the bootstrapper is running async!
            this.ConfigureCultureSetting();

            // Only HWStatusControllerException is handled here: it is logged as an error and shown
            // under the initialization information header, and the application keeps running.
            var scMgr = this.Container.Resolve<IConnectedCyclerManagement>();
            try
            {
                scMgr.ScanAllPorts();
            }
            catch (HWStatusControllerException ex)
            {
                this.Container.Resolve<IQiagenLoggerFacade>().Log(QiagenLogCategory.Error, ex);

                this.Container.Resolve<IErrorDialogViewModel>().ShowError(ex.MessageWrapper, Labels.Bootstrapper_InitializationInformation);
            }
        }

        /// <summary>
        /// Closes all opened services.
        /// </summary>
        /// <param name="isAbnormalTermination">if set to <c>true</c> abnormal termination occured.</param>
        protected override void OnShutdownApplicationServices(bool isAbnormalTermination)
        {
            // Check, if container set.
            if (this.Container != null)
            {
                // Logs at Info level that cycler management is being shut down.
                QiagenMessageBase message = new QiagenMessage(TechnicalMessages.MessageKeys.IdentBootstrapper_OnShutdownApplicationServices_ShuttingDownCyclerManagement);
                this.QiagenLogger.Log(QiagenLogLevel.Info, QiagenLogCategory.Diagnostic, message);

                // The empty using block exists only to dispose the resolved cycler management.
                using (this.Container.Resolve<IConnectedCyclerManagement>())
                {
                }

                // The periodic license heartbeat is stopped before the license check service is
                // disposed.
                this.Container.Resolve<ILicensePeriodicCheckService>().StopHeartbeat();
                this.Container.Resolve<ILicenseCheckService>().Dispose();
            }

            // Base shutdown runs in every case, also when the container was never set.
            base.OnShutdownApplicationServices(isAbnormalTermination);
        }

        /// <summary>
        /// Handle an unhandled exception from any code path.
        /// </summary>
        /// <param name="exception">The exception that wasn't handled.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "JD: All other exceptions are handled the same way.")]
        protected override void OnHandleUnhandledException(Exception exception)
        {
            // A persistence failure anywhere in the exception chain goes to
            // HandlePersistenceException and skips the base handler.
            if (exception.IsOrContainsExceptionOfType<PersistenceException>())
            {
                this.HandlePersistenceException(exception);
                return;
            }

            // Happens in the following scenario:
            // (1)Database connection is broken 
            // (2)Login
            // (3)Transaction is opened
            // (4)Login Failure-Mesage is shown
            // (5)Transaction is closed with a Persistence-Exception ("Failed to rollback conenction")
            // => Error-Message is copied into the Application Log-Folder
            if (exception.IsOrContainsExceptionOfType<HibernateException>())
            {
                // Opening and closing a transaction probes the database; if the probe fails with a
                // persistence exception, the original exception is logged and the probe failure is
                // handled as a persistence failure.
                try
                {
                    using (var unitOfWork = this.Container.Resolve<IUnitOfWorkFactory>().Create().StartTransaction()) 
                    {
                    }
                }
                catch (Exception innerException)
                {
                    // A probe failure of any other type is swallowed and, like a successful probe,
                    // falls through to the base handler with the original exception.
                    if (innerException.IsOrContainsExceptionOfType<PersistenceException>())
                    {
                        this.QiagenLogger.Log(QiagenLogCategory.Exception, exception);
                        this.HandlePersistenceException(innerException);
                        return;
                    }
                }
            }

            base.OnHandleUnhandledException(exception);
        }

        /// <summary>
        /// Returns true only when the main dialog region exists, has active views, and the last of
        /// them is the normal or the service user authentication dialog.
        /// </summary>
        private bool IsLogOnDialogActive()
        {
            IRegionManager regionManager = this.Container.Resolve<IRegionManager>();

            if (!regionManager.Regions.ContainsRegionWithName(Configuration.RegionNames.MainDialogRegion))
            {
                return false;
            }

            if (regionManager.Regions[Configuration.RegionNames.MainDialogRegion].ActiveViews.Count() <= 0)
            {
                return false;
            }

            var activeDialog = regionManager.Regions[Configuration.RegionNames.MainDialogRegion].ActiveViews.Last();

            if (((activeDialog as IAuthenticationDialogView) != null) || ((activeDialog as IServiceUserAuthenticationDialogView) != null))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Called last in the central exception handling if a PersistenceException ocurred.
        /// </summary>
        /// <remarks>
        /// Ends the current session and shows the log on dialog again.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "MaMu: this is part of the central exception handling, catching everything")]
        private void HandlePersistenceException(Exception exception)
        {
            try
            {
                // The flag is set while the handling runs and cleared when it completes.
                PersistenceExceptionHelper.IsPersistenceExceptionThrown = true;

                this.QiagenLogger.Log(QiagenLogCategory.Exception, exception);

                // The audit trail is generated and worklist monitoring stopped even when a log-on
                // dialog is already open.
                this.Container.Resolve<IPersistenceExceptionLoggerService>().GenerateAuditTrailForPersistenceException();

                // Cancel Worklist File Monitoring
                this.Container.Resolve<IAutoImportQIAsymphonyWorklistService>().StopHeartbeat();

                // When the log-on dialog is already showing nothing more is done, so no second
                // error dialog or log-on dialog appears.
                if (!this.IsLogOnDialogActive())
                {
                    // The order is: show the error, close open dialogs only while a session is
                    // active, end the session, clear the pools, and only then show log-on.
                    this.ShowDatabaseConnectionError();

                    var sessionController = this.Container.Resolve<ISessionController>();
                    if (sessionController.IsSessionActive)
                    {
                        // Close all Dialogs
                        this.CloseAllDialogs();
                    }

                    sessionController.EndSession();

                    // We have to clear existing connections. 
                    // Otherwise we would login with the existing one having the opened transaction which fails afterwards
                    // because broken database connection assumed => endless loop!
                    SqlConnection.ClearAllPools();
                    // Both the SQL Server and the Npgsql connection pools are cleared.
                    Npgsql.NpgsqlConnection.ClearAllPools();

                    this.ShowLogOnDialog();
                }

                PersistenceExceptionHelper.IsPersistenceExceptionThrown = false;
            }
            catch (Exception innerException)
            {
                // If any step throws, the original and the new exception go together as one
                // AggregateException to the base handler, not back into this class's override.
                AggregateException aggregateException = new AggregateException(new[] { exception, innerException });

                base.OnHandleUnhandledException(aggregateException);
            }
        }

        /// <summary>
        /// Runs the log-on command directly; the cast requires LogOnCommand to be the concrete
        /// parameter command of EmptyCommandArgument, otherwise an InvalidCastException is thrown.
        /// </summary>
        private void ShowLogOnDialog()
        {
            ((QiagenParameterCommand<EmptyCommandArgument>)this.Container.Resolve<IApplicationCommands>().LogOnCommand).Execute(EmptyCommandArgument.Empty);
        }

        private void ShowDatabaseConnectionError()
        {
            this.Container.Resolve<IErrorDialogViewModel>().ShowError(new QiagenMessage(ErrorMessages.MessageKeys.DatabaseConnectionError), Labels.DatabaseConnectionError_DialogHeader);
        }

        /// <summary>
        /// Closes all dialogs that are currently opened.
        /// </summary>
        /// <remarks>
        /// When a <see cref="PersistenceException"/> occurs we close all dialogs, to prevent locking of the database connection.
        /// </remarks>
        private void CloseAllDialogs()
        {
            // The loop runs as many times as there were active views at its start and takes the
            // current last active view on each pass, working from the last view backwards.
            var viewsCollection = this.Container.Resolve<IRegionManager>().Regions[Configuration.RegionNames.DialogRegion].ActiveViews;
            var closedDialogs = new List<IView>();
            for (int i = viewsCollection.Count(); i > 0; i--)
            {
                var activeView = (IView)viewsCollection.Last();
                // closedDialogs makes sure a modal view model is disposed at most once even if the
                // same view is still last on a later pass; non-modal view models are disposed
                // without this check.
                if (activeView.ViewModel is ModalDialogViewModelBase)
                {
                    if (!closedDialogs.Contains(activeView))
                    {
                        (activeView.ViewModel as ModalDialogViewModelBase).Dispose();
                        closedDialogs.Add(activeView);
                    }
                }
                else
                {
                    (activeView.ViewModel as NonModalDialogViewModelBase).Dispose();
                }
            }

            var regionManager = this.Container.Resolve<IRegionManager>();
            // The main dialog region may not exist; when it does, only non-modal view models there
            // are disposed and others are left in place.
            if (regionManager.Regions.ContainsRegionWithName(Configuration.RegionNames.MainDialogRegion))
            {
                var mainDialogViewsCollection = regionManager.Regions[Configuration.RegionNames.MainDialogRegion].ActiveViews;
                for (int i = mainDialogViewsCollection.Count(); i > 0; i--)
                {
                    var mainDialogView = (IView)mainDialogViewsCollection.Last();
                    if (mainDialogView.ViewModel is NonModalDialogViewModelBase)
                    {
                        (mainDialogView.ViewModel as NonModalDialogViewModelBase).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Unity call handler used by the service logging policy; it times each intercepted call
        /// and logs it.
        /// </summary>
        private class ServiceCallHandler : ICallHandler
        {
            /// <summary>
            /// Logger passed in by ConfigureServiceCallPolicy, used for every logged call.
            /// </summary>
            private readonly IQiagenLoggerFacade logger;

            public ServiceCallHandler(IQiagenLoggerFacade logger)
            {
                this.logger = logger;
            }

            /// <summary>
            /// Always calls the next handler, so the call is never blocked and its result is passed
            /// through unchanged, and then logs the declaring type, the call's duration, its
            /// arguments and the method at Debug level.
            /// </summary>
            public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
            {
                var stopwatch = Stopwatch.StartNew();
                // The stopwatch spans the rest of the pipeline, so the logged duration includes
                // inner handlers and the target method.
                var result = getNext()(input, getNext);
                var m = new QiagenMessage(TechnicalMessages.MessageKeys.ServiceCallLogging_LogMessage, input.MethodBase.DeclaringType.FullName, stopwatch.Elapsed, GetParameters(input.Inputs), input.MethodBase.Name);
                this.logger.Log(QiagenLogLevel.Debug, QiagenLogCategory.Diagnostic, m);

                return result;
            }

            private static string GetParameters(IParameterCollection parameterCollection)
            {
                // Concatenates one invariant-culture fragment per input, in parameter order, from
                // the parameter name and value using the ServiceCallLogging_Parameters format; a
                // call with no inputs yields an empty string.
                var result = string.Empty;
                for (int i = 0; i < parameterCollection.Count; i++)
                {
                    result += StringFormatter.Format(CultureInfo.InvariantCulture, TechnicalMessages.ServiceCallLogging_Parameters, parameterCollection.ParameterName(i), parameterCollection[i]);
                }

                return result;
            }

            /// <summary>
            /// Position of this handler in the policy pipeline; this class never sets it, so it
            /// stays at the default 0.
            /// </summary>
            public int Order { get; set; }
        }
    }
}
