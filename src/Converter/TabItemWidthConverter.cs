/*
 * Turns a multi-binding whose first value is a TabControl into an equal per-tab width: the
 * control's actual width divided by its item count. Converting back is not supported.
 */
namespace Ident.Converter
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Controls;
    using System.Windows.Data;

    [ValueConversion(typeof(TabControl), typeof(double))]
    public class TabItemWidthConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
            {
                return 0d;
            }

            if (!values.Any())
            {
                return 0d;
            }

            TabControl tabControl = values[0] as TabControl;
            if (tabControl == null || tabControl.Items.Count == 0)
            {
                return 0d;
            }

            // For example, 300 pixels over 4 items gives 75. Widths of 1 or less, such as before
            // layout when ActualWidth is still 0, come back as 0.
            var width = tabControl.ActualWidth / tabControl.Items.Count;

            return width <= 1 ? 0d : width;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
