using Ident.Infrastructure.TransferObjects;
using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Run.Dialogs
{
    /// <summary>
    /// The status preview of one cycler.
    /// </summary>
    public interface ICyclerStatusPreviewViewModel : IViewModel
    {
        /// <summary>
        /// Gets the cycler shown.
        /// </summary>
        CyclerTO Cycler { get; }

        /// <summary>
        /// Sets the cycler to show; called before Prepare.
        /// </summary>
        void Initialize(CyclerTO cycler);
    }
}
