namespace Ident.Infrastructure.Interfaces
{
    /// <summary>
    /// Registers the environments of the environment selector.
    /// </summary>
    public interface IEnvironmentConfigurationProvider
    {
        /// <summary>
        /// Registers the standard environments.
        /// </summary>
        void ConfigureBasicEnvironments();

        /// <summary>
        /// Registers one environment per known cycler.
        /// </summary>
        void ConfigureInstrumentEnvironments();
    }
}
