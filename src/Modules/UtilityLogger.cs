using Ident.Infrastructure.BaseClasses;
using Ident.Infrastructure.Services;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace Ident
{
    /// <summary>
    /// The logging module: the audit-trail logger.
    /// </summary>
    public class UtilityLogger : ModuleBase, IModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UtilityLogger"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public UtilityLogger(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Registers the audit-trail logger.
        /// </summary>
        public void Initialize()
        {
            this.Container.RegisterType<IIdentAuditTrailLogger, IdentAuditTrailLogger>();
        }
    }
}
