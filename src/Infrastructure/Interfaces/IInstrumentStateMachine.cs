namespace Ident.Infrastructure.Interfaces
{
    /// <summary>
    /// The state of the instruments; the program registers it and calls none of it yet.
    /// </summary>
    public interface IInstrumentStateMachine
    {
    }
}
