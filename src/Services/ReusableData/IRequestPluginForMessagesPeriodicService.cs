namespace Ident.Services.ReusableData
{
    /// <summary>
    /// Asks the plug-ins for their messages periodically and shows them.
    /// </summary>
    public interface IRequestPluginForMessagesPeriodicService
    {
        /// <summary>
        /// Starts asking periodically; does nothing while it runs.
        /// </summary>
        void StartHeartbeat();

        /// <summary>
        /// Stops asking; does nothing while it is stopped.
        /// </summary>
        void StopHeartbeat();
    }
}
