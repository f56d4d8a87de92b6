using Microsoft.Practices.Composite.Presentation.Events;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Published when the connected instruments or the known cyclers have changed.
    /// </summary>
    public class InstrumentUpdatedEvent : CompositePresentationEvent<InstrumentUpdatedEventArgs>
    {
    }

    /// <summary>
    /// The payload of <see cref="InstrumentUpdatedEvent"/>; subscribers read the new state from the cycler management.
    /// </summary>
    public class InstrumentUpdatedEventArgs
    {
    }
}
