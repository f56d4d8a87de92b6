using System;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// The id of this installation of the application; the database keeps its licence details under it.
    /// </summary>
    public interface IApplicationIdService
    {
        /// <summary>
        /// Reads the id kept on this machine, creating and keeping a new one on the first start.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Gets the id of this installation.
        /// </summary>
        /// <returns>The same id for every instance and every start.</returns>
        Guid GetApplicationId();
    }
}
