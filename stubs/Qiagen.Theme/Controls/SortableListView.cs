// Stand-in for the theme's sortable list view: a ListView sorted by the clicked column.
namespace Qiagen.Theme.Controls
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    /// <summary>
    /// A list view that sorts its items by the property bound to a clicked column header;
    /// a second click on the same column reverses the order.
    /// </summary>
    public class SortableListView : ListView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SortableListView"/> class.
        /// </summary>
        public SortableListView()
        {
            this.AddHandler(GridViewColumnHeader.ClickEvent, new RoutedEventHandler(this.OnColumnHeaderClick));
        }

        private void OnColumnHeaderClick(object sender, RoutedEventArgs e)
        {
            var binding = (e.OriginalSource as GridViewColumnHeader)?.Column?.DisplayMemberBinding as Binding;
            if (binding == null)
            {
                return;
            }

            string property = binding.Path.Path;
            SortDescriptionCollection sorting = this.Items.SortDescriptions;
            var direction = sorting.Count > 0 && sorting[0].PropertyName == property && sorting[0].Direction == ListSortDirection.Ascending
                ? ListSortDirection.Descending
                : ListSortDirection.Ascending;
            sorting.Clear();
            sorting.Add(new SortDescription(property, direction));
        }
    }
}
