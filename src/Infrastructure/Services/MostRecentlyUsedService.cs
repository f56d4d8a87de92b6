namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Keeps the values last used in memory; the licence path is loaded from and saved to the licence details.
    /// </summary>
    public class MostRecentlyUsedService : IMostRecentlyUsedService
    {
        /// <inheritdoc />
        public string LicenseFilePath { get; set; }
    }
}
