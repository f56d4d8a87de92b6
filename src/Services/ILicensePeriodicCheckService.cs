namespace Ident.Services
{
    /// <summary>
    /// Checks the licence periodically while licensing is enabled.
    /// </summary>
    public interface ILicensePeriodicCheckService
    {
        /// <summary>
        /// Starts the periodic check; does nothing while it runs.
        /// </summary>
        void StartHeartbeat();

        /// <summary>
        /// Stops the periodic check; does nothing while it is stopped.
        /// </summary>
        void StopHeartbeat();
    }
}
