/*
 * Fills the environment registry with five standard environments at fixed positions 0 to 4, each
 * with its label and three icons, and then one environment for each row of the cycler table. The
 * cycler list is read fresh from the database by the cycler management on each call to
 * ConfigureInstrumentEnvironments, and that read also replaces the management's cached cycler
 * list. Both methods only register, so calling one again registers its environments again.
 */
using System;
using System.Globalization;
using Ident.Infrastructure.Interfaces;
using Ident.Resources;
using Ident.Resources.Icons.Environments;
using Qiagen.ApplicationFramework.Presentation.Environments;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Registers the environments in the environment registry: the standard environments under the
    /// keys the program activates, and one environment per known cycler.
    /// </summary>
    public class EnvironmentConfigurationProvider : IEnvironmentConfigurationProvider
    {
        /// <summary>
        /// The key of a cycler environment is this prefix and the cycler's position.
        /// </summary>
        public const string CyclerEnvironmentKeyPrefix = "Cycler.";

        private readonly IEnvironmentRegistry environmentRegistry;
        private readonly IConnectedCyclerManagement connectedCyclerManagement;

        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentConfigurationProvider"/> class.
        /// </summary>
        /// <param name="environmentRegistry">The environment registry.</param>
        /// <param name="connectedCyclerManagement">Knows the cyclers.</param>
        public EnvironmentConfigurationProvider(IEnvironmentRegistry environmentRegistry, IConnectedCyclerManagement connectedCyclerManagement)
        {
            this.environmentRegistry = environmentRegistry;
            this.connectedCyclerManagement = connectedCyclerManagement;
        }

        /// <inheritdoc />
        public void ConfigureBasicEnvironments()
        {
            // Each call registers one environment in the standard group, and the position
            // argument, from 0 to 4 here, sets its place among the others.
            this.RegisterStandard(DefaultAssayProfileSelectorViewModel.ClosedEnvironment, Labels.EnvironmentSelctor_SetupLbl, 0, EnvironmentSelectorIconPaths.ProcessEnabledIconUri, EnvironmentSelectorIconPaths.ProcessDisabledIconUri, EnvironmentSelectorIconPaths.ProcessActiveIconUri);
            this.RegisterStandard(DefaultAssayProfileSelectorViewModel.OpenEnvironment, Labels.EnvironmentSelctor_ApprovalLbl, 1, EnvironmentSelectorIconPaths.ApprovalEnabledIconUri, EnvironmentSelectorIconPaths.ApprovalDisabledIconUri, EnvironmentSelectorIconPaths.ApprovalActiveIconUri);
            this.RegisterStandard(DefaultAssayProfileSelectorViewModel.DevelopmentEnvironment, Labels.EnvironmentSelctor_DevelopmentLbl, 2, EnvironmentSelectorIconPaths.DevelopmentEnabledIconUri, EnvironmentSelectorIconPaths.DevelopmentDisabledIconUri, EnvironmentSelectorIconPaths.DevelopmentActiveIconUri);
            // The configuration environment uses the framework's own standard setup key, while the
            // other four use keys from DefaultAssayProfileSelectorViewModel.
            this.RegisterStandard(ApplicationEnvironment.EnvironmentKeyStandardSetup, Labels.EnvironmentSelctor_ConfigurationLbl, 3, EnvironmentSelectorIconPaths.ConfigurationEnabledIconUri, EnvironmentSelectorIconPaths.ConfigurationDisabledIconUri, EnvironmentSelectorIconPaths.ConfigurationActiveIconUri);
            this.RegisterStandard(DefaultAssayProfileSelectorViewModel.ServiceEnvironment, Labels.EnvironmentSelector_ServiceLbl, 4, EnvironmentSelectorIconPaths.ServiceEnabledIconUri, EnvironmentSelectorIconPaths.ServiceDisabledIconUri, EnvironmentSelectorIconPaths.ServiceActiveIconUri);
        }

        /// <inheritdoc />
        public void ConfigureInstrumentEnvironments()
        {
            // The query orders rows by position, so environments are registered in position order.
            // A database failure raises PersistenceException before the loop starts, so no cycler
            // environment is registered.
            foreach (var cycler in this.connectedCyclerManagement.GetAllCyclerPositions())
            {
                // An empty name counts as missing. For example, an unnamed cycler at position 3 is
                // shown as the cycler label, a space and 3, formatted in the current culture.
                var displayName = string.IsNullOrEmpty(cycler.CyclerName)
                    ? string.Format(CultureInfo.CurrentCulture, "{0} {1}", Labels.EnvironmentSelctor_CyclerLbl, cycler.Position)
                    : cycler.CyclerName;
                // The key is the prefix followed by the position in invariant digits, for example
                // Cycler.3, and every cycler reuses the process icons.
                this.environmentRegistry.Register(new EnvironmentViewModel(new ApplicationEnvironment(
                    ApplicationEnvironment.EnvironmentGroupNameCycler,
                    CyclerEnvironmentKeyPrefix + cycler.Position.ToString(CultureInfo.InvariantCulture),
                    displayName,
                    cycler.Position,
                    EnvironmentSelectorIconPaths.ProcessEnabledIconUri,
                    EnvironmentSelectorIconPaths.ProcessDisabledIconUri,
                    EnvironmentSelectorIconPaths.ProcessActiveIconUri)));
            }
        }

        /// <summary>
        /// Wraps the environment in a view model and registers it in the standard group, for the
        /// five registrations of ConfigureBasicEnvironments.
        /// </summary>
        private void RegisterStandard(string key, string label, int position, Uri enabledIcon, Uri disabledIcon, Uri activeIcon)
        {
            this.environmentRegistry.Register(new EnvironmentViewModel(new ApplicationEnvironment(
                ApplicationEnvironment.EnvironmentGroupNameStandard, key, label, position, enabledIcon, disabledIcon, activeIcon)));
        }
    }
}
