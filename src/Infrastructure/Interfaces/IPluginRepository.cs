using System.Collections.Generic;
using Ident.ObjectModel.Plugin;

namespace Ident.Infrastructure.Interfaces
{
    /// <summary>
    /// The plug-ins registered in the database; works in the current unit of work.
    /// </summary>
    public interface IPluginRepository
    {
        /// <summary>
        /// Gets the keys of all registered plug-ins.
        /// </summary>
        IEnumerable<PluginKey> GetAll();
    }
}
