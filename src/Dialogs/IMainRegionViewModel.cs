using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs
{
    /// <summary>
    /// The view model of the main region view.
    /// </summary>
    public interface IMainRegionViewModel : IViewModel
    {
    }
}
