using System.Configuration;

namespace Ident.Infrastructure.ApplicationConfiguration
{
    /// <summary>
    /// The licensing section of the application configuration.
    /// </summary>
    public class LicensingConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Gets a value indicating whether the licence is checked; true when the attribute is missing.
        /// </summary>
        [ConfigurationProperty("isLicensingEnabled", IsRequired = false, DefaultValue = true)]
        public bool IsLicensingEnabled
        {
            get { return (bool)this["isLicensingEnabled"]; }
        }
    }
}
