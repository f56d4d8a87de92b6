namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Fixed values of the application.
    /// </summary>
    public interface ISystemConstantsService
    {
        /// <summary>
        /// Gets the interval of the periodic licence check, in milliseconds.
        /// </summary>
        int LicenseVerificationCheckFrequency { get; }

        /// <summary>
        /// Gets the interval at which the plug-ins are asked for their messages, in milliseconds.
        /// </summary>
        int PluginMessagesVerificationCheckFrequency { get; }
    }
}
