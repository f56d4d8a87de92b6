// Stand-in for Prism 2 (Microsoft.Practices.Composite) regions: the region manager and its RegionName attached property.
namespace Microsoft.Practices.Composite.Regions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows;
    using Microsoft.Practices.ServiceLocation;

    /// <summary>
    /// Holds regions by name. A control declares a region with the attached property RegionName;
    /// the region is registered at once in the region manager of the view being created
    /// (see <see cref="CreationScope"/>), else in the application's region manager.
    /// </summary>
    public class RegionManager : IRegionManager
    {
        /// <summary>
        /// The attached property that names the region a control hosts.
        /// </summary>
        public static readonly DependencyProperty RegionNameProperty =
            DependencyProperty.RegisterAttached("RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        [ThreadStatic]
        private static IRegionManager creationScope;

        private readonly RegionCollection regions = new RegionCollection();

        /// <inheritdoc />
        public IRegionCollection Regions
        {
            get { return this.regions; }
        }

        /// <summary>
        /// Gets or sets the region manager that receives the regions declared by the controls
        /// created on this thread (set while a view model creates its view); null means the
        /// application's region manager.
        /// </summary>
        internal static IRegionManager CreationScope
        {
            get { return creationScope; }
            set { creationScope = value; }
        }

        /// <summary>
        /// Sets the name of the region that a control hosts.
        /// </summary>
        public static void SetRegionName(DependencyObject regionTarget, string regionName)
        {
            regionTarget.SetValue(RegionNameProperty, regionName);
        }

        /// <summary>
        /// Gets the name of the region that a control hosts.
        /// </summary>
        public static string GetRegionName(DependencyObject regionTarget)
        {
            return (string)regionTarget.GetValue(RegionNameProperty);
        }

        /// <inheritdoc />
        public IRegionManager CreateRegionManager()
        {
            return new RegionManager();
        }

        private static void OnRegionNameChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var name = e.NewValue as string;
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            var region = new Region(name);
            RegionHostAdapter.Attach(target, region);
            (CreationScope ?? ServiceLocator.Current.GetInstance<IRegionManager>()).Regions.Add(region);
        }

        /// <summary>
        /// The regions by name.
        /// </summary>
        private sealed class RegionCollection : IRegionCollection
        {
            private readonly Dictionary<string, IRegion> regions = new Dictionary<string, IRegion>();

            public IRegion this[string regionName]
            {
                get
                {
                    lock (this.regions)
                    {
                        IRegion region;
                        if (!this.regions.TryGetValue(regionName, out region))
                        {
                            throw new KeyNotFoundException("The region manager does not contain the region " + regionName + ".");
                        }

                        return region;
                    }
                }
            }

            public void Add(IRegion region)
            {
                lock (this.regions)
                {
                    this.regions[region.Name] = region;
                }
            }

            public bool ContainsRegionWithName(string regionName)
            {
                lock (this.regions)
                {
                    return this.regions.ContainsKey(regionName);
                }
            }

            public IEnumerator<IRegion> GetEnumerator()
            {
                lock (this.regions)
                {
                    return new List<IRegion>(this.regions.Values).GetEnumerator();
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }
        }
    }
}
