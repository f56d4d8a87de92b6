/*
 * Resolves ILog from a test container whose output goes to a RecordingLogger. The tests set the
 * scope identifier and port, log, and then run the dispatcher's pending work, because entries
 * appear only once that work runs. They then check the text format, the level of each entry and
 * the category.
 */
namespace Ident.Tests.Utility
{
    using System.Globalization;
    using System.Linq;
    using Ident.Resources;
    using Ident.Tests.Support;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Foundation.Logging;
    using Qiagen.ApplicationFramework.Internationalization;
    using RotorGene.RGQDeviceController.Common;
    using Xunit;

    /// <summary>
    /// The instrument controller's log (ILog as MainModule registers it): queued on the dispatcher,
    /// in the Instrument category, tagged with the instrument.
    /// </summary>
    public class RGQLoggerAdapterTests
    {
        /// <summary>
        /// The tests read the entries recorded here.
        /// </summary>
        private readonly RecordingLogger logger = new RecordingLogger();
        /// <summary>
        /// Any message works here; this key is simply a message that exists.
        /// </summary>
        private readonly QiagenMessage message = new QiagenMessage(Messages.MessageKeys.PersistenceException_AuditTrailMessage);

        [Theory]
        [InlineData("RGQ-1", "COM3", " [RGQ-1]")]
        [InlineData(null, "COM3", " [COM3]")]
        [InlineData("", null, "")]
        public void Log_TagsTheScopeIdentifierElseThePortName(string scope, string port, string expectedTag)
        {
            var log = TestContainer.Create(this.logger).Resolve<ILog>();
            log.InstrumentScopeIdentifier = scope;
            log.PortName = port;

            log.Info(this.message);
            // Logging only queues work, so the entry exists only after the pending dispatcher work
            // runs.
            DispatcherQueue.RunPending();

            // The tag comes from the scope when it is set, else from the port when the scope is
            // null; an empty scope with no port gives an empty tag.
            string expected = string.Format(CultureInfo.InvariantCulture, Messages.RGQLoggerAdapter_LogFormat, expectedTag, this.message.ToString());
            Assert.Equal(expected, Assert.Single(this.logger.Entries).Text);
        }

        [Fact]
        public void Log_QueuesEachLevelOnTheDispatcherInTheInstrumentCategory()
        {
            var log = TestContainer.Create(this.logger).Resolve<ILog>();

            log.Debug(this.message);
            log.Info(this.message);
            log.Warn(this.message);
            log.Error(this.message);
            log.Fatal(this.message);
            // None of the five calls records anything before the dispatcher runs.
            Assert.Empty(this.logger.Entries);
            DispatcherQueue.RunPending();

            // Fatal is expected to be recorded at level Off; the other four keep their own level,
            // in call order.
            var levels = new[] { QiagenLogLevel.Debug, QiagenLogLevel.Info, QiagenLogLevel.Warning, QiagenLogLevel.Error, QiagenLogLevel.Off };
            Assert.Equal(levels.ToList(), this.logger.Entries.Select(e => e.Level).ToList());
            Assert.All(this.logger.Entries, e => Assert.Equal(QiagenLogCategory.Instrument, e.Category));
        }
    }
}
