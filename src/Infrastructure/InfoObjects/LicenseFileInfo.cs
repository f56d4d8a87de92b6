namespace Ident.Infrastructure.InfoObjects
{
    /// <summary>
    /// The result of a licence check, filled in by the licence check service.
    /// </summary>
    public class LicenseFileInfo
    {
        /// <summary>
        /// Gets or sets the state of the licence file.
        /// </summary>
        public LicenseFileStatus FileStatus { get; set; }

        /// <summary>
        /// Gets or sets the days left of a trial licence (the licence manager's value for other licences).
        /// </summary>
        public int NumberOfDays { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the licence is a trial licence.
        /// </summary>
        public bool IsTrialLicense { get; set; }
    }
}
