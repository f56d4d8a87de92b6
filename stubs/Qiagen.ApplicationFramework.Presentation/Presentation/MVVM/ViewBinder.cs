// Stand-in for the application framework's view binding (Qiagen.ApplicationFramework.Presentation.MVVM): the view model becomes the view's data context.
namespace Qiagen.ApplicationFramework.Presentation.MVVM
{
    using System.Windows;

    /// <summary>
    /// Binds views to view models; kept apart so that view models without a view run where WPF is missing.
    /// </summary>
    internal static class ViewBinder
    {
        /// <summary>
        /// Sets the view model as the data context of the view.
        /// </summary>
        public static void Bind(object view, object viewModel)
        {
            var element = view as FrameworkElement;
            if (element != null)
            {
                element.DataContext = viewModel;
            }
        }
    }
}
