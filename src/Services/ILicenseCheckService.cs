using System;
using Ident.Infrastructure.InfoObjects;

namespace Ident.Services
{
    /// <summary>
    /// Checks the licence of the application; disposing it returns the licence to the licence manager.
    /// </summary>
    public interface ILicenseCheckService : IDisposable
    {
        /// <summary>
        /// Checks the licence file in use, fills in <paramref name="licenseFileInfo"/> and publishes
        /// the result as a licence-check-completed event.
        /// </summary>
        /// <param name="licenseFileInfo">Receives the state of the licence file.</param>
        /// <param name="silent">True when the periodic licence check asks; passed on in the published event.</param>
        /// <returns>True when the licence is valid.</returns>
        bool IsLicenseValid(LicenseFileInfo licenseFileInfo, bool silent);
    }
}
