using System;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Ident.Setup.Services.WorklistImportExport.Events
{
    /// <summary>
    /// Published on the UI thread when the worklist auto-import fails; the payload is the failure.
    /// </summary>
    public class AutoImportQIAsymphonyWorklistExceptionEvent : CompositePresentationEvent<Exception>
    {
    }
}
