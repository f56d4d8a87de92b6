using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs.AboutDialog
{
    /// <summary>
    /// The view of the About dialog.
    /// </summary>
    public interface IAboutDialogView : IView
    {
    }
}
