using Ident.Infrastructure.InfoObjects;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Ident.Infrastructure.Events.License
{
    /// <summary>
    /// Published by the licence check service once at the end of every licence check.
    /// </summary>
    public class LicenseCheckCompletedEvent : CompositePresentationEvent<LicenseCheckCompletedEventArguments>
    {
    }

    /// <summary>
    /// The result of a licence check.
    /// </summary>
    public class LicenseCheckCompletedEventArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseCheckCompletedEventArguments"/> class.
        /// </summary>
        /// <param name="isLicenseValid">Whether the licence is valid.</param>
        /// <param name="verifyCallFromPeriodicCheckService">Whether the periodic licence check ran the check.</param>
        /// <param name="fileStatus">The state of the licence file.</param>
        public LicenseCheckCompletedEventArguments(bool isLicenseValid, bool verifyCallFromPeriodicCheckService, LicenseFileStatus fileStatus)
        {
            this.IsLicenseValid = isLicenseValid;
            this.VerifyCallFromPeriodicCheckService = verifyCallFromPeriodicCheckService;
            this.FileStatus = fileStatus;
        }

        /// <summary>
        /// Gets a value indicating whether the licence is valid.
        /// </summary>
        public bool IsLicenseValid { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the periodic licence check ran the check.
        /// </summary>
        public bool VerifyCallFromPeriodicCheckService { get; private set; }

        /// <summary>
        /// Gets the state of the licence file.
        /// </summary>
        public LicenseFileStatus FileStatus { get; private set; }
    }
}
