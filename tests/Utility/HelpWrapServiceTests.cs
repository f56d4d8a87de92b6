/*
 * Tests the context-help service on its own and as MainModule's help step configures it, with a
 * fresh temporary folder of empty help files for each test instance. Each test adds manuals with
 * AddGlobalContext, sets the UI culture, builds the pool with CreateHelpFilePool and then asks for
 * help. Results are read from HelpMenuEntries and from the recording logger, where the success
 * entry's text carries the opened path and topic. Dispose puts back the thread's UI culture and
 * deletes the folder, since tests overwrite the culture and xUnit creates a new instance for every
 * test.
 */
namespace Ident.Tests.Utility
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using Ident.Tests.Support;
    using Ident.Utility.ContextHelp;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Foundation.Logging;
    using Qiagen.ApplicationFramework.Foundation.Utility.ContextHelp;
    using Qiagen.ApplicationFramework.Foundation.Utility.Settings;
    using Qiagen.ApplicationFramework.Internationalization;
    using Xunit;
    using MessageKeys = Ident.Resources.LogMessages.MessageKeys;

    /// <summary>
    /// Context help: App.config's manuals as MainModule sets them up, the culture choice, the fallbacks,
    /// and the opening through the native HTML Help stand-in (libhhctrl.ocx.so beside the tests).
    /// </summary>
    public sealed class HelpWrapServiceTests : IDisposable
    {
        private readonly RecordingLogger logger = new RecordingLogger();
        /// <summary>
        /// Captured at construction, before any test changes it, so Dispose can restore it.
        /// </summary>
        private readonly CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// UniqueName gives each instance its own folder, so files created or deleted by one test
        /// cannot affect another.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), TestDatabase.UniqueName("help"))).FullName;

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = this.uiCulture;
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void MainModule_RegistersTheConfiguredManualAndShowHelpFileOpensIt()
        {
            // The program runs with the user interface culture of its settings.
            Thread.CurrentThread.CurrentUICulture = GlobalApplicationSettings.UserInterfaceCultureInfo;
            var container = TestContainer.Create(this.logger);

            // Only the help step runs, because the full Initialize also registers views that need
            // WPF.
            TestContainer.RunMainModuleStep(container, "InitializeContextSensitiveHelp");
            var help = container.Resolve<IHelpWrapper>();
            // No file-not-found entry means the configured manual file was found.
            Assert.Empty(this.logger.WithKey(MessageKeys.HelpWrapService_FileNotFound_msg).Select(e => e.Text));
            // Assert.Single requires exactly one menu entry for the current culture; opening its
            // global context must log one success whose text contains ".htm".
            help.ShowHelpFile(Assert.Single(help.HelpMenuEntries).GlobalContext);

            Assert.Contains(".htm", Assert.Single(this.logger.WithKey(MessageKeys.HelpWrapService_Success_msg)).Text);
        }

        [Theory]
        [InlineData("de-DE", "german")]
        [InlineData("fr-FR", "fallback")]
        public void CreateHelpFilePool_TakesTheUiCultureElseTheInvariantFileEachTimeItIsRebuilt(string uiCulture, string expectedKey)
        {
            // The fallback entry's culture name is not a valid culture, which is logged once as
            // invalid, yet the "fr-FR" case shows that entry is still chosen when no culture
            // matches.
            var help = new HelpWrapService(new EventAggregator(), this.logger);
            help.AddGlobalContext(new HelpMenuEntry("fallback", "Manual", "Manual"), this.File("any.chm"), "no-such-culture-x", "index");
            help.AddGlobalContext(new HelpMenuEntry("german", "Handbuch", "Manual"), this.File("de.chm"), "de-DE", "index");
            Assert.Single(this.logger.WithKey(MessageKeys.HelpWrapService_InvalidCulture_msg));
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            help.CreateHelpFilePool();

            // Rebuilt for the current culture, the pool holds only that culture's choice.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(uiCulture);
            // The pool was first built under de-DE; rebuilding under the case's culture must
            // replace it, e.g. fr-FR finds no German match and leaves only "fallback".
            help.CreateHelpFilePool();

            Assert.Equal(expectedKey, Assert.Single(help.HelpMenuEntries).UniqueKey);
        }

        [Fact]
        public void AddGlobalContext_SkipsMissingFilesAndBlankArguments()
        {
            var help = new HelpWrapService(new EventAggregator(), this.logger);
            // Three unusable entries: a missing file, a blank culture and an empty chapter; only
            // the missing file is logged, and ShowHelp on the empty pool logs that the pool is
            // empty.
            help.AddGlobalContext(new HelpMenuEntry("missing", "Missing", "Missing"), Path.Combine(this.folder, "none.chm"), "en-US", "index");
            help.AddGlobalContext(new HelpMenuEntry("noculture", "Manual", "Manual"), this.File("manual.chm"), " ", "index");
            help.AddGlobalContext(new HelpMenuEntry("nochapter", "Manual", "Manual"), this.File("manual.chm"), "en-US", "");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            help.CreateHelpFilePool();
            help.ShowHelp();

            Assert.Empty(help.HelpMenuEntries);
            // The exact sequence of every entry's key is compared, so any extra log entry,
            // including one for the blank arguments, fails the test.
            Assert.Equal(new[] { MessageKeys.HelpWrapService_FileNotFound_msg.Key, MessageKeys.HelpWrapService_HelpPoolEmpty_msg.Key }, this.logger.Entries.Select(e => e.Key));
        }

        /// <summary>
        /// Traced cases: "page" gets ".htm" appended; "page.HTM" keeps its own extension; a blank
        /// topic logs an error and opens the default chapter "start"; an unknown or empty context
        /// logs an error and opens the manual with no topic.
        /// </summary>
        [Theory]
        [InlineData("Manual", "page", "::/page.htm", null)]
        [InlineData("Manual", "page.HTM", "::/page.HTM", null)]
        [InlineData("Manual", " ", "::/start.htm", "HelpWrapService_EmptyContextOrChapter_msg")]
        [InlineData("Unknown", "page", "", "HelpWrapService_ContextUnknown_msg")]
        [InlineData("", "page", "", "HelpWrapService_EmptyContextOrChapter_msg")]
        public void ShowHelpTopic_OpensTheTopicWithItsExtensionElseFallsBack(string context, string topic, string expectedSuffix, string expectedError)
        {
            this.CreateWithManual().ShowHelpTopic(context, topic);

            this.AssertOpened(expectedSuffix, expectedError);
        }

        /// <summary>
        /// A known context opens its default chapter; an unknown or null context logs an error and
        /// still opens the manual file with no topic.
        /// </summary>
        [Theory]
        [InlineData("Manual", "::/start.htm", null)]
        [InlineData("Unknown", "", "HelpWrapService_ContextUnknown_msg")]
        [InlineData(null, "", "HelpWrapService_EmptyContextOrChapter_msg")]
        public void ShowHelpFile_OpensTheDefaultChapterElseTheGeneralHelp(string context, string expectedSuffix, string expectedError)
        {
            this.CreateWithManual().ShowHelpFile(context);

            this.AssertOpened(expectedSuffix, expectedError);
        }

        [Fact]
        public void ShowHelpFile_LogsTheFailureWhenTheViewerCannotOpenTheFile()
        {
            var help = this.CreateWithManual();
            // Deleting the file after the pool is built makes opening fail; that is logged as a
            // warning, not an error, and no success is logged.
            System.IO.File.Delete(this.File("manual.chm"));

            help.ShowHelpFile("Manual");

            Assert.Equal(QiagenLogLevel.Warning, Assert.Single(this.logger.WithKey(MessageKeys.HelpWrapService_ErrorOccurred_msg)).Level);
            Assert.Empty(this.logger.WithKey(MessageKeys.HelpWrapService_Success_msg));
        }

        private HelpWrapService CreateWithManual()
        {
            var help = new HelpWrapService(new EventAggregator(), this.logger);
            // "start" is the default chapter that blank topics and ShowHelpFile fall back to,
            // giving "::/start.htm".
            help.AddGlobalContext(new HelpMenuEntry("manual", "Manual", "Manual"), this.File("manual.chm"), "en-US", "start");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            help.CreateHelpFilePool();
            return help;
        }

        private void AssertOpened(string expectedSuffix, string expectedError)
        {
            // SingleOrDefault yields null when no error is logged and throws when two are, so each
            // case allows at most the one expected error.
            Assert.Equal(expectedError, this.logger.Entries.Where(e => e.Level == QiagenLogLevel.Error).Select(e => e.Key).SingleOrDefault());
            // The expected text is formatted from the same message key with the manual path plus
            // the suffix and 1, so it matches only when the service formats the same values.
            string opened = new QiagenMessage(MessageKeys.HelpWrapService_Success_msg, this.File("manual.chm") + expectedSuffix, 1).ToString();
            Assert.Equal(opened, Assert.Single(this.logger.WithKey(MessageKeys.HelpWrapService_Success_msg)).Text);
        }

        /// <summary>
        /// Returns the full path of an (empty) file in the test's folder, creating it when missing.
        /// </summary>
        private string File(string name)
        {
            string path = Path.Combine(this.folder, name);
            // Creating only when missing lets several calls name the same file without rewriting
            // it.
            if (!System.IO.File.Exists(path))
            {
                System.IO.File.WriteAllText(path, string.Empty);
            }

            return path;
        }
    }
}
