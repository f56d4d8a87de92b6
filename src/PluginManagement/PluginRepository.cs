using System.Collections.Generic;
using System.Linq;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Services;
using Ident.ObjectModel.Plugin;
using Qiagen.ApplicationFramework.Foundation.Data;

namespace Ident.PluginManagement
{
    /// <summary>
    /// Reads the plug-ins registered in the database (table plugin) in the current unit of work.
    /// </summary>
    public class PluginRepository : IPluginRepository
    {
        /// <inheritdoc />
        public IEnumerable<PluginKey> GetAll()
        {
            return DatabaseQuery.Run(UnitOfWorkFactory.Current.Session, "SELECT name, version FROM plugin", q => q.List<object[]>())
                .Select(row => new PluginKey((string)row[0], (string)row[1]))
                .ToList();
        }
    }
}
