/*
 * Builds a Unity container with the program's non-visual registrations so tests can resolve real
 * services. Create registers the recording logger, a dispatcher wrapper and an event aggregator
 * made on the calling thread, and the service types. It then initialises the utility logger,
 * license and configuration modules and runs the listed private main module steps in order, all
 * after every type registration. RunMainModuleStep is public so a test can run further steps, such
 * as the help setup, on a container that Create has returned.
 */
namespace Ident.Tests.Support
{
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using Ident.Infrastructure.Services;
    using Ident.Services;
    using Ident.Utility;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Qiagen.ApplicationFramework.Foundation.Data;
    using Qiagen.ApplicationFramework.Foundation.Logging;
    using Qiagen.ApplicationFramework.Foundation.Utility.Wrappers;
    using Qiagen.QiaAuth.Services;

    /// <summary>
    /// Builds a container as the program joins its non-visual services: the framework bootstrapper's
    /// services, IdentBootstrapper.ConfigureContainer's registrations, the non-visual modules and
    /// MainModule's non-visual steps (by reflection: its Initialize also registers views, which need WPF).
    /// </summary>
    public static class TestContainer
    {
        /// <summary>
        /// Each string must match the name of a private instance method of MainModule exactly;
        /// otherwise GetMethod returns null and RunMainModuleStep fails with a
        /// NullReferenceException.
        /// </summary>
        private static readonly string[] MainModuleSteps =
        {
            "RegisterLogger", "RegistrerUserRepository", "RegisterSessionController", "RegisterTimeoutTimer",
            "RegisterApplicationModeRepository", "RegisterPermissionProvider", "RegisterSecurityConfiguration", "RegisterPasswordInfo",
        };

        /// <summary>
        /// Creates the container; its dispatcher and event aggregator belong to the calling thread.
        /// </summary>
        /// <param name="logger">Receives everything logged through IQiagenLoggerFacade.</param>
        public static IUnityContainer Create(RecordingLogger logger)
        {
            var container = new UnityContainer();
            // The interception extension must be added before the registration that uses
            // TransparentProxyInterceptor and PolicyInjectionBehavior, or those injection members
            // have no extension to configure them.
            container.AddNewExtension<Interception>();
            container.RegisterInstance<IQiagenLoggerFacade>(logger);
            container.RegisterInstance<IDispatcher>(new DispatcherWrapper());
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            // ContainerControlledLifetimeManager makes a type a singleton for this container, so
            // every resolve in one test shares an instance; types registered without it give a new
            // instance on each resolve.
            container.RegisterType<IUnitOfWorkFactory, UnitOfWorkFactory>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPersistenceInitializationService, PersistenceInitializationService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IUserManagementService, UserManagementService>(new ContainerControlledLifetimeManager());

            // The application id service is handed out behind a transparent proxy with policy
            // injection, so its calls pass through whatever handlers the policies define.
            container.RegisterType<IApplicationIdService, ApplicationIdService>(new Interceptor<TransparentProxyInterceptor>(), new InterceptionBehavior<PolicyInjectionBehavior>());
            container.RegisterType<ISystemConstantsService, SystemConstantsService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IXmlSerializationService, XmlSerializationService>();
            container.RegisterType<IIdentEditionService, IdentEditionService>();
            container.RegisterType<ILicenseCheckService, LicenseCheckService>(new ContainerControlledLifetimeManager());
            container.RegisterType<ILicensePeriodicCheckService, LicensePeriodicCheckService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPersistenceExceptionLoggerService, PersistenceExceptionLoggerService>();
            container.RegisterType<IMostRecentlyUsedService, MostRecentlyUsedService>(new ContainerControlledLifetimeManager());
            container.RegisterType<ISignerService, SignerService>();

            container.Resolve<UtilityLogger>().Initialize();
            container.Resolve<LicenseModule>().Initialize();
            container.Resolve<QIAsymphonyConfigurationModule>().Initialize();
            foreach (string step in MainModuleSteps)
            {
                RunMainModuleStep(container, step);
            }

            return container;
        }

        /// <summary>
        /// Runs one private step of <see cref="MainModule"/> (e.g. "InitializeContextSensitiveHelp") on the container.
        /// </summary>
        public static void RunMainModuleStep(IUnityContainer container, string methodName)
        {
            try
            {
                // Each step gets a fresh MainModule on the same container, so steps share state
                // only through the container.
                typeof(MainModule).GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new MainModule(container), null);
            }
            catch (TargetInvocationException exception)
            {
                // Rethrowing the inner exception with its original stack trace lets tests see the
                // step's own exception type instead of TargetInvocationException.
                ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
            }
        }
    }
}
