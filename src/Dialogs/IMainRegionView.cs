using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs
{
    /// <summary>
    /// The main region view: menu bar, environment selector, cycler status and status bar.
    /// </summary>
    public interface IMainRegionView : IView
    {
    }
}
