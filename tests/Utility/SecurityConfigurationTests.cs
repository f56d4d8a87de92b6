/*
 * Resolves ISecurityConfiguration from a test container and checks the settings against the
 * shipped App.config. Each read of LicenseCheckPassed is checked to publish one
 * LicenseCheckCompletedEvent, which is captured by a subscription.
 */
namespace Ident.Tests.Utility
{
    using System;
    using System.Collections.Generic;
    using Ident.Infrastructure.Events.License;
    using Ident.Infrastructure.InfoObjects;
    using Ident.ObjectModel.DataTypes;
    using Ident.Tests.Support;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Qiagen.QiaAuth.Services;
    using Xunit;

    /// <summary>
    /// The security settings as MainModule registers them.
    /// </summary>
    public class SecurityConfigurationTests
    {
        [Fact]
        public void SecurityConfiguration_ReadsTheSettingsAndChecksTheLicenceEachTime()
        {
            var container = TestContainer.Create(new RecordingLogger());
            var published = new List<LicenseCheckCompletedEventArguments>();
            // Every published event is added to the list, so the count shows how many checks ran.
            container.Resolve<IEventAggregator>().GetEvent<LicenseCheckCompletedEvent>().Subscribe(published.Add);

            var configuration = container.Resolve<ISecurityConfiguration>();

            // The values of the shipped App.config's appSettings.
            Assert.Equal(TimeSpan.FromDays(90), configuration.PasswordExpirationRange);
            Assert.Equal(TimeSpan.FromMinutes(15), configuration.AutoLockTimeSpan);
            Assert.False(configuration.UseCLIACompliantPasswordRules);
            // The name is the assembly name of MainModule plus ".exe".
            Assert.Equal(typeof(MainModule).Assembly.GetName().Name + ".exe", configuration.ApplicationName);
            // Only checks that the version parses; a thrown exception fails the test.
            QiagenVersion.Parse(configuration.ApplicationVersion);

            Assert.False(configuration.LicenseCheckPassed);
            Assert.False(configuration.LicenseCheckPassed);
            // Two reads give two events, so the result is not cached between reads.
            Assert.Equal(2, published.Count);
            Assert.All(published, p => Assert.False(p.VerifyCallFromPeriodicCheckService));
            // The license file status is expected to be NotExist, and neither check is flagged as
            // coming from the periodic check service.
            Assert.All(published, p => Assert.Equal(LicenseFileStatus.NotExist, p.FileStatus));
        }
    }
}
