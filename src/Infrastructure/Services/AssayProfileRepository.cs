/*
 * Lists the distinct plugin name and version pairs that unexpired assay profiles need, using one
 * SQL query run through DatabaseQuery in the current unit of work's session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ident.Infrastructure.Interfaces;
using Ident.ObjectModel.Plugin;
using Qiagen.ApplicationFramework.Foundation.Data;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Reads the assay profiles (table assay_profile) in the current unit of work.
    /// </summary>
    public class AssayProfileRepository : IAssayProfileRepository
    {
        /// <inheritdoc />
        public IList<PluginKey> GetAllPluginKeysRequiredByNotExpiredAssayProfiles
        {
            get
            {
                // A profile with no expiry date never expires, one whose expiry date equals the
                // current time already counts as expired, and a profile without a plugin name is
                // skipped.
                const string Sql = "SELECT DISTINCT plugin_name, plugin_version FROM assay_profile"
                    + " WHERE plugin_name IS NOT NULL AND (expiry_date IS NULL OR expiry_date > :now)";
                return DatabaseQuery.Run(UnitOfWorkFactory.Current.Session, Sql, q => q.List<object[]>(), "now", DateTime.Now)
                    .Select(row => new PluginKey((string)row[0], (string)row[1]))
                    .ToList();
            }
        }
    }
}
