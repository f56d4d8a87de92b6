// Stand-in for Prism 2 (Microsoft.Practices.Composite) modularity: modules and the catalog that keeps them in order.
namespace Microsoft.Practices.Composite.Modularity
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// A module: registers its services when initialized.
    /// </summary>
    public interface IModule
    {
        /// <summary>
        /// Initializes the module.
        /// </summary>
        void Initialize();
    }

    /// <summary>
    /// A catalog of modules.
    /// </summary>
    public interface IModuleCatalog
    {
        /// <summary>
        /// Gets the module types in the order in which they are initialized.
        /// </summary>
        IEnumerable<Type> Modules { get; }
    }

    /// <summary>
    /// A catalog of module types, initialized in the order they were added.
    /// </summary>
    public class ModuleCatalog : IModuleCatalog
    {
        private static long addCount;
        private readonly List<KeyValuePair<Type, long>> modules = new List<KeyValuePair<Type, long>>();

        /// <inheritdoc />
        public IEnumerable<Type> Modules
        {
            get { return this.modules.Select(module => module.Key).ToList(); }
        }

        /// <summary>
        /// Adds a module type to the catalog.
        /// </summary>
        /// <param name="moduleType">The module type, an <see cref="IModule"/>.</param>
        /// <param name="dependsOn">The names of the modules it depends on (not used by this catalog).</param>
        /// <returns>This catalog.</returns>
        public ModuleCatalog AddModule(Type moduleType, params string[] dependsOn)
        {
            if (moduleType == null || !typeof(IModule).IsAssignableFrom(moduleType))
            {
                throw new ArgumentException("A module type must implement IModule.", "moduleType");
            }

            this.modules.Add(new KeyValuePair<Type, long>(moduleType, Interlocked.Increment(ref addCount)));
            return this;
        }

        /// <summary>
        /// Gets when a module was added, counted over all catalogs, so that catalogs combined into
        /// one keep the order in which their modules were added.
        /// </summary>
        /// <param name="moduleType">A module type of this catalog.</param>
        /// <returns>The position of the addition.</returns>
        public long GetAddOrder(Type moduleType)
        {
            return this.modules.First(module => module.Key == moduleType).Value;
        }
    }
}
