namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// The values last used in this run of the application.
    /// </summary>
    public interface IMostRecentlyUsedService
    {
        /// <summary>
        /// Gets or sets the path of the licence file in use.
        /// </summary>
        string LicenseFilePath { get; set; }
    }
}
