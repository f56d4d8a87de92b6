using Ident.Infrastructure.BaseClasses;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace Ident
{
    /// <summary>
    /// The result explorer module.
    /// </summary>
    public class QIAsymphonyResultExplorerModule : ModuleBase, IModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QIAsymphonyResultExplorerModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public QIAsymphonyResultExplorerModule(IUnityContainer container)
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
