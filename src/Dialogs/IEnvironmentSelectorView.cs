using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs
{
    /// <summary>
    /// The view of the environment selector.
    /// </summary>
    public interface IEnvironmentSelectorView : IView
    {
    }
}
