using System.Collections.Generic;
using Ident.ObjectModel.Plugin;

namespace Ident.Infrastructure.Interfaces
{
    /// <summary>
    /// Knows the plug-ins loaded on this machine and resolves their services.
    /// </summary>
    public interface IPluginManager
    {
        /// <summary>
        /// Gets the modules of the loaded plug-ins.
        /// </summary>
        IEnumerable<IPluginModule> AllPlugins { get; }

        /// <summary>
        /// Resolves a service of a plug-in; a plug-in registers its services in the container
        /// under the name <see cref="PluginKey.ToString"/> of its key.
        /// </summary>
        T Resolve<T>(PluginKey pluginKey);
    }
}
