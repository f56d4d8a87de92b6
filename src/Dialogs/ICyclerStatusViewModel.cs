using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs
{
    /// <summary>
    /// The view model of the cycler status icons.
    /// </summary>
    public interface ICyclerStatusViewModel : IViewModel
    {
    }
}
