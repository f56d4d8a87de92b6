using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace Ident.Infrastructure.BaseClasses
{
    /// <summary>
    /// Base of the modules: gives the container and registers classes whose tagged calls are logged.
    /// </summary>
    /// <remarks>
    /// A module derives from this class, implements IModule and declares its own public Initialize.
    /// </remarks>
    public abstract class ModuleBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleBase"/> class.
        /// </summary>
        /// <param name="container">The container the module registers its types in.</param>
        protected ModuleBase(IUnityContainer container)
        {
            this.Container = container;
        }

        /// <summary>
        /// Gets the container.
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Registers a class behind a transparent proxy, so that its calls tagged as service calls
        /// pass the service-call logging policy.
        /// </summary>
        /// <typeparam name="TFrom">The interface.</typeparam>
        /// <typeparam name="TTo">The class.</typeparam>
        /// <param name="lifetimeManager">The lifetime of the instances.</param>
        protected void RegisterLoggableClass<TFrom, TTo>(LifetimeManager lifetimeManager)
            where TTo : TFrom
        {
            this.Container.RegisterType<TFrom, TTo>(lifetimeManager, new Interceptor<TransparentProxyInterceptor>(), new InterceptionBehavior<PolicyInjectionBehavior>());
        }
    }
}
