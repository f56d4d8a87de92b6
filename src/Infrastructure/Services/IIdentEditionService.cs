namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Tells which software edition is installed.
    /// </summary>
    public interface IIdentEditionService
    {
        /// <summary>
        /// True when the edition section of the configuration names the manufacturer's edition.
        /// </summary>
        /// <returns>Whether that edition is installed.</returns>
        bool ISQiagenEditionInstalled();
    }
}
