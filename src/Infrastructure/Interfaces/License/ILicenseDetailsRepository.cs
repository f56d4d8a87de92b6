using Ident.ObjectModel.License;

namespace Ident.Infrastructure.Interfaces.License
{
    /// <summary>
    /// The licence details of the installations of the application, in the current unit of work.
    /// </summary>
    public interface ILicenseDetailsRepository
    {
        /// <summary>
        /// Reads the licence details of this installation.
        /// </summary>
        /// <returns>The details, or null when none are stored yet.</returns>
        LicenseDetails GetLicenseDetailsForCurrentApplicationPrefetched();

        /// <summary>
        /// Stores the details, adding them or replacing those of the same application id.
        /// </summary>
        /// <param name="licenseDetails">The details.</param>
        void SaveOrUpdate(LicenseDetails licenseDetails);
    }
}
