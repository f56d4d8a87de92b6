namespace Ident.Utility.ContextHelp {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using MessageKeys = Ident.Resources.LogMessages.MessageKeys;
    using JetBrains.Annotations;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Qiagen.ApplicationFramework.Foundation.Logging;
    using Qiagen.ApplicationFramework.Foundation.Services;
    using Qiagen.ApplicationFramework.Foundation.Utility.ContextHelp;
    using Qiagen.ApplicationFramework.Internationalization;

    /// <summary>
    /// Help files are registered into a full pool, then CreateHelpFilePool picks at most one per
    /// context for the current UI culture; every Show method reads only that active pool.
    /// </summary>
    public class HelpWrapService : ServiceBase, IHelpWrapper {
        #region Constants

        private readonly IQiagenLoggerFacade _logger;
        private readonly List<HelpContextItem> _helpFilesPool;
        private readonly List<HelpContextItem> _helpFilesPoolActive;
        private const string _helpExtension = ".htm";

        #endregion

        /// <summary>
        ///     Initializes a new instance of the <see cref="HelpWrapService" /> class.
        /// </summary>
        /// <param name="logger">The logger instance.</param>
        /// <param name="eventAggregator">Dependency injection for the central event aggregator.</param>
        public HelpWrapService(IEventAggregator eventAggregator, IQiagenLoggerFacade logger)
            : base(eventAggregator, logger) {
            _logger = logger;

            _helpFilesPool = new List<HelpContextItem>();
            _helpFilesPoolActive = new List<HelpContextItem>();
        }

        /// <summary>
        ///     Gets a read only list containing all available help menu entries.
        /// </summary>
        /// <value>The help menu entries.</value>
        public IList<HelpMenuEntry> HelpMenuEntries {
            // Returns a new copy each time, so callers cannot change the active pool through it.
            get { return _helpFilesPoolActive.Select(khf => khf.MenuEntry).ToList(); }
        }

        /// <summary>
        ///     Adds the given context sensitive help file to the local repository under the specified entry.
        /// </summary>
        /// <param name="helpMenuEntry">Section of the local help file repository.</param>
        /// <param name="path">Directory containing the html help file.</param>
        /// <param name="cultureKey">The culture key for localized help files respectively.</param>
        /// <param name="defaultTopic">
        ///     The default help chapter.
        ///     Where the format must follow
        ///     <example>file.html</example>
        ///     <example>path/index.html</example>
        /// </param>
        [Tag(Tags.Service)]
        public void AddGlobalContext(HelpMenuEntry helpMenuEntry, [CanBeNull] string path,
            [CanBeNull] string cultureKey, [CanBeNull] string defaultTopic) {
            // Registration is skipped silently when any argument is missing or blank; nothing is
            // logged for this case.
            if (string.IsNullOrWhiteSpace(path) || string.IsNullOrWhiteSpace(cultureKey) ||
                string.IsNullOrWhiteSpace(defaultTopic)) {
                return;
            }

            // Relative paths resolve against the current working directory at registration time.
            path = Path.GetFullPath(path);
            if (!File.Exists(path)) {
                _logger.Log(QiagenLogLevel.Warning, QiagenLogCategory.Misc,
                    new QiagenMessage(MessageKeys.HelpWrapService_FileNotFound_msg, path,
                        helpMenuEntry.GlobalContext));
                return;
            }

            CultureInfo helpCulture;
            try {
                helpCulture = CultureInfo.GetCultureInfo(cultureKey);
            }
            catch (CultureNotFoundException) {
                _logger.Log(QiagenLogLevel.Warning, QiagenLogCategory.Misc,
                    new QiagenMessage(MessageKeys.HelpWrapService_InvalidCulture_msg, cultureKey,
                        helpMenuEntry.GlobalContext));
                // An unknown culture key still registers the file under the invariant culture,
                // whose name is empty, so it becomes the fallback for its context.
                helpCulture = CultureInfo.InvariantCulture;
            }

            var helpContexItem = new HelpContextItem(helpMenuEntry, path, helpCulture, defaultTopic);
            // Duplicates are not rejected; when items repeat, the first match wins during pool
            // creation.
            _helpFilesPool.Add(helpContexItem);
        }

        /// <summary>
        ///     Opens and navigates to the active(!) context sensitive help file.
        /// </summary>
        [Tag(Tags.Service)]
        public void ShowHelp() {
            if (_helpFilesPoolActive.Count == 0) {
                _logger.Log(QiagenLogLevel.Error, QiagenLogCategory.Exclusive,
                    new QiagenMessage(MessageKeys.HelpWrapService_HelpPoolEmpty_msg));
                return;
            }

            // With no context given, the first active file opens at its own start page, with no
            // topic suffix.
            string chapter = _helpFilesPoolActive.First().PathToHelpFile;
            OpenChapter(chapter);
        }

        /// <summary>
        ///     Opens and navigates to the default topic of the active(!) context sensitive help file.
        /// </summary>
        /// <param name="globalContext">Unique system context as denominated over the <see cref="HelpMenuEntry" /> class.</param>
        [Tag(Tags.Service)]
        public void ShowHelpFile([CanBeNull] string globalContext) {
            if (_helpFilesPoolActive.Count == 0) {
                _logger.Log(QiagenLogLevel.Error, QiagenLogCategory.Exclusive,
                    new QiagenMessage(MessageKeys.HelpWrapService_HelpPoolEmpty_msg));
                return;
            }

            if (string.IsNullOrWhiteSpace(globalContext)) {
                _logger.Log(QiagenLogLevel.Error, QiagenLogCategory.Exclusive,
                    new QiagenMessage(MessageKeys.HelpWrapService_EmptyContextOrChapter_msg));
                // Empty contexts and unknown contexts both fall back to the general help, not to
                // an error dialog.
                ShowHelp();
                return;
            }

            HelpContextItem targetedHelp = _helpFilesPoolActive.FirstOrDefault(hf =>
                hf.MenuEntry.GlobalContext == globalContext);

            if (targetedHelp == null) {
                _logger.Log(QiagenLogLevel.Error, QiagenLogCategory.Exclusive,
                    new QiagenMessage(MessageKeys.HelpWrapService_ContextUnknown_msg, globalContext));
                ShowHelp();
                return;
            }

            var defaultTopic = targetedHelp.DefaultChapter;
            // A topic such as "index" becomes "index.htm"; a name already ending in ".HTM" is left
            // as it is because the comparison ignores case.
            if (!defaultTopic.EndsWith(_helpExtension, StringComparison.OrdinalIgnoreCase)) {
                defaultTopic = defaultTopic + _helpExtension;
            }

            // Produces the HTML Help URI form, for example "C:\h\app.chm::/index.htm".
            string chapter = targetedHelp.PathToHelpFile + @"::/" + defaultTopic;

            OpenChapter(chapter);
        }

        /// <summary>
        ///     Opens and navigates to the specified topic of the active(!) context sensitive help file.
        /// </summary>
        /// <param name="globalContext">Unique system context as denominated over the <see cref="HelpMenuEntry" /> class.</param>
        /// <param name="topic">Topic to navigate to.</param>
        [Tag(Tags.Service)]
        public void ShowHelpTopic([CanBeNull] string globalContext, [CanBeNull] string topic) {
            if (_helpFilesPoolActive.Count == 0) {
                _logger.Log(QiagenLogLevel.Error, QiagenLogCategory.Exclusive,
                    new QiagenMessage(MessageKeys.HelpWrapService_HelpPoolEmpty_msg));
                return;
            }

            if (string.IsNullOrWhiteSpace(globalContext)) {
                _logger.Log(QiagenLogLevel.Error, QiagenLogCategory.Exclusive,
                    new QiagenMessage(MessageKeys.HelpWrapService_EmptyContextOrChapter_msg));
                ShowHelp();
                return;
            }

            HelpContextItem targetedHelp = null;
            // A blank topic falls back to the context's default chapter, and the lookup found here
            // is reused below.
            if (string.IsNullOrWhiteSpace(topic)) {
                _logger.Log(QiagenLogLevel.Error, QiagenLogCategory.Exclusive,
                    new QiagenMessage(MessageKeys.HelpWrapService_EmptyContextOrChapter_msg));
                targetedHelp = _helpFilesPoolActive.FirstOrDefault(hf => hf.MenuEntry.GlobalContext == globalContext);
                if (targetedHelp != null) {
                    topic = targetedHelp.DefaultChapter;
                }
                else {
                    ShowHelp();
                    return;
                }
            }

            // Only reached with a non-blank topic, or with targetedHelp already set by the
            // blank-topic branch.
            if (targetedHelp == null) {
                targetedHelp =
                    _helpFilesPoolActive.FirstOrDefault(hf => hf.MenuEntry.GlobalContext == globalContext);
                if (targetedHelp == null) {
                    _logger.Log(QiagenLogLevel.Error, QiagenLogCategory.Exclusive,
                        new QiagenMessage(MessageKeys.HelpWrapService_ContextUnknown_msg, globalContext));
                    ShowHelp();
                    return;
                }
            }

            if (!topic.EndsWith(_helpExtension, StringComparison.OrdinalIgnoreCase)) {
                topic = topic + _helpExtension;
            }

            string chapter = targetedHelp.PathToHelpFile + @"::/" + topic;
            OpenChapter(chapter);
        }

        /// <summary>
        ///     Creates and sets the active help file pool to show depending on the current culture.
        /// </summary>
        [Tag(Tags.Service)]
        public void CreateHelpFilePool() {
            // Must run after all AddGlobalContext calls; items added later are not active until
            // this runs again, which replaces the active pool.
            _helpFilesPoolActive.Clear();
            IEnumerable<string> contexts = _helpFilesPool.Select(kh => kh.MenuEntry.GlobalContext)
                .Distinct();

            // Matching uses the exact culture name, so "de-DE" does not match a file registered as
            // "de".
            string currentCulture = CultureInfo.CurrentUICulture.Name;

            foreach (string context in contexts) {
                HelpContextItem helpContext =
                    _helpFilesPool.FirstOrDefault(
                        kh => kh.MenuEntry.GlobalContext == context && kh.HelpCulture.Name == currentCulture);
                if (helpContext != null) {
                    _helpFilesPoolActive.Add(helpContext);
                }
                else {
                    helpContext =
                        _helpFilesPool.FirstOrDefault(
                            kh =>
                                kh.MenuEntry.GlobalContext == context &&
                                kh.HelpCulture.Name == "");
                    if (helpContext != null) {
                        _helpFilesPoolActive.Add(helpContext);
                    }
                }
            }
        }

        /// <summary>
        ///     Calls the HTML help interface to open the given chapter.
        /// </summary>
        /// <param name="chapter">The chapter in HTML help file URI format.</param>
        private void OpenChapter(string chapter) {
            int returnValue = HelpInteroperabilityNativeMethods.HtmlHelpDisplayTopic(0, chapter);

            // HtmlHelp returns zero when it fails to open a window; any other value is logged as
            // success.
            if (returnValue == 0) {
                _logger.Log(QiagenLogLevel.Warning, QiagenLogCategory.Misc,
                    new QiagenMessage(MessageKeys.HelpWrapService_ErrorOccurred_msg, chapter));
            }
            else {
                _logger.Log(QiagenLogLevel.Info, QiagenLogCategory.Misc,
                    new QiagenMessage(MessageKeys.HelpWrapService_Success_msg, chapter, returnValue));
            }
        }
    }
}
