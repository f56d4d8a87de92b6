namespace Ident.Infrastructure.Interfaces
{
    /// <summary>
    /// Watches the configured worklist folder; failures are published as
    /// <see cref="Ident.Setup.Services.WorklistImportExport.Events.AutoImportQIAsymphonyWorklistExceptionEvent"/>.
    /// </summary>
    public interface IAutoImportQIAsymphonyWorklistService
    {
        /// <summary>
        /// Starts watching; does nothing when already started.
        /// </summary>
        void StartHeartbeat();

        /// <summary>
        /// Stops watching; does nothing when not started.
        /// </summary>
        void StopHeartbeat();
    }
}
