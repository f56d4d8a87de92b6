using Ident.Infrastructure.BaseClasses;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace Ident
{
    /// <summary>
    /// The version module; the bootstrapper registers the edition service.
    /// </summary>
    public class IdentVersionModule : ModuleBase, IModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IdentVersionModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public IdentVersionModule(IUnityContainer container)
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
