using Ident.Infrastructure.BaseClasses;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace Ident
{
    /// <summary>
    /// The environment module; the bootstrapper registers the environment configuration provider
    /// and the framework the environment registry.
    /// </summary>
    public class EnvironmentConfigurationProviderModule : ModuleBase, IModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentConfigurationProviderModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public EnvironmentConfigurationProviderModule(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Registers nothing: the program resolves no service that this module owns.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
