using Ident.Infrastructure.Interfaces;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// The state of the instruments; registered by the bootstrapper, called by nothing yet.
    /// </summary>
    public class InstrumentStateMachine : IInstrumentStateMachine
    {
    }
}
