using Ident.Dialogs;
using Ident.Dialogs.AboutDialog;
using Ident.Dialogs.LicenseDialog;
using Ident.Infrastructure.BaseClasses;
using Ident.Utility;
using Ident.Utility.ContextHelp;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using Qiagen.ApplicationFramework.Foundation.Security;
using Qiagen.ApplicationFramework.Foundation.Utility.ContextHelp;
using Qiagen.ApplicationFramework.Presentation.Dialogs.Security;
using Qiagen.ApplicationFramework.Presentation.Utility;
using Qiagen.ApplicationFramework.TestSupport.Mocks;
using Qiagen.QiaAuth.Services;
using RotorGene.RGQDeviceController.Common;
using System.Configuration;

namespace Ident
{
    /// <summary>
    /// Defines and initializes the RotorGene ASSAY MANAGER main module
    /// </summary>
    /// <summary>
    /// The mainmodule will be initialized by the unity container on startup
    /// Register all objects, which will be then injected by the unity container
    /// </summary>
    public class MainModule : ModuleBase, IModule
    {
        /// <summary>
        /// Container passed in by Unity; every registration in this module goes into it, so types
        /// registered here resolve from the same container.
        /// </summary>
        private readonly IUnityContainer itsContainer;

        /// <summary>
        /// When the main module is initiliaed all parameters will be injected by the container (autowired)
        /// like all passed services will be initialized by dependent call of the container resolver more information here: https://msdn.microsoft.com/en-us/library/dn507460.aspx
        /// </summary>
        /// \param[in] container - The container passed to the main module which will inject all dependent parameters listed as constructor parameters of the module
        public MainModule(IUnityContainer container)
          : base(container)
        {
            itsContainer = container;
        }


        /// <summary>
        /// Register all views and related services
        /// </summary>
        public void Initialize()
        {
            // Prism calls this once when the module loads; nothing is registered before it runs.
            RegisterViewsAndServices();
        }


        /// <summary>
        /// All views used by the assay manager will be registrered by unity container 
        /// register the views for the unity  container as a type by using the matching binary .net implementation to be loaded at run time
        /// to prevent instantiation at each call the required fragment of the element is registrered with "ContainerControlledLifetimeManager()" which means to be instantiated only once
        /// view references are glueed between those main view and the related view models by setting the data context (there are services to support by using the DataContextAttribute)
        /// </summary>
        private void RegisterViewsAndServices()
        {
            // Runs first because it resolves IHelpWrapper right after registering it, and the help
            // file pool has to be created before any view asks for help.
            InitializeContextSensitiveHelp();

            //Application layout
            RegisterMainRegionView();

            //Resources views
            RegisterAboutDialogView();
            RegisterLicenseDialogView();

            //Menu bar
            RegisterMenuBarView();

            //Status bar
            RegisterStatusBarView();

            //EnvironmentSelector
            RegisterEnvironmentSelectorView();

            //Logout
            RegisterChangePasswordView();

            //CyclerStatus
            itsContainer.RegisterType<ICyclerStatusView, CyclerStatusView>();
            // Registered without a lifetime manager, so each resolve of the cycler status view or
            // its view model yields a new instance.
            itsContainer.RegisterType<ICyclerStatusViewModel, CyclerStatusViewModel>();
            // Links the view model to its view so that resolving the view model wires the view's
            // data context; the view and view model must both be registered before this call.
            itsContainer.InjectAssociatedViewType<CyclerStatusViewModel, CyclerStatusView>();

            RegisterLogger();
            RegisterDefaultScreenSelectorService();


            // The user, session, timeout and security registrations come after the views, but the
            // container resolves lazily, so the order only matters if something is resolved during
            // registration.
            RegistrerUserRepository();
            RegisterSessionController();
            RegisterTimeoutTimer();
            RegisterApplicationModeRepository();
            RegisterPermissionProvider();
            RegisterSecurityConfiguration();
            RegisterPasswordInfo();
        }

        private void RegistrerUserRepository()
        {
            // Registered as a single container-owned instance so every consumer sees the same user
            // list.
            itsContainer.RegisterType<IUserRepository, UserRepositoryMock>(new ContainerControlledLifetimeManager());
        }

        private void RegisterDefaultScreenSelectorService()
        {
            itsContainer.RegisterType<IDefaultScreenSelectorService, DefaultScreenSelectorService>();
        }

        private void RegisterLogger()
        {
            itsContainer.RegisterType<ILog, RGQLoggerAdapter>();
        }

        private void RegisterApplicationModeRepository()
        {
            itsContainer.RegisterType<IApplicationModeRepository, ApplicationModeRepositoryMock>();
        }

        private void RegisterTimeoutTimer()
        {
            // Transient registration: each consumer that resolves ITimeoutTimer gets its own timer
            // instance.
            itsContainer.RegisterType<ITimeoutTimer, TimeoutTimer>();
        }

