using System.Collections.Generic;
using Qiagen.ApplicationFramework.Internationalization;

namespace Ident.Infrastructure.Interfaces.Plugins.ReusableResults
{
    /// <summary>
    /// A plug-in's service that reports its messages for the user; each plug-in registers one
    /// under its key (see <see cref="IPluginManager.Resolve{T}"/>).
    /// </summary>
    public interface IPluginReusableDataService
    {
        /// <summary>
        /// Gets the plug-in's current messages; empty when it has none.
        /// </summary>
        IEnumerable<QiagenMessageBase> RequestPluginForMessages();
    }
}
