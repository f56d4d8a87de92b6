using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Modularity;

namespace Ident.PluginManagement
{
    /// <summary>
    /// A module catalog made of other catalogs: their modules in the order they were added.
    /// </summary>
    public class AggregateModuleCatalog : IModuleCatalog
    {
        private readonly List<IModuleCatalog> catalogs = new List<IModuleCatalog>();

        /// <inheritdoc />
        public IEnumerable<Type> Modules
        {
            get
            {
                // Modules keep the order in which they were added to any of the catalogs, so a
                // module added to the main catalog after the plug-in catalog was filled comes last.
                return this.catalogs.SelectMany(catalog => catalog.Modules.Select(module => new { module, order = ((ModuleCatalog)catalog).GetAddOrder(module) }))
                    .OrderBy(entry => entry.order).Select(entry => entry.module).ToList();
            }
        }

        /// <summary>
        /// Adds a catalog after those added before.
        /// </summary>
        /// <param name="catalog">The catalog.</param>
        public void AddCatalog(IModuleCatalog catalog)
        {
            this.catalogs.Add(catalog);
        }
    }
}
