using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs
{
    /// <summary>
    /// The view model of the environment selector.
    /// </summary>
    public interface IEnvironmentSelectorViewModel : IViewModel
    {
        /// <summary>
        /// Activates the registered environment with the key.
        /// </summary>
        /// <param name="environmentKey">The key of the environment.</param>
        void ActivateEnvironmentByKey(string environmentKey);
    }
}
