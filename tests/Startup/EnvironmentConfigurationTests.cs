/*
 * Checks that the environment configuration provider, resolved from a container built like the
 * program's, registers the standard environments in a fixed order and one cycler environment for
 * each row of the cycler table. The test inserts two cycler rows at random positions, one named
 * and one with a NULL name. It runs the provider's basic and instrument configuration, then
 * removes the rows before reading the registry. It then checks keys and display names, and that
 * each enabled, disabled and active icon URI names a WPF resource compiled into the resources
 * assembly.
 */
namespace Ident.Tests.Startup
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Resources;
    using Ident.Infrastructure;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Services;
    using Ident.Resources;
    using Ident.Tests.Support;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Presentation.Environments;
    using Xunit;

    /// <summary>
    /// The environments configured at start (as the bootstrapper's CreateConfiguration calls the
    /// provider): the standard environments and one per cycler of the database, in the framework's
    /// registry, with their labels and with icons that exist in Ident.Resources.
    /// </summary>
    public class EnvironmentConfigurationTests
    {
        [Fact]
        public void Provider_RegistersTheStandardEnvironmentsAndOnePerCyclerOfTheDatabase()
        {
            TestDatabase.Initialize();
            var container = TestContainer.Create(new RecordingLogger());
            // Both types are container singletons, so the provider fills the same registry
            // instance that is resolved afterwards to read the registered view models.
            container.RegisterType<IEnvironmentRegistry, EnvironmentRegistry>(new ContainerControlledLifetimeManager());
            container.RegisterType<IEnvironmentConfigurationProvider, EnvironmentConfigurationProvider>(new ContainerControlledLifetimeManager());
            new RGQDeviceControllerModule(container).Initialize();
            // Positions from 100000 to 999999 make a clash with cycler rows already in the shared
            // database unlikely; the unnamed row takes the next position, e.g. 123456 and 123457.
            int named = new Random().Next(100000, 1000000);
            int unnamed = named + 1;
            // One named row and one NULL name cover both display-name paths checked below.
            TestDatabase.Execute("INSERT INTO cycler (position, serial_number, name) VALUES (@a, 'S-A', 'Left cycler'), (@b, 'S-B', NULL)", "@a", named, "@b", unnamed);
            try
            {
                var provider = container.Resolve<IEnvironmentConfigurationProvider>();
                provider.ConfigureBasicEnvironments();
                provider.ConfigureInstrumentEnvironments();
            }
            finally
            {
                // The delete runs in finally so a failing configuration call cannot leave the rows
                // behind; the assertions below read only the registry, which was filled before the
                // delete.
                TestDatabase.Execute("DELETE FROM cycler WHERE position IN (@a, @b)", "@a", named, "@b", unnamed);
            }

            var environments = container.Resolve<IEnvironmentRegistry>().RegisteredViewModels.Select(v => v.ApplicationEnvironment).ToList();
            var standard = environments.Where(e => e.GroupName == ApplicationEnvironment.EnvironmentGroupNameStandard).ToList();
            // The comparison is ordered by Position, so a change to the positions the provider
            // assigns fails this check even when the set of keys is right.
            Assert.Equal(
                new[] { DefaultAssayProfileSelectorViewModel.ClosedEnvironment, DefaultAssayProfileSelectorViewModel.OpenEnvironment, DefaultAssayProfileSelectorViewModel.DevelopmentEnvironment, ApplicationEnvironment.EnvironmentKeyStandardSetup, DefaultAssayProfileSelectorViewModel.ServiceEnvironment },
                standard.OrderBy(e => e.Position).Select(e => e.EnvironmentKey));
            // Comparing the count with the distinct count fails on any two standard environments
            // with the same display name.
            Assert.Equal(standard.Count, standard.Select(e => e.DisplayName).Distinct().Count());

            // ToDictionary throws on a duplicate key, so two cycler environments at one position
            // fail the test here.
            var cyclers = environments.Where(e => e.GroupName == ApplicationEnvironment.EnvironmentGroupNameCycler).ToDictionary(e => e.Position);
            Assert.Equal(EnvironmentConfigurationProvider.CyclerEnvironmentKeyPrefix + named, cyclers[named].EnvironmentKey);
            Assert.Equal("Left cycler", cyclers[named].DisplayName);
            // Without a name, the display name is the cycler label, a space and the position, e.g.
            // the label followed by " 123457".
            Assert.Equal(Labels.EnvironmentSelctor_CyclerLbl + " " + unnamed, cyclers[unnamed].DisplayName);

            var icons = IconResources();
            foreach (var environment in standard.Concat(new[] { cyclers[named], cyclers[unnamed] }))
            {
                Assert.False(string.IsNullOrEmpty(environment.DisplayName));
                foreach (var uri in new[] { environment.EnabledIconUri, environment.DisabledIconUri, environment.ActiveIconUri })
                {
                    // Both sides are compared in lower case: the URI here, and the assembly-name
                    // prefix in IconResources.
                    Assert.Contains(uri.OriginalString.ToLowerInvariant(), icons);
                }
            }
        }

        /// <summary>
        /// The WPF resources of Ident.Resources as the pack URIs "/Ident.Resources;component/..." name them (lower case).
        /// </summary>
        private static HashSet<string> IconResources()
        {
            // The name of the assembly holding Labels builds both the pack URI prefix and the name
            // of the manifest resource "<name>.g.resources" in which WPF resources are compiled.
            var assembly = typeof(Labels).Assembly;
            var prefix = "/" + assembly.GetName().Name.ToLowerInvariant() + ";component/";
            using (var reader = new ResourceReader(assembly.GetManifestResourceStream(assembly.GetName().Name + ".g.resources")))
            {
                return new HashSet<string>(reader.Cast<DictionaryEntry>().Select(entry => prefix + (string)entry.Key));
            }
        }
    }
}
