// Stand-in for the Xceed data grid (Xceed.Wpf.DataGrid): the WPF DataGrid under the Xceed XAML namespace.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/datagrid", "Xceed.Wpf.DataGrid")]

namespace Xceed.Wpf.DataGrid
{
    using System.Windows.Controls;

    /// <summary>
    /// A data grid; the WPF <see cref="DataGrid"/> does the work.
    /// </summary>
    public class DataGridControl : DataGrid
    {
    }
}
