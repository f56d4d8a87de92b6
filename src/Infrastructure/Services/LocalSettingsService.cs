using Ident.Infrastructure.Interfaces.ApplicationSettings;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// The settings of this workstation; no member is called.
    /// </summary>
    public class LocalSettingsService : ILocalSettingsService
    {
    }
}
