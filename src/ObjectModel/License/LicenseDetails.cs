using System;

namespace Ident.ObjectModel.License
{
    /// <summary>
    /// The licence file chosen on an installation of the application.
    /// </summary>
    public class LicenseDetails
    {
        /// <summary>
        /// Gets or sets the id of the installation.
        /// </summary>
        public Guid ApplicationId { get; set; }

        /// <summary>
        /// Gets or sets the path of the licence file; empty when none was chosen.
        /// </summary>
        public string LicenseFilePath { get; set; }
    }
}
