using System;

namespace Ident.Infrastructure.Interfaces.ApplicationSettings
{
    /// <summary>
    /// The settings of the user management.
    /// </summary>
    public interface IUserManagementSettingsService
    {
        /// <summary>
        /// Gets the time after which a password has to be renewed.
        /// </summary>
        TimeSpan PasswordRenewalTimeSpan { get; }

        /// <summary>
        /// Gets the time without user activity after which the session locks.
        /// </summary>
        TimeSpan AutoLockTimeInterval { get; }

        /// <summary>
        /// Gets a value indicating whether passwords must follow the CLIA-compliant rules.
        /// </summary>
        bool UseCLIACompliantPasswordRules { get; }
    }
}
