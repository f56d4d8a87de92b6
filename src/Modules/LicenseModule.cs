using Ident.Infrastructure.BaseClasses;
using Ident.Infrastructure.Interfaces.License;
using Ident.Infrastructure.Services;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace Ident
{
    /// <summary>
    /// The licence module: registers the licence details repository.
    /// </summary>
    public class LicenseModule : ModuleBase, IModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public LicenseModule(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Registers the licence details repository.
        /// </summary>
        public void Initialize()
        {
            this.Container.RegisterType<ILicenseDetailsRepository, LicenseDetailsRepository>();
        }
    }
}
