using Ident.Infrastructure.BaseClasses;
using Ident.Infrastructure.Interfaces;
using Ident.PluginManagement;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace Ident
{
    /// <summary>
    /// The plug-in module: the plug-in manager and the plug-in repository.
    /// </summary>
    public class PluginManagerModule : ModuleBase, IModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PluginManagerModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public PluginManagerModule(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Registers the plug-in repository and the plug-in manager; the manager is created here,
        /// before the plug-in modules that come later in the catalog are initialized.
        /// </summary>
        public void Initialize()
        {
            this.Container.RegisterType<IPluginRepository, PluginRepository>();
            this.Container.RegisterInstance<IPluginManager>(this.Container.Resolve<PluginManager>());
        }
    }
}
