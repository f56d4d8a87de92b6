/*
 * Tests the environment selector view model over the environment registry that the device
 * controller module and configuration provider fill. The constructor registers a shared registry,
 * initializes the module and configures the basic environments, so each test starts with the
 * standard environments in place. One test checks which standard environments are listed for each
 * edition and mode. Another registers cycler environments out of order and checks the order and
 * default activation. The third publishes licence check results around Prepare and Dispose.
 * Edition is a fixed-answer edition service, and Cycler builds a cycler environment for a
 * position.
 */
namespace Ident.Tests.MainWindow
{
    using System.Collections.Generic;
    using System.Linq;
    using Ident.Dialogs;
    using Ident.Infrastructure;
    using Ident.Infrastructure.Events.License;
    using Ident.Infrastructure.InfoObjects;
    using Ident.Infrastructure.Services;
    using Ident.Tests.Support;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Foundation.Security;
    using Qiagen.ApplicationFramework.Presentation.Environments;
    using Qiagen.QiaAuth.Model;
    using Xunit;

    /// <summary>
    /// The environment selector over the environments the program's provider registers: the
    /// standard group by edition and mode, the cycler group by position, the default environment
    /// activated by key, the licence validity of the last licence check.
    /// </summary>
    public class EnvironmentSelectorTests
    {
        /// <summary>
        /// xUnit creates a new instance per test, so each test gets its own container and registry.
        /// </summary>
        private readonly IUnityContainer container = TestContainer.Create(new RecordingLogger());

        public EnvironmentSelectorTests()
        {
            // Singleton so the selector and the test's Register calls share one registry.
            this.container.RegisterType<IEnvironmentRegistry, EnvironmentRegistry>(new ContainerControlledLifetimeManager());
            new RGQDeviceControllerModule(this.container).Initialize();
            // Fills the registry with the standard environments before any selector is resolved.
            this.container.Resolve<EnvironmentConfigurationProvider>().ConfigureBasicEnvironments();
        }

        [Theory]
        [InlineData(false, "Closed", false)]
        [InlineData(false, "UDT", true)]
        [InlineData(true, "Closed", true)]
        public void StandardEnvironmentsGroup_LeavesSetupOutWithoutEditionInTheClosedMode(bool editionInstalled, string mode, bool setupListed)
        {
            // Registered before the session starts and before the selector is resolved, so both
            // see this edition answer.
            this.container.RegisterInstance<IIdentEditionService>(new Edition(editionInstalled));
            var session = this.container.Resolve<ISessionController>();
            session.StartSession(new UserInfo { UserName = "user" }, mode == "Closed" ? ApplicationModes.Closed : ApplicationModes.UDT);
            try
            {
                // The keys of the standard group as the selector builds it for this edition and
                // mode.
                var keys = this.container.Resolve<EnvironmentSelectorViewModel>().StandardEnvironmentsGroup.Select(v => v.ApplicationEnvironment.EnvironmentKey).ToList();

                Assert.Equal(setupListed, keys.Contains(ApplicationEnvironment.EnvironmentKeyStandardSetup));
                // Five standard environments when setup is listed, four when it is left out.
                Assert.Equal(setupListed ? 5 : 4, keys.Count);
            }
            finally
            {
                // Ends the session even when an assertion fails.
                session.EndSession();
            }
        }

        [Fact]
        public void CyclerEnvironmentsGroup_FollowsTheRegistryByPositionAndTheDefaultIsActivatedByKey()
        {
            var selector = this.container.Resolve<EnvironmentSelectorViewModel>();
            // Subscribing after Prepare keeps Prepare's own notifications out of the recorded
            // list.
            selector.Prepare(new RegionManager());
            var changed = new List<string>();
            selector.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            var registry = this.container.Resolve<IEnvironmentRegistry>();
            // Position 2 is registered before position 1, so the ordered result below shows the
            // selector sorts by position rather than keeping registration order.
            registry.Register(Cycler(2));
            registry.Register(Cycler(1));
            ((IEnvironmentSelectorViewModel)selector).ActivateEnvironmentByKey(DefaultAssayProfileSelectorViewModel.OpenEnvironment);

            // The cycler group is ordered by position, not by registration order.
            Assert.Equal(new[] { 1, 2 }, selector.CyclerEnvironmentsGroup.Select(v => v.ApplicationEnvironment.Position));
            Assert.Contains(nameof(selector.CyclerEnvironmentsGroup), changed);
            Assert.Contains(nameof(selector.StandardEnvironmentsGroup), changed);
            // The active environment is the one whose key was passed to ActivateEnvironmentByKey.
            Assert.Equal(DefaultAssayProfileSelectorViewModel.OpenEnvironment, selector.ActiveEnvironment.ApplicationEnvironment.EnvironmentKey);
            selector.Dispose();
        }

        [Fact]
        public void IsLicenseValid_FollowsTheLicenceCheckWhilePrepared()
        {
            var selector = this.container.Resolve<EnvironmentSelectorViewModel>();
            var completed = this.container.Resolve<IEventAggregator>().GetEvent<LicenseCheckCompletedEvent>();
            // Valid before any licence check result has been received.
            Assert.True(selector.IsLicenseValid);

            selector.Prepare(new RegionManager());
            var changed = new List<string>();
            selector.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            // A failing check result published while the selector is prepared.
            completed.Publish(new LicenseCheckCompletedEventArguments(false, true, LicenseFileStatus.Expired));
            Assert.False(selector.IsLicenseValid);
            // Exactly one notification, for IsLicenseValid only.
            Assert.Equal(new[] { nameof(selector.IsLicenseValid) }, changed);

            selector.Dispose();
            completed.Publish(new LicenseCheckCompletedEventArguments(true, true, LicenseFileStatus.Valid));
            // After Dispose a passing result is not picked up and the value stays false, so the
            // selector follows the event only between Prepare and Dispose.
            Assert.False(selector.IsLicenseValid);
        }

        private static IEnvironmentViewModel Cycler(int position)
        {
            // An environment in the cycler group keyed by the prefix plus the position. For
            // example, position 2 gives the key prefix plus "2" and the name "Cycler 2".
            return new EnvironmentViewModel(new ApplicationEnvironment(ApplicationEnvironment.EnvironmentGroupNameCycler, EnvironmentConfigurationProvider.CyclerEnvironmentKeyPrefix + position, "Cycler " + position, position, null, null, null));
        }

        /// <summary>
        /// Edition service whose answer is fixed at construction.
        /// </summary>
        private sealed class Edition : IIdentEditionService
        {
            private readonly bool installed;

            public Edition(bool installed)
            {
                this.installed = installed;
            }

            public bool ISQiagenEditionInstalled()
            {
                return this.installed;
            }
        }
    }
}
