/*
 * Declares one method that returns a default environment key; its attribute suppresses the
 * analyzer rule suggesting a property instead.
 */
using System.Diagnostics.CodeAnalysis;

namespace Ident.Utility
{
    public interface IDefaultScreenSelectorService
    {
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "DV: Method call too complex to be a property")]
        string GetDefaultEnvironmentKey();
    }
}
