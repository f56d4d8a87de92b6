using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs
{
    /// <summary>
    /// The view model of the menu bar.
    /// </summary>
    public interface IMenuBarViewModel : IViewModel
    {
        /// <summary>
        /// Gets or sets a value indicating whether an authentication dialog is showing; the commands follow it.
        /// </summary>
        bool AuthenticationDialogVisible { get; set; }
    }
}
