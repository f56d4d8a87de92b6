// Stand-in for Prism 2 (Microsoft.Practices.Composite) region adapters: shows a region's active views in its host control.
namespace Microsoft.Practices.Composite.Regions
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Joins a region to the control that hosts it: an items control shows all active views,
    /// a content control the last activated one.
    /// </summary>
    internal static class RegionHostAdapter
    {
        /// <summary>
        /// Makes the host control show the active views of the region.
        /// </summary>
        public static void Attach(DependencyObject host, IRegion region)
        {
            var itemsControl = host as ItemsControl;
            if (itemsControl != null)
            {
                itemsControl.ItemsSource = region.ActiveViews;
                return;
            }

            var contentControl = host as ContentControl;
            if (contentControl == null)
            {
                throw new InvalidOperationException("A region can be hosted only by a ContentControl or an ItemsControl.");
            }

            region.ActiveViews.CollectionChanged += (sender, e) => contentControl.Content = region.ActiveViews.LastOrDefault();
        }
    }
}
