namespace Ident.Configuration
{
    /// <summary>
    /// The names of the regions that views are shown in.
    /// </summary>
    /// <remarks>
    /// Shell.xaml hosts <see cref="MainRegion"/>, <see cref="DialogRegion"/> and <see cref="MainDialogRegion"/>;
    /// MainRegionView.xaml hosts the menu bar, environment selector, cycler status and status bar regions.
    /// The two dialog region names are also the names the framework's dialogs use.
    /// </remarks>
    public static class RegionNames
    {
        /// <summary>The region of the shell that shows the main region view.</summary>
        public const string MainRegion = "MainRegion";

        /// <summary>The region of the shell that shows the modal dialogs.</summary>
        public const string DialogRegion = "DialogRegion";

        /// <summary>The region of the shell that shows the session dialogs (log-on, change password, lock screen) above the modal dialogs.</summary>
        public const string MainDialogRegion = "MainDialogRegion";

        /// <summary>
        /// The session dialogs that are active: the same region as <see cref="MainDialogRegion"/>, where the
        /// log-on dialog shows; MainRegionViewModel follows its views and deactivates them on a timeout.
        /// </summary>
        public const string ActiveDialogsRegion = MainDialogRegion;

        /// <summary>The region of the main region view that shows the status bar.</summary>
        public const string StatusBarRegion = "StatusBarRegion";

        /// <summary>The region of the main region view that shows the menu bar.</summary>
        public const string MenuBarRegion = "MenuBarRegion";

        /// <summary>The region of the main region view that shows the cycler status icons.</summary>
        public const string CyclerStatusRegion = "CyclerStatusRegion";

        /// <summary>The region of the main region view that shows the environment selector.</summary>
        public const string EnvironmentSelectorRegion = "EnvironmentSelectorRegion";
    }
}
