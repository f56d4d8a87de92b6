using System;
using System.Collections.Generic;
using System.Linq;
using Ident.Infrastructure.Interfaces;
using Ident.ObjectModel.Plugin;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace Ident.PluginManagement
{
    /// <summary>
    /// Knows the plug-in modules of the module catalog. It registers them as single instances, so
    /// that <see cref="AllPlugins"/> gives the instances that the module initialisation creates;
    /// it must therefore be created before the plug-in modules are initialized.
    /// </summary>
    public class PluginManager : IPluginManager
    {
        private readonly IUnityContainer container;
        private readonly List<Type> pluginModuleTypes;

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginManager"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="moduleCatalog">The module catalog of the application.</param>
        public PluginManager(IUnityContainer container, IModuleCatalog moduleCatalog)
        {
            this.container = container;
            this.pluginModuleTypes = moduleCatalog.Modules.Where(typeof(IPluginModule).IsAssignableFrom).ToList();
            foreach (var type in this.pluginModuleTypes)
            {
                container.RegisterType(type, new ContainerControlledLifetimeManager());
            }
        }

        /// <inheritdoc />
        public IEnumerable<IPluginModule> AllPlugins
        {
            get { return this.pluginModuleTypes.Select(type => (IPluginModule)this.container.Resolve(type)).ToList(); }
        }

        /// <inheritdoc />
        public T Resolve<T>(PluginKey pluginKey)
        {
            return this.container.Resolve<T>(pluginKey.ToString());
        }
    }
}
