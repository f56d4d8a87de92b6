using System.Configuration;

namespace Ident.Infrastructure.ApplicationConfiguration
{
    /// <summary>
    /// The section of the application configuration that names the installed software edition.
    /// </summary>
    public class IdentSoftwareEditionConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Gets the name of the installed edition; empty when the attribute is missing.
        /// </summary>
        [ConfigurationProperty("editionName", IsRequired = false, DefaultValue = "")]
        public string EditionName
        {
            get { return (string)this["editionName"]; }
        }
    }
}
