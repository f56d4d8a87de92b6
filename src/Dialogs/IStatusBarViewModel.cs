using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs
{
    /// <summary>
    /// The view model of the status bar.
    /// </summary>
    public interface IStatusBarViewModel : IViewModel
    {
    }
}