        private void RegisterSessionController()
        {
            // Must stay a singleton; the shell reports user activity to the instance it resolves,
            // and the timeout logic only sees that activity if it shares the same instance.
            itsContainer.RegisterType<ISessionController, SessionController>(new ContainerControlledLifetimeManager());
        }

        private void RegisterSecurityConfiguration()
        {
            // One shared security configuration for the whole process.
            itsContainer.RegisterType<ISecurityConfiguration, SecurityConfiguration>(new ContainerControlledLifetimeManager());
        }

        private void RegisterPasswordInfo()
        {
            itsContainer.RegisterType<IPasswordGeneratorInfo, PasswordGeneratorInfo>(new ContainerControlledLifetimeManager());
        }

        private void RegisterPermissionProvider()
        {
            // Shared permission provider so permission checks use one instance across views.
            itsContainer.RegisterType<IPermissionProvider, PermissionProvider>(new ContainerControlledLifetimeManager());
        }

        private void RegisterChangePasswordView()
        {
            itsContainer.RegisterType<IChangePasswordViewModel, ChangePasswordViewModel>();
            itsContainer.RegisterType<IChangePasswordView, ChangePasswordView>();
            itsContainer.InjectAssociatedViewType<ChangePasswordViewModel, ChangePasswordView>();
        }

        private void RegisterEnvironmentSelectorView()
        {
            itsContainer.RegisterType<IEnvironmentSelectorViewModel, EnvironmentSelectorViewModel>();
            itsContainer.RegisterType<IEnvironmentSelectorView, EnvironmentSelectorView>();
            itsContainer.InjectAssociatedViewType<EnvironmentSelectorViewModel, EnvironmentSelectorView>();
        }

        private void RegisterStatusBarView()
        {
            itsContainer.RegisterType<IStatusBarView, StatusBarView>();
            itsContainer.RegisterType<IStatusBarViewModel, StatusBarViewModel>();
            itsContainer.InjectAssociatedViewType<StatusBarViewModel, StatusBarView>();
        }

        private void RegisterMenuBarView()
        {
            itsContainer.RegisterType<IMenuBarView, MenuBarView>();
            itsContainer.RegisterType<IMenuBarViewModel, MenuBarViewModel>();
            itsContainer.InjectAssociatedViewType<MenuBarViewModel, MenuBarView>();
        }

        private void RegisterAboutDialogView()
        {
            itsContainer.RegisterType<IAboutDialogView, AboutDialogView>();
            itsContainer.RegisterType<IAboutDialogViewModel, AboutDialogViewModel>();
            itsContainer.InjectAssociatedViewType<AboutDialogViewModel, AboutDialogView>();
        }

        private void RegisterLicenseDialogView()
        {
            itsContainer.RegisterType<ILicenseDialogView, LicenseDialogView>();
            itsContainer.RegisterType<ILicenseDialogViewModel, LicenseDialogViewModel>();
            itsContainer.InjectAssociatedViewType<LicenseDialogViewModel, LicenseDialogView>();
        }

        private void RegisterMainRegionView()
        {
            itsContainer.RegisterType<IMainRegionView, MainRegionView>();
            itsContainer.RegisterType<IMainRegionViewModel, MainRegionViewModel>();
            itsContainer.InjectAssociatedViewType<MainRegionViewModel, MainRegionView>();
        }


        /// <summary>
        /// Registers the necessary objects to make context sensitive help working.
        /// </summary>
        private void InitializeContextSensitiveHelp()
        {
            if (true)
            {
                // Registered as a singleton before the resolve below, so the wrapper filled with
                // manuals here is the same one the views get later.
                RegisterLoggableClass<IHelpWrapper, HelpWrapService>(new ContainerControlledLifetimeManager());

                var helpWrapper = itsContainer.Resolve<IHelpWrapper>();

                // Add help to the context help system that is manually integrated.
                var manualSection =
                    (ManualConfigurationSection)
                    ConfigurationManager.GetSection(
                        "qiagen.ApplicationFramework.Foundation.Utility.ContextHelp.ManualConfiguration");
                // A missing configuration section is not an error; the help system is then built
                // with no manual entries.
                if (manualSection != null)
                {

                    // Each configured manual becomes one global help menu entry; the key, display
                    // name and context come straight from the configuration element.
                    foreach (ManualElement manualElement in manualSection.Manuals)
                    {
                        var helpMenuEntry = new HelpMenuEntry(manualElement.UniqueKey, manualElement.DisplayName, manualElement.GlobalContext);
                        helpWrapper.AddGlobalContext(helpMenuEntry, manualElement.Path, manualElement.Culture, manualElement.DefaultChapter);
                    }
                }

                // Called whether or not any manuals were added, so the pool exists even when it is
                // empty.
                helpWrapper.CreateHelpFilePool();
            }
        }
    }
}
