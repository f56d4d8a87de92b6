namespace Ident.Infrastructure.Interfaces.ApplicationSettings
{
    /// <summary>
    /// The settings of this workstation; resolved when the worklist import starts, no member is called.
    /// </summary>
    public interface ILocalSettingsService
    {
    }
}
