using System;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// The id of this installation of the application, kept in the database; its licence details are kept under it.
    /// </summary>
    public interface IApplicationIdService
    {
        /// <summary>
        /// Prepares the service at start-up; the id is read from the database on its first use.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Gets the id of this installation.
        /// </summary>
        /// <returns>The same id for every instance and every start.</returns>
        Guid GetApplicationId();
    }
}
