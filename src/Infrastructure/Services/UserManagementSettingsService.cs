using System;
using System.Configuration;
using System.Globalization;
using Ident.Infrastructure.Interfaces.ApplicationSettings;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Reads the user management settings from the appSettings of the configuration; a missing key gives the default.
    /// </summary>
    public class UserManagementSettingsService : IUserManagementSettingsService
    {
        /// <summary>
        /// Gets the appSettings value "PasswordRenewalTimeSpan" (d.hh:mm:ss); 90 days by default.
        /// </summary>
        public TimeSpan PasswordRenewalTimeSpan
        {
            get { return ReadTimeSpan("PasswordRenewalTimeSpan", TimeSpan.FromDays(90)); }
        }

        /// <summary>
        /// Gets the appSettings value "AutoLockTimeInterval" (hh:mm:ss); 15 minutes by default.
        /// </summary>
        public TimeSpan AutoLockTimeInterval
        {
            get { return ReadTimeSpan("AutoLockTimeInterval", TimeSpan.FromMinutes(15)); }
        }

        /// <summary>
        /// Gets the appSettings value "UseCLIACompliantPasswordRules" (true or false); false by default.
        /// </summary>
        public bool UseCLIACompliantPasswordRules
        {
            get
            {
                var value = ConfigurationManager.AppSettings["UseCLIACompliantPasswordRules"];
                return value != null && bool.Parse(value);
            }
        }

        private static TimeSpan ReadTimeSpan(string key, TimeSpan defaultValue)
        {
            var value = ConfigurationManager.AppSettings[key];
            return value == null ? defaultValue : TimeSpan.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
