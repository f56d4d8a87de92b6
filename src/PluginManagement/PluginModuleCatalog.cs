using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Ident.Infrastructure.Interfaces;
using Microsoft.Practices.Composite.Modularity;

namespace Ident.PluginManagement
{
    /// <summary>
    /// The catalog of the plug-in modules: the <see cref="IPluginModule"/> classes in the assemblies
    /// of the folder <see cref="PluginFolderName"/> beside the program.
    /// </summary>
    public class PluginModuleCatalog : ModuleCatalog
    {
        /// <summary>
        /// The name of the plug-ins folder.
        /// </summary>
        public const string PluginFolderName = "Plugins";

        /// <summary>
        /// Adds the plug-in modules found in the plug-ins folder; none when there is no such folder.
        /// </summary>
        public void AddModulesToContainerCatalog()
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PluginFolderName);
            if (!Directory.Exists(folder))
            {
                return;
            }

            foreach (var file in Directory.GetFiles(folder, "*.dll"))
            {
                foreach (var type in Assembly.LoadFrom(file).GetExportedTypes().Where(t => t.IsClass && !t.IsAbstract && typeof(IPluginModule).IsAssignableFrom(t)))
                {
                    this.AddModule(type);
                }
            }
        }
    }
}
