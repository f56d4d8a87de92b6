// Stand-in for the application framework's behaviours (Qiagen.ApplicationFramework.Presentation.Behaviors): minimal window size, data grid cell tooltips.
namespace Qiagen.ApplicationFramework.Presentation.Behaviors
{
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Interactivity;
    using System.Windows.Media;

    /// <summary>
    /// Keeps a window's minimum size at what its root layout grid needs, so the window cannot
    /// shrink below its content.
    /// </summary>
    public class MinimalWindowSizeBehavior : Behavior<Window>
    {
        /// <summary>
        /// Gets or sets the root layout grid of the window.
        /// </summary>
        public Grid RootLayoutGrid { get; set; }

        /// <inheritdoc />
        protected override void OnAttached()
        {
            base.OnAttached();
            this.AssociatedObject.Loaded += this.OnLoaded;
        }

        /// <inheritdoc />
        protected override void OnDetaching()
        {
            this.AssociatedObject.Loaded -= this.OnLoaded;
            base.OnDetaching();
        }

        /// <summary>
        /// Sets the minimum size to the grid's unconstrained desired size plus the window's frame.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            var window = this.AssociatedObject;
            var grid = this.RootLayoutGrid;
            if (grid == null)
            {
                return;
            }

            grid.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            var desired = grid.DesiredSize;
            grid.InvalidateMeasure();
            window.MinWidth = desired.Width + window.ActualWidth - grid.ActualWidth;
            window.MinHeight = desired.Height + window.ActualHeight - grid.ActualHeight;
        }
    }

    /// <summary>
    /// Shows the full text of a data grid cell as its tooltip when the text is cut off.
    /// </summary>
    public static class DataGridToolTipBehavior
    {
        private static bool initialized;

        /// <summary>
        /// Installs the tooltips for every data grid cell of the application (once).
        /// </summary>
        public static void Initialize()
        {
            if (!initialized)
            {
                initialized = true;
                EventManager.RegisterClassHandler(typeof(DataGridCell), UIElement.MouseEnterEvent, new MouseEventHandler(OnCellMouseEnter));
            }
        }

        private static void OnCellMouseEnter(object sender, MouseEventArgs e)
        {
            var cell = (DataGridCell)sender;
            var text = FindTextBlock(cell);
            bool cutOff = text != null && !string.IsNullOrEmpty(text.Text) && IsCutOff(text);
            cell.ToolTip = cutOff ? text.Text : null;
        }

        private static bool IsCutOff(TextBlock text)
        {
            var typeface = new Typeface(text.FontFamily, text.FontStyle, text.FontWeight, text.FontStretch);
            var formatted = new FormattedText(text.Text, CultureInfo.CurrentUICulture, text.FlowDirection, typeface, text.FontSize, text.Foreground, VisualTreeHelper.GetDpi(text).PixelsPerDip);
            return formatted.Width > text.ActualWidth + 0.5;
        }

        private static TextBlock FindTextBlock(DependencyObject element)
        {
            var text = element as TextBlock;
            if (text != null)
            {
                return text;
            }

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                text = FindTextBlock(VisualTreeHelper.GetChild(element, i));
                if (text != null)
                {
                    return text;
                }
            }

            return null;
        }
    }
}
