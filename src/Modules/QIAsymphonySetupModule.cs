using Ident.Infrastructure.BaseClasses;
using Ident.Infrastructure.Interfaces;
using Ident.Setup.Services.WorklistImportExport;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace Ident
{
    /// <summary>
    /// The set-up module: the worklist auto-import.
    /// </summary>
    public class QIAsymphonySetupModule : ModuleBase, IModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QIAsymphonySetupModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public QIAsymphonySetupModule(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Registers the worklist auto-import as one instance, so that its heartbeat is started
        /// and stopped in one place.
        /// </summary>
        public void Initialize()
        {
            this.Container.RegisterType<IAutoImportQIAsymphonyWorklistService, AutoImportQIAsymphonyWorklistService>(new ContainerControlledLifetimeManager());
        }
    }
}
