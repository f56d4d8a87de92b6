using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs.AboutDialog
{
    /// <summary>
    /// The view model of the About dialog.
    /// </summary>
    public interface IAboutDialogViewModel : IViewModel
    {
        /// <summary>
        /// Shows the dialog and returns when it is closed.
        /// </summary>
        void Show();
    }
}
