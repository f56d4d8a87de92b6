// Stand-in for the application framework's view model base (Qiagen.ApplicationFramework.Presentation.MVVM): view, region and life cycle.
namespace Qiagen.ApplicationFramework.Presentation.MVVM
{
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Presentation.Utility;

    /// <summary>
    /// The base of the view models. Prepare creates the view associated with the view model type
    /// (<see cref="AssociatedViewExtensions.InjectAssociatedViewType{TViewModel,TView}"/>), binds it and adds it to a region;
    /// Activate/Deactivate show and hide it there; Dispose removes it. Each step calls its On... hook.
    /// </summary>
    public class ViewModelBase : IViewModel, INotifyPropertyChanged
    {
        private string displayName;
        private IRegion region;
        private bool prepared;
        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewModelBase"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public ViewModelBase(IUnityContainer container)
        {
            this.Container = container;
        }

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the name shown for the view model.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return this.displayName;
            }

            set
            {
                this.displayName = value;
                this.OnPropertyChanged("DisplayName");
            }
        }

        /// <summary>
        /// Gets the view created by Prepare, or null.
        /// </summary>
        public object View { get; private set; }

        /// <summary>
        /// Gets the region manager of the view's own regions: the one passed to Prepare, or the
        /// scoped one Prepare created.
        /// </summary>
        public IRegionManager ScopedRegionManager { get; private set; }

        /// <summary>
        /// Gets the container.
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        /// <inheritdoc />
        public void Prepare(IRegionManager regionManager)
        {
            this.Prepare(regionManager, null, false);
        }

        /// <inheritdoc />
        public void Prepare(IRegionManager regionManager, string regionName)
        {
            this.Prepare(regionManager, regionName, false);
        }

        /// <inheritdoc />
        public void Prepare(IRegionManager regionManager, string regionName, bool createRegionManagerScope)
        {
            this.ScopedRegionManager = createRegionManagerScope ? regionManager.CreateRegionManager() : regionManager;
            this.View = this.CreateView();
            this.prepared = true;
            this.disposed = false;
            if (this.View != null && regionName != null)
            {
                this.region = regionManager.Regions[regionName];
                this.region.Add(this.View);
            }

            this.OnPrepare();
        }

        /// <inheritdoc />
        public void Activate()
        {
            if (this.region != null)
            {
                this.region.Activate(this.View);
            }

            this.OnActivate();
        }

        /// <inheritdoc />
        public void Deactivate()
        {
            if (this.region != null)
            {
                this.region.Deactivate(this.View);
            }

            this.OnDeactivate();
        }

        /// <summary>
        /// Removes the view from its region and releases the view model; a second call does nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (this.disposed)
            {
                return;
            }

            this.disposed = true;
            if (this.region != null)
            {
                this.region.Remove(this.View);
                this.region = null;
            }

            if (this.prepared)
            {
                this.prepared = false;
                this.OnRelease();
            }
        }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/>; a name that is no property of the view model (a
        /// protected string's placeholder) is raised as the empty name, which refreshes all its bindings.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                bool isProperty = string.IsNullOrEmpty(propertyName) || this.GetType().GetProperties().Any(property => property.Name == propertyName);
                handler(this, new PropertyChangedEventArgs(isProperty ? propertyName : string.Empty));
            }
        }

        /// <summary>
        /// Called at the end of Prepare.
        /// </summary>
        protected virtual void OnPrepare()
        {
        }

        /// <summary>
        /// Called when the view model is disposed after Prepare.
        /// </summary>
        protected virtual void OnRelease()
        {
        }

        /// <summary>
        /// Called when the view model is activated.
        /// </summary>
        protected virtual void OnActivate()
        {
            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Called when the view model is deactivated.
        /// </summary>
        protected virtual void OnDeactivate()
        {
        }

        /// <summary>
        /// Makes the commands query their can-execute state again; overridden by view models with commands.
        /// </summary>
        protected virtual void ReevaluateCommandsCanExecute()
        {
        }

        /// <summary>
        /// Creates the associated view (its own regions go into <see cref="ScopedRegionManager"/>) and binds it.
        /// </summary>
        private object CreateView()
        {
            var viewType = this.Container.GetAssociatedViewType(this.GetType());
            if (viewType == null)
            {
                return null;
            }

            var previousScope = RegionManager.CreationScope;
            RegionManager.CreationScope = this.ScopedRegionManager;
            try
            {
                var view = this.Container.Resolve(viewType);
                if (view is DependencyObject)
                {
                    ViewBinder.Bind(view, this);
                }

                return view;
            }
            finally
            {
                RegionManager.CreationScope = previousScope;
            }
        }
    }
}
