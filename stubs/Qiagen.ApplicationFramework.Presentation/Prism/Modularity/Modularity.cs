// Stand-in for Prism 2 (Microsoft.Practices.Composite) modularity: modules and the catalog that orders them.
namespace Microsoft.Practices.Composite.Modularity
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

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
    /// A catalog of module types, initialized in the order they were added, except that a module
    /// comes after the modules it depends on.
    /// </summary>
    public class ModuleCatalog : IModuleCatalog
    {
        private readonly List<KeyValuePair<Type, string[]>> modules = new List<KeyValuePair<Type, string[]>>();

        /// <inheritdoc />
        public IEnumerable<Type> Modules
        {
            get
            {
                var ordered = new List<Type>();
                foreach (var module in this.modules)
                {
                    this.AddInOrder(module, ordered, new List<Type>());
                }

                return ordered;
            }
        }

        /// <summary>
        /// Adds a module type to the catalog.
        /// </summary>
        /// <param name="moduleType">The module type, an <see cref="IModule"/>.</param>
        /// <param name="dependsOn">The names (type names) of the modules it depends on.</param>
        /// <returns>This catalog.</returns>
        public ModuleCatalog AddModule(Type moduleType, params string[] dependsOn)
        {
            if (moduleType == null || !typeof(IModule).IsAssignableFrom(moduleType))
            {
                throw new ArgumentException("A module type must implement IModule.", "moduleType");
            }

            this.modules.Add(new KeyValuePair<Type, string[]>(moduleType, dependsOn ?? new string[0]));
            return this;
        }

        private void AddInOrder(KeyValuePair<Type, string[]> module, List<Type> ordered, List<Type> visiting)
        {
            if (ordered.Contains(module.Key))
            {
                return;
            }

            if (visiting.Contains(module.Key))
            {
                throw new InvalidOperationException("The module " + module.Key.Name + " depends on itself.");
            }

            visiting.Add(module.Key);
            foreach (var name in module.Value)
            {
                var dependency = this.modules.FirstOrDefault(m => m.Key.Name == name);
                if (dependency.Key == null)
                {
                    throw new InvalidOperationException("The module " + module.Key.Name + " depends on the unknown module " + name + ".");
                }

                this.AddInOrder(dependency, ordered, visiting);
            }

            ordered.Add(module.Key);
        }
    }
}
