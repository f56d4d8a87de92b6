using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs
{
    /// <summary>
    /// The view of the menu bar.
    /// </summary>
    public interface IMenuBarView : IView
    {
    }
}
