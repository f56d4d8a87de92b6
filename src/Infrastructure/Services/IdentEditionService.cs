using System.Configuration;
using System.Globalization;
using Ident.Infrastructure.ApplicationConfiguration;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Reads the installed edition from the edition section of the configuration.
    /// </summary>
    public class IdentEditionService : IIdentEditionService
    {
        /// <summary>
        /// True when the section exists and its edition name, in upper case, is the edition label
        /// (the comparison the About dialog makes).
        /// </summary>
        /// <returns>Whether the edition is installed.</returns>
        public bool ISQiagenEditionInstalled()
        {
            var section = (IdentSoftwareEditionConfigurationSection)ConfigurationManager.GetSection(Ident.Resources.Labels.IdentSoftwareEditionConfigurationSection_lbl);
            return section != null && section.EditionName.ToUpper(CultureInfo.InvariantCulture).Equals(Ident.Resources.Labels.QIAGENEditon_lbl);
        }
    }
}
