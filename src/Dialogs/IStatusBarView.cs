using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs
{
    /// <summary>
    /// The view of the status bar.
    /// </summary>
    public interface IStatusBarView : IView
    {
    }
}
