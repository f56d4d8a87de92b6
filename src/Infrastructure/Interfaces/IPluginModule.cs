using Ident.ObjectModel.Plugin;
using Microsoft.Practices.Composite.Modularity;

namespace Ident.Infrastructure.Interfaces
{
    /// <summary>
    /// The module of a plug-in; found in the assemblies of the plug-ins folder and initialised
    /// with the other modules.
    /// </summary>
    public interface IPluginModule : IModule
    {
        /// <summary>
        /// Gets the key of the plug-in.
        /// </summary>
        PluginKey PluginKey { get; }
    }
}
