using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs
{
    /// <summary>
    /// The view of the cycler status icons.
    /// </summary>
    public interface ICyclerStatusView : IView
    {
    }
}
