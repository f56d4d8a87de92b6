using Ident.Infrastructure.BaseClasses;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace Ident
{
    /// <summary>
    /// The module of the WPF infrastructure, which the framework registers.
    /// </summary>
    public class WpfInfrastructure : ModuleBase, IModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WpfInfrastructure"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public WpfInfrastructure(IUnityContainer container)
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
