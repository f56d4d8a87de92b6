using Ident.Infrastructure.TransferObjects;
using Microsoft.Practices.Unity;
using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Run.Dialogs
{
    /// <summary>
    /// Shows the position and name of one cycler.
    /// </summary>
    public class CyclerStatusPreviewViewModel : ViewModelBase, ICyclerStatusPreviewViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CyclerStatusPreviewViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public CyclerStatusPreviewViewModel(IUnityContainer container)
            : base(container)
        {
        }

        /// <inheritdoc />
        public CyclerTO Cycler { get; private set; }

        /// <inheritdoc />
        public void Initialize(CyclerTO cycler)
        {
            this.Cycler = cycler;
            this.OnPropertyChanged("Cycler");
        }
    }
}
