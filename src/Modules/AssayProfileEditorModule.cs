using Ident.Infrastructure.BaseClasses;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Services;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace Ident
{
    /// <summary>
    /// The assay profile module: the assay profile repository.
    /// </summary>
    public class AssayProfileEditorModule : ModuleBase, IModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssayProfileEditorModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public AssayProfileEditorModule(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Registers the assay profile repository.
        /// </summary>
        public void Initialize()
        {
            this.Container.RegisterType<IAssayProfileRepository, AssayProfileRepository>();
        }
    }
}
