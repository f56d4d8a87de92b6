using Ident.Infrastructure.BaseClasses;
using Ident.Run.Dialogs;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using Qiagen.ApplicationFramework.Presentation.Utility;

namespace Ident
{
    /// <summary>
    /// The hardware monitoring module: the status preview of each cycler.
    /// </summary>
    public class QIAsymphonyHardwareMonitoringTabModule : ModuleBase, IModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QIAsymphonyHardwareMonitoringTabModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public QIAsymphonyHardwareMonitoringTabModule(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Registers the cycler status preview with its view.
        /// </summary>
        public void Initialize()
        {
            this.Container.RegisterType<ICyclerStatusPreviewViewModel, CyclerStatusPreviewViewModel>();
            this.Container.InjectAssociatedViewType<CyclerStatusPreviewViewModel, CyclerStatusPreviewView>();
        }
    }
}
