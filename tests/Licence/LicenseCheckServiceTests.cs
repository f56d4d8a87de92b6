/*
 * Checks that the licence check service, resolved from the test container, refuses the licence
 * whether the licence file path is unset, points at no file, or points at a file that is not a
 * licence. It also checks that the service writes the resulting status into the LicenseFileInfo it
 * is given and publishes exactly one LicenseCheckCompletedEvent carrying the silent flag. The path
 * reaches the service through the most-recently-used service before the check runs. A temporary
 * file is written only in the existing-file case and is deleted afterwards.
 */
namespace Ident.Tests.Licence
{
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using Ident.Infrastructure.ApplicationConfiguration;
    using Ident.Infrastructure.Events.License;
    using Ident.Infrastructure.InfoObjects;
    using Ident.Infrastructure.Services;
    using Ident.Services;
    using Ident.Tests.Support;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Xunit;

    /// <summary>
    /// The licence check as the program joins it; the licence manager stand-in refuses every licence.
    /// </summary>
    public class LicenseCheckServiceTests
    {
        /// <summary>
        /// Chooses what the most-recently-used service holds as the licence path: None gives null,
        /// Missing gives a path where no file is written, and Existing gives a file that holds
        /// plain text.
        /// </summary>
        public enum LicensePath
        {
            None,
            Missing,
            Existing,
        }

        /// <summary>
        /// Only the Missing case passes silent as true, so both values of
        /// VerifyCallFromPeriodicCheckService are seen. A missing or unset file yields NotExist,
        /// and an existing file yields Invalid.
        /// </summary>
        [Theory]
        [InlineData(LicensePath.None, false, LicenseFileStatus.NotExist)]
        [InlineData(LicensePath.Missing, true, LicenseFileStatus.NotExist)]
        [InlineData(LicensePath.Existing, false, LicenseFileStatus.Invalid)]
        public void IsLicenseValid_RefusesAndPublishesTheStatusOnce(LicensePath path, bool silent, LicenseFileStatus expected)
        {
            var section = (LicensingConfigurationSection)ConfigurationManager.GetSection("licensing");
            Assert.True(section.IsLicensingEnabled, "The shipped App.config must keep licensing enabled.");

            var container = TestContainer.Create(new RecordingLogger());
            var published = new List<LicenseCheckCompletedEventArguments>();
            // The subscription is made before the check so its publication lands in the list;
            // Assert.Single later proves it came exactly once.
            container.Resolve<IEventAggregator>().GetEvent<LicenseCheckCompletedEvent>().Subscribe(published.Add);
            string file = Path.Combine(Path.GetTempPath(), TestDatabase.UniqueName("licence") + ".lic");
            if (path == LicensePath.Existing)
            {
                File.WriteAllText(file, "not a licence");
            }

            container.Resolve<IMostRecentlyUsedService>().LicenseFilePath = path == LicensePath.None ? null : file;
            // Valid and 30 are set first so the asserts below show the check overwrote both
            // fields, with NumberOfDays going from 30 to 0.
            var info = new LicenseFileInfo { FileStatus = LicenseFileStatus.Valid, NumberOfDays = 30 };
            try
            {
                Assert.False(container.Resolve<ILicenseCheckService>().IsLicenseValid(info, silent));
            }
            finally
            {
                // This runs even when the assert fails. File.Delete does nothing for a file that
                // was never written, as in the None and Missing cases.
                File.Delete(file);
            }

            Assert.Equal(expected, info.FileStatus);
            Assert.Equal(0, info.NumberOfDays);
            var completed = Assert.Single(published);
            Assert.False(completed.IsLicenseValid);
            Assert.Equal(silent, completed.VerifyCallFromPeriodicCheckService);
            Assert.Equal(expected, completed.FileStatus);
        }
    }
}
