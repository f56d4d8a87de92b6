namespace Ident.Controls.Icons
{
    using System;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Icons of the program's own controls, loaded from the Resource items beside this file.
    /// </summary>
    public static class IdentControlIcons
    {
        /// <summary>
        /// Gets the icon of the Closed log-on mode.
        /// </summary>
        public static ImageSource LogOnModeClosed { get; } = Load("LogOnModeClosed.png");

        /// <summary>
        /// Gets the icon of every other log-on mode.
        /// </summary>
        public static ImageSource LogOnModeUDT { get; } = Load("LogOnModeUDT.png");

        private static ImageSource Load(string fileName)
        {
            // Frozen, so that the status bar may use the image from any thread.
            var image = new BitmapImage(new Uri("pack://application:,,,/Ident;component/Controls/Icons/" + fileName, UriKind.Absolute));
            image.Freeze();
            return image;
        }
    }
}
