namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Fixed values of the application.
    /// </summary>
    public class SystemConstantsService : ISystemConstantsService
    {
        /// <summary>
        /// Gets the interval of the periodic licence check: one hour.
        /// </summary>
        public int LicenseVerificationCheckFrequency
        {
            get { return 60 * 60 * 1000; }
        }

        /// <summary>
        /// Gets the interval at which the plug-ins are asked for their messages: ten minutes.
        /// </summary>
        public int PluginMessagesVerificationCheckFrequency
        {
            get { return 10 * 60 * 1000; }
        }
    }
}
