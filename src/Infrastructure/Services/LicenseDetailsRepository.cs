/*
 * Reads and writes the licence file path of this installation in the table license_details, keyed
 * by the installation id. Both methods run on the session of the current unit of work and start no
 * transaction, so the caller must have a unit of work open and must commit the save itself.
 */
using Ident.Infrastructure.Interfaces.License;
using Ident.ObjectModel.License;
using Qiagen.ApplicationFramework.Foundation.Data;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Reads and writes the licence details (table license_details) in the current unit of work.
    /// </summary>
    public class LicenseDetailsRepository : ILicenseDetailsRepository
    {
        private readonly IApplicationIdService applicationIdService;

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseDetailsRepository"/> class.
        /// </summary>
        /// <param name="applicationIdService">Gives the id of this installation.</param>
        public LicenseDetailsRepository(IApplicationIdService applicationIdService)
        {
            this.applicationIdService = applicationIdService;
        }

        /// <inheritdoc />
        public LicenseDetails GetLicenseDetailsForCurrentApplicationPrefetched()
        {
            var applicationId = this.applicationIdService.GetApplicationId();
            var paths = DatabaseQuery.Run(
                UnitOfWorkFactory.Current.Session,
                "SELECT license_file_path FROM license_details WHERE application_id = :applicationId",
                q => q.List<string>(),
                "applicationId", applicationId);
            // No row gives null rather than empty details; the upsert key keeps at most one row
            // per installation, so the first path is the only one.
            return paths.Count == 0 ? null : new LicenseDetails { ApplicationId = applicationId, LicenseFilePath = paths[0] };
        }

        /// <inheritdoc />
        public void SaveOrUpdate(LicenseDetails licenseDetails)
        {
            // ON CONFLICT needs a unique key on application_id; a second save for the same
            // installation replaces the path, and a null path is stored as an empty string.
            const string Sql = "INSERT INTO license_details (application_id, license_file_path) VALUES (:applicationId, :path)"
                + " ON CONFLICT (application_id) DO UPDATE SET license_file_path = EXCLUDED.license_file_path";
            DatabaseQuery.Run(
                UnitOfWorkFactory.Current.Session,
                Sql,
                q => q.ExecuteUpdate(),
                "applicationId", licenseDetails.ApplicationId,
                "path", licenseDetails.LicenseFilePath ?? string.Empty);
        }
    }
}
