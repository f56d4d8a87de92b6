/*
 * Gathers the security and application values that ISecurityConfiguration exposes. Password and
 * auto-lock settings come from the user management settings service, the name and version from
 * resources and application settings, and the licence state from the license check service. Only
 * the license file info and the icon URI are held in fields; every other property goes back to its
 * source on each read.
 */
namespace Ident.Utility {
    using System;
    using Ident.Infrastructure.InfoObjects;
    using Ident.Infrastructure.Interfaces.ApplicationSettings;
    using Ident.Services;
    using Qiagen.QiaAuth.Services;
    using Properties;

    public class SecurityConfiguration : ISecurityConfiguration {
        private readonly IUserManagementSettingsService _userManagementSettingsService;
        private readonly ILicenseCheckService _licenseCheckService;
        private readonly LicenseFileInfo _licenseFileInfo;
        private static readonly Uri _applicationNameIcon;

        public SecurityConfiguration(IUserManagementSettingsService userManagementSettingsService,
            ILicenseCheckService licenseCheckService) {
            _userManagementSettingsService = userManagementSettingsService;
            _licenseCheckService = licenseCheckService;
            // Created once per instance, so LicenseFileInfo and the license check always share the
            // same object.
            _licenseFileInfo = new LicenseFileInfo();
        }

        public TimeSpan PasswordExpirationRange
        {
            get { return _userManagementSettingsService.PasswordRenewalTimeSpan; }
        }

        public TimeSpan AutoLockTimeSpan
        {
            get { return _userManagementSettingsService.AutoLockTimeInterval; }
        }

        public String ApplicationName
        {
            get { return Resources.ApplicationName; }
        }

        public Uri ApplicationNameIcon
        {
            get {return _applicationNameIcon; }
        }

        static SecurityConfiguration()
        {
            // The static constructor runs once per type, so every instance shares this relative
            // URI.
            _applicationNameIcon = new Uri("Resources/Rotor-Gene-Q_snap_120x60.png", UriKind.Relative);
        }

        public bool UseCLIACompliantPasswordRules
        {
            get { return _userManagementSettingsService.UseCLIACompliantPasswordRules; }
        }

        public String ApplicationVersion {
            get { return ApplicationSettings.Default.ApplicationVersion; }
        }

        public LicenseFileInfo LicenseFileInfo
        {
            get { return _licenseFileInfo; }
        }

        public bool LicenseCheckPassed
        {
            // Not cached: each read runs the license check again, passing silent: false every
            // time.
            get { return _licenseCheckService.IsLicenseValid(LicenseFileInfo, silent: false); }
        }
    }
}
