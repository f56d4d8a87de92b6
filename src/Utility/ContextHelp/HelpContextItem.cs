namespace Ident.Utility.ContextHelp {
    using System.Globalization;
    using JetBrains.Annotations;
    using Qiagen.ApplicationFramework.Foundation.Utility.ContextHelp;

    /// <summary>
    /// Immutable pairing of a help menu entry with one help file, its culture and its default
    /// chapter; the help service keeps one item per registered context and culture.
    /// </summary>
    public class HelpContextItem {
        private readonly HelpMenuEntry _menuEntry;
        private readonly string _pathToHelpFile;
        private readonly CultureInfo _culture;
        private readonly string _defaultChapter;

        /// <summary>
        ///     Constructor to inject all needed elements
        /// </summary>
        /// <param name="menuEntry">The help menu entry.</param>
        /// <param name="path">The path to the context sensitive help file.</param>
        public HelpContextItem(HelpMenuEntry menuEntry, string path, CultureInfo culture, string defaultChapter) {
            // Arguments are stored as given with no validation; the help service checks path,
            // culture and chapter before it creates an item.
            _menuEntry = menuEntry;
            _pathToHelpFile = path;
            _defaultChapter = defaultChapter;
            _culture = culture;
        }

        /// <summary>
        ///     Gets the menu entry.
        /// </summary>
        /// <value>The menu entry.</value>
        [CanBeNull]
        public HelpMenuEntry MenuEntry {
            get { return _menuEntry; }
        }

        /// <summary>
        ///     Gets the path to help file.
        /// </summary>
        /// <value>The path to help file.</value>
        public string PathToHelpFile {
            get { return _pathToHelpFile; }
        }

        /// <summary>
        ///     Gets the help culture.
        /// </summary>
        /// <value>The culture.</value>
        public CultureInfo HelpCulture {
            get { return _culture; }
        }

        /// <summary>
        ///     Gets the default chapter.
        /// </summary>
        /// <value>The default chapter.</value>
        public string DefaultChapter {
            // May lack the help extension; the help service appends it when it builds the topic
            // URI.
            get { return _defaultChapter; }
        }
    }
}
