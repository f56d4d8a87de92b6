using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs.LicenseDialog
{
    /// <summary>
    /// The view of the licence dialog.
    /// </summary>
    public interface ILicenseDialogView : IView
    {
    }
}
