using Ident.Infrastructure.BaseClasses;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Services;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace Ident
{
    /// <summary>
    /// The device controller module: the cycler management and the runs.
    /// </summary>
    public class RGQDeviceControllerModule : ModuleBase, IModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RGQDeviceControllerModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public RGQDeviceControllerModule(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Registers the cycler management as one instance (it keeps the connections to the
        /// instruments) and the process dispatcher.
        /// </summary>
        public void Initialize()
        {
            this.Container.RegisterType<IConnectedCyclerManagement, ConnectedCyclerManagement>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IProcessDispatcher, ProcessDispatcher>();
        }
    }
}
