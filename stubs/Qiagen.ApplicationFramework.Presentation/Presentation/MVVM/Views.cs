// Stand-in for the application framework's MVVM contracts (Qiagen.ApplicationFramework.Presentation.MVVM): shell, views, view models.
namespace Qiagen.ApplicationFramework.Presentation.MVVM
{
    using System;
    using System.Windows.Controls;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// The main window of the application.
    /// </summary>
    public interface IShell
    {
    }

    /// <summary>
    /// A view bound to its view model.
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// Gets the view model the view is bound to.
        /// </summary>
        IViewModel ViewModel { get; }
    }

    /// <summary>
    /// A view model that puts its view into a region and controls its life.
    /// </summary>
    public interface IViewModel : IDisposable
    {
        /// <summary>
        /// Creates the view and binds it, without putting it into a region.
        /// </summary>
        void Prepare(IRegionManager regionManager);

        /// <summary>
        /// Creates the view, binds it and adds it to the named region of the region manager.
        /// </summary>
        void Prepare(IRegionManager regionManager, string regionName);

        /// <summary>
        /// Creates the view, binds it and adds it to the named region; when
        /// <paramref name="createRegionManagerScope"/> is true the regions the view declares go
        /// into a new scoped region manager instead of <paramref name="regionManager"/>.
        /// </summary>
        void Prepare(IRegionManager regionManager, string regionName, bool createRegionManagerScope);

        /// <summary>
        /// Activates (shows) the view in its region.
        /// </summary>
        void Activate();

        /// <summary>
        /// Deactivates (hides) the view in its region.
        /// </summary>
        void Deactivate();
    }

    /// <summary>
    /// The base of the views: the view model is the data context.
    /// </summary>
    public class QiaViewBase : UserControl, IView
    {
        /// <inheritdoc />
        public IViewModel ViewModel
        {
            get { return this.DataContext as IViewModel; }
        }
    }
}
