namespace Ident.Utility.ContextHelp {
    using System.Runtime.InteropServices;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    ///     Encapsulates interoperability methods using p/invokes to Win32 library HTML Help.
    /// </summary>
    internal class HelpInteroperabilityNativeMethods {
        #region Constants

        /// <summary>Activates Help</summary>
        protected const int HH_DISPLAY_TOPIC = 0;

        #endregion


        #region Constructors

        /// <summary>
        ///     Prevents a default instance of the <see cref="HelpInteroperabilityNativeMethods" /> class from being created.
        ///     Note: this is a purely static class.
        /// </summary>
        private HelpInteroperabilityNativeMethods() { }

        #endregion


        #region Methods

        /// <summary>
        ///     Creates and displays a specific Help topic window.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode",
            Justification = "Import of Win32 interface")]
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
        protected static extern int HtmlHelp(int caller, string file, uint command, uint data);


        /// <summary>
        ///     Displays a specific Help topic.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode",
            Justification = "Import of Win32 interface")]
        internal static int HtmlHelpDisplayTopic(int caller, string file) {
            // The caller handle is passed through unchanged and the data argument is always zero,
            // so the file string alone selects the topic.
            return HtmlHelp(caller, file, HH_DISPLAY_TOPIC, 0);
        }

        #endregion
    }
}
