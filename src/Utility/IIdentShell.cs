/*
 * Extends the framework IShell interface with one settable IsReadyForAutomationFixture flag.
 */
using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Utility
{
    public interface IIdentShell : IShell
    {
        bool IsReadyForAutomationFixture { get; set; }
    }
}
