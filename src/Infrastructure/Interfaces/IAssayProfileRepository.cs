using System.Collections.Generic;
using Ident.ObjectModel.Plugin;

namespace Ident.Infrastructure.Interfaces
{
    /// <summary>
    /// The assay profiles in the database; works in the current unit of work.
    /// </summary>
    public interface IAssayProfileRepository
    {
        /// <summary>
        /// Gets the keys of the plug-ins that the assay profiles not yet expired need, each once.
        /// </summary>
        IList<PluginKey> GetAllPluginKeysRequiredByNotExpiredAssayProfiles { get; }
    }
}
