using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Modularity;

namespace Ident.PluginManagement
{
    /// <summary>
    /// A module catalog made of other catalogs: their modules, catalog after catalog.
    /// </summary>
    public class AggregateModuleCatalog : IModuleCatalog
    {
        private readonly List<IModuleCatalog> catalogs = new List<IModuleCatalog>();

        /// <inheritdoc />
        public IEnumerable<Type> Modules
        {
            get { return this.catalogs.SelectMany(catalog => catalog.Modules).ToList(); }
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
