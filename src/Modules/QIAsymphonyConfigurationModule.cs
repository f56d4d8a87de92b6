using Ident.Infrastructure.BaseClasses;
using Ident.Infrastructure.Interfaces.ApplicationSettings;
using Ident.Infrastructure.Services;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace Ident
{
    /// <summary>
    /// The configuration module: the local and the user-management settings.
    /// </summary>
    public class QIAsymphonyConfigurationModule : ModuleBase, IModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QIAsymphonyConfigurationModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public QIAsymphonyConfigurationModule(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Registers the settings services.
        /// </summary>
        public void Initialize()
        {
            this.Container.RegisterType<ILocalSettingsService, LocalSettingsService>();
            this.Container.RegisterType<IUserManagementSettingsService, UserManagementSettingsService>();
        }
    }
}
