namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// The signing service; the application registers it but calls none of its members.
    /// </summary>
    public interface ISignerService
    {
    }
}
