using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs.LicenseDialog
{
    /// <summary>
    /// The view model of the licence dialog.
    /// </summary>
    public interface ILicenseDialogViewModel : IViewModel
    {
        /// <summary>
        /// Shows the dialog and returns when it is closed.
        /// </summary>
        void Show();
    }
}
