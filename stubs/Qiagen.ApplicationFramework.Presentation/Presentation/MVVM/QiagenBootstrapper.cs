// Stand-in for the application framework's bootstrapper (Qiagen.ApplicationFramework.Presentation.MVVM): UI culture, logger, module catalog, container, shell, modules, central error handling.
namespace Qiagen.ApplicationFramework.Presentation.MVVM
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Threading;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Qiagen.ApplicationFramework.Foundation.Data;
    using Qiagen.ApplicationFramework.Foundation.Exceptions;
    using Qiagen.ApplicationFramework.Foundation.Logging;
    using Qiagen.ApplicationFramework.Foundation.Utility.Settings;
    using Qiagen.ApplicationFramework.Foundation.Utility.Wrappers;
    using Qiagen.ApplicationFramework.Internationalization;
    using Qiagen.ApplicationFramework.Presentation.Commands;
    using Qiagen.ApplicationFramework.Presentation.Dialogs;
    using Qiagen.ApplicationFramework.Presentation.Dialogs.Files;
    using Qiagen.ApplicationFramework.Presentation.Dialogs.Security;
    using Qiagen.ApplicationFramework.Presentation.Environments;
    using Qiagen.ApplicationFramework.Presentation.Utility;
    using Qiagen.QiaAuth.Services;

    /// <summary>
    /// The bootstrapper as the rest of the application sees it.
    /// </summary>
    public interface IQiagenBootstrapper
    {
        /// <summary>
        /// Shuts the application services down and ends the process with a failure code.
        /// </summary>
        void TerminateAbnormal();
    }

    /// <summary>
    /// Starts the application: <see cref="Run"/> sets the UI thread's culture, creates the logger, the module catalog, the
    /// container with the framework's services, the shell, and initializes the modules; it routes
    /// unhandled exceptions to <see cref="OnHandleUnhandledException"/> and the application's exit to
    /// <see cref="OnShutdownApplicationServices"/>.
    /// </summary>
    public abstract class QiagenBootstrapper : IQiagenBootstrapper
    {
        private bool handlingException;
        private bool shutDown;

        /// <summary>
        /// Initializes a new instance of the <see cref="QiagenBootstrapper"/> class.
        /// </summary>
        /// <param name="application">The application.</param>
        protected QiagenBootstrapper(Application application)
        {
            application.DispatcherUnhandledException += this.OnDispatcherUnhandledException;
            application.Exit += (sender, e) => this.ShutDown(false);
        }

        /// <summary>
        /// Gets the container (null before <see cref="Run"/> created it).
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Gets or sets the shell.
        /// </summary>
        protected DependencyObject Shell { get; set; }

        /// <summary>
        /// Gets the module catalog.
        /// </summary>
        protected IModuleCatalog ModuleCatalog { get; private set; }

        /// <summary>
        /// Gets the logger.
        /// </summary>
        protected IQiagenLoggerFacade QiagenLogger { get; private set; }

        /// <summary>
        /// Runs the start sequence, on the UI thread in the configured UI culture.
        /// </summary>
        public void Run()
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = GlobalApplicationSettings.UserInterfaceCultureInfo;
            var logger = new EnterpriseLibraryLoggerAdapter();
            this.QiagenLogger = logger;
            this.OnApplyCustomLoggerSettings(logger);

            AppDomain.CurrentDomain.UnhandledException += this.OnDomainUnhandledException;

            this.ModuleCatalog = this.CreateModuleCatalog();
            this.ConfigureModuleCatalog();

            this.Container = new UnityContainer();
            this.Container.AddNewExtension<Interception>();
            this.ConfigureContainer();

            this.Shell = this.CreateShell();
            if (this.Shell != null)
            {
                this.InitializeShell();
            }

            this.InitializeModules();
        }

        /// <inheritdoc />
        public void TerminateAbnormal()
        {
            try
            {
                this.ShutDown(true);
            }
            catch (Exception exception)
            {
                // Services not yet registered when the start failed early must not keep the process from ending.
                this.QiagenLogger.Log(QiagenLogCategory.Exception, exception);
            }

            Environment.Exit(1);
        }

        /// <summary>
        /// Creates the shell.
        /// </summary>
        protected abstract DependencyObject CreateShell();

        /// <summary>
        /// Initializes the shell after it was created.
        /// </summary>
        protected virtual void InitializeShell()
        {
        }

        /// <summary>
        /// Creates the module catalog; a plain <see cref="Microsoft.Practices.Composite.Modularity.ModuleCatalog"/> by default.
        /// </summary>
        protected virtual IModuleCatalog CreateModuleCatalog()
        {
            return new ModuleCatalog();
        }

        /// <summary>
        /// Fills the module catalog.
        /// </summary>
        protected virtual void ConfigureModuleCatalog()
        {
        }

        /// <summary>
        /// Registers the framework's services and sets the service locator to the container.
        /// </summary>
        protected virtual void ConfigureContainer()
        {
            var container = this.Container;
            container.RegisterInstance<IQiagenBootstrapper>(this);
            container.RegisterInstance<IQiagenLoggerFacade>(this.QiagenLogger);
            container.RegisterInstance<IModuleCatalog>(this.ModuleCatalog);
            container.RegisterInstance<IDispatcher>(new DispatcherWrapper());
            container.RegisterType<IComponentDispatcher, ComponentDispatcherWrapper>(new ContainerControlledLifetimeManager());
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IRegionManager, RegionManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<IUnitOfWorkFactory, UnitOfWorkFactory>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPersistenceInitializationService, PersistenceInitializationService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IUserManagementService, UserManagementService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IEnvironmentRegistry, EnvironmentRegistry>(new ContainerControlledLifetimeManager());
            container.RegisterType<IApplicationCommands, ApplicationCommands>(new ContainerControlledLifetimeManager());
            container.RegisterType<IErrorDialogViewModel, ErrorDialogViewModel>();
            container.RegisterType<IInformationDialogViewModel, InformationDialogViewModel>();
            container.RegisterType<IOpenFileDialogViewModel, OpenFileDialogViewModel>();
            container.RegisterType<ISaveFileDialogViewModel, SaveFileDialogViewModel>();
            container.RegisterType<ILockedSessionDialogViewModel, LockedSessionDialogViewModel>();
            container.InjectAssociatedViewType<LockedSessionDialogViewModel, LockedSessionDialogView>();
            container.InjectAssociatedViewType<AuthenticationDialogViewModel, AuthenticationDialogView>();
            container.InjectAssociatedViewType<ServiceUserAuthenticationDialogViewModel, ServiceUserAuthenticationDialogView>();
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocator(container));
        }

        /// <summary>
        /// Initializes the modules of the catalog in catalog order: each is resolved from the
        /// container and initialized.
        /// </summary>
        protected virtual void InitializeModules()
        {
            foreach (var moduleType in this.ModuleCatalog.Modules)
            {
                ((IModule)this.Container.Resolve(moduleType)).Initialize();
            }
        }

        /// <summary>
        /// Applies logger settings to the logger before anything else runs.
        /// </summary>
        /// <param name="enterpriseLibraryLoggerAdapter">The logger.</param>
        protected virtual void OnApplyCustomLoggerSettings(EnterpriseLibraryLoggerAdapter enterpriseLibraryLoggerAdapter)
        {
        }

        /// <summary>
        /// Shuts the application services down; called once, at the application's exit or on abnormal termination.
        /// </summary>
        /// <param name="isAbnormalTermination">true when the application terminates abnormally.</param>
        protected virtual void OnShutdownApplicationServices(bool isAbnormalTermination)
        {
            this.QiagenLogger.Log(QiagenLogLevel.Info, QiagenLogCategory.Diagnostic, new FixedValueQiagenMessage(isAbnormalTermination ? "Application services shut down after an abnormal termination." : "Application services shut down."));
        }

        /// <summary>
        /// Handles an exception nobody caught: logs it, shows it and terminates abnormally.
        /// </summary>
        /// <param name="exception">The exception.</param>
        protected virtual void OnHandleUnhandledException(Exception exception)
        {
            this.QiagenLogger.Log(QiagenLogCategory.Exception, exception);
            if (this.handlingException)
            {
                return;
            }

            this.handlingException = true;
            try
            {
                var qiagenException = exception as QiagenException;
                QiagenMessageBase message = qiagenException != null && qiagenException.MessageWrapper != null
                    ? qiagenException.MessageWrapper
                    : new FixedValueQiagenMessage(exception.Message);
                if (this.Container != null && this.Container.IsRegistered<IErrorDialogViewModel>())
                {
                    this.Container.Resolve<IErrorDialogViewModel>().ShowError(message, "Unexpected error", true);
                }
            }
            catch (Exception dialogException)
            {
                this.QiagenLogger.Log(QiagenLogCategory.Exception, dialogException);
            }

            this.TerminateAbnormal();
        }

        private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            e.Handled = true;
            this.OnHandleUnhandledException(e.Exception);
        }

        private void OnDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            this.OnHandleUnhandledException(e.ExceptionObject as Exception ?? new InvalidOperationException(Convert.ToString(e.ExceptionObject)));
        }

        private void ShutDown(bool isAbnormalTermination)
        {
            if (!this.shutDown)
            {
                this.shutDown = true;
                this.OnShutdownApplicationServices(isAbnormalTermination);
            }
        }

        /// <summary>
        /// The service locator over the container.
        /// </summary>
        private sealed class UnityServiceLocator : ServiceLocatorImplBase
        {
            private readonly IUnityContainer container;

            public UnityServiceLocator(IUnityContainer container)
            {
                this.container = container;
            }

            protected override object DoGetInstance(Type serviceType, string key)
            {
                return this.container.Resolve(serviceType, key);
            }

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            {
                return this.container.ResolveAll(serviceType);
            }
        }
    }
}
