/*
 * Checks the application's license through the XFormation LMX client and reports the outcome on
 * the event aggregator. IsLicenseValid skips all checking only when the licensing configuration
 * section exists and disables licensing; otherwise CheckLicenseFiles starts a fresh client, checks
 * out the application name and major/minor version against the license file path from the
 * most-recently-used service, and fills the caller's LicenseFileInfo. Every path through
 * CheckLicenseFiles publishes exactly one LicenseCheckCompletedEvent. Disposing the service
 * explicitly checks the license back in and releases the client held in the LMX field.
 */
using Ident.Infrastructure.Events.License;
using Ident.Infrastructure.InfoObjects;
using Ident.Infrastructure.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Qiagen.ApplicationFramework.Foundation.Logging;
using Qiagen.ApplicationFramework.Foundation.Services;
using Qiagen.QiaAuth.Services;
using System;
using System.ComponentModel;

using System.Configuration;
using Ident.ObjectModel.DataTypes;
using Ident.Infrastructure.ApplicationConfiguration;
using Ident.Infrastructure.Resources;
using XFormation;

namespace Ident.Services
{
    /// <summary>
    /// License check service.
    /// </summary>
    public class LicenseCheckService : ServiceBase, ILicenseCheckService, IDisposable
    {
        #region Fields

        /// <summary>
        /// Resolved from on every check, so the security configuration and license path are read
        /// fresh each time rather than cached here.
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// Holds the client created by the most recent CheckLicenseFiles call; DisposeLicense
        /// checks in and frees whichever instance is stored here.
        /// </summary>
        private LMX LMX;

        /// <summary>
        /// Result of the latest client call; Init, Checkout and Checkin each overwrite it.
        /// </summary>
        private LMX_STATUS LMX_STATUS;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseCheckService" /> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="container">The container.</param>
        public LicenseCheckService(IEventAggregator eventAggregator, IQiagenLoggerFacade logger, IUnityContainer container)
            : base(eventAggregator, logger)
        {
            _container = container;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Is License valid implementation.
        /// </summary>
        /// <param name="licenseFileInfo">The license file information.</param>
        /// <param name="verifyCallFromPeriodicCheckService">verifyCallFromPeriodicCheckService.</param>
        /// <returns>
        /// True if the License is valid
        /// otherwise, false.
        /// </returns>
        public bool IsLicenseValid(LicenseFileInfo licenseFileInfo, bool verifyCallFromPeriodicCheckService)
        {
            LicensingConfigurationSection LicensingConfigurationSection = (LicensingConfigurationSection)ConfigurationManager.GetSection(Labels.LicensingConfigurationSection_lbl);
            // A missing section is treated like enabled licensing, so only an explicit disabled
            // flag returns true without touching the client or publishing an event.
            if (LicensingConfigurationSection != null)
            {
                if (!LicensingConfigurationSection.IsLicensingEnabled)
                {
                    return true;
                }
                else
                {
                    return CheckLicenseFiles(licenseFileInfo, verifyCallFromPeriodicCheckService);
                }
            }
            else
                return CheckLicenseFiles(licenseFileInfo, verifyCallFromPeriodicCheckService);
 
        }

        private bool CheckLicenseFiles(LicenseFileInfo licenseFileInfo, bool verifyCallFromPeriodicCheckService)
        {
            // Resets the shared info object so a status or day count from an earlier call cannot
            // survive into this result.
            licenseFileInfo.FileStatus = LicenseFileStatus.None;
            licenseFileInfo.NumberOfDays = 0;
            LMX = new global::XFormation.LMX();
            // If initialisation fails, the license is reported as NotExist and nothing is checked
            // out.
            LMX_STATUS = LMX.Init();
            if (LMX_STATUS == LMX_STATUS.LMX_STATUS_OK)
            {
                string applicationName = _container.Resolve<ISecurityConfiguration>().ApplicationName;
                // Strips the executable suffix, so "Tool.exe" is checked out and in as "Tool".
                applicationName = applicationName.Replace(".exe", string.Empty);
                QiagenVersion applicationVersion = QiagenVersion.Parse(_container.Resolve<ISecurityConfiguration>().ApplicationVersion);

                string Licensepath = _container.Resolve<IMostRecentlyUsedService>().LicenseFilePath;
                // An empty or null path publishes a failed result with NotExist and never calls
                // Checkout.
                if (!string.IsNullOrEmpty(Licensepath))
                {
                    LMX.SetOption(global::XFormation.LMX_SETTINGS.LMX_SETTINGS_LICENSE_FILE, Licensepath);
                    // Checks out one unit for the application's major and minor version;
                    // DisposeLicense checks in the same count of one.
                    LMX_STATUS = LMX.Checkout(applicationName, applicationVersion.MajorVersion, applicationVersion.MinorVersion, 1);
                    if (LMX_STATUS == LMX_STATUS.LMX_STATUS_OK)
                    {
                        int iendDate = LMX.GetExpireTime(applicationName);

                        // A non-negative expiry marks a trial license; a negative value marks a
                        // non-trial one.
                        if (iendDate >= 0)
                        {
                            // Integer division, so 50 gives 2 and 23 gives 0.
                            licenseFileInfo.NumberOfDays = iendDate / 24;
                            licenseFileInfo.IsTrialLicense = true;
                        }
                        else
                        {
                            // The negative value is copied unchanged.
                            licenseFileInfo.NumberOfDays = iendDate;
                            licenseFileInfo.IsTrialLicense = false;
                        }

                        licenseFileInfo.FileStatus = LicenseFileStatus.Valid;
                        // The success event carries true, the periodic-call flag passed in and the
                        // Valid status.
                        EventAggregator.GetEvent<LicenseCheckCompletedEvent>().Publish(
                            new LicenseCheckCompletedEventArguments(true, verifyCallFromPeriodicCheckService, licenseFileInfo.FileStatus));
                        return true;
                    }
                    else if (LMX_STATUS == LMX_STATUS.LMX_LICENSE_EXPIRED)
                        licenseFileInfo.FileStatus = LicenseFileStatus.Expired;
                    else if (LMX_STATUS == LMX_STATUS.LMX_LICENSE_NOT_FOUND)
                        licenseFileInfo.FileStatus = LicenseFileStatus.NotExist;
                    else
                    {
                        // Any checkout status other than OK, expired or not found ends here.
                        licenseFileInfo.FileStatus = LicenseFileStatus.Invalid;
                    }
                }
                else
                {
                    licenseFileInfo.FileStatus = LicenseFileStatus.NotExist;
                    EventAggregator.GetEvent<LicenseCheckCompletedEvent>().Publish(
                        new LicenseCheckCompletedEventArguments(false, verifyCallFromPeriodicCheckService, licenseFileInfo.FileStatus));
                    return false;
                }

            }
            else
            {
                licenseFileInfo.FileStatus = LicenseFileStatus.NotExist;
                EventAggregator.GetEvent<LicenseCheckCompletedEvent>().Publish(
                        new LicenseCheckCompletedEventArguments(false, verifyCallFromPeriodicCheckService, licenseFileInfo.FileStatus));
                return false;
            }
            // Expired, not-found and invalid checkouts all fall through to this single failed
            // event, carrying the status set above.
            EventAggregator.GetEvent<LicenseCheckCompletedEvent>().Publish(
                      new LicenseCheckCompletedEventArguments(false, verifyCallFromPeriodicCheckService, licenseFileInfo.FileStatus));
            return false;
        }

        /// <summary>
        /// Derives the application name the same way as the checkout so the check-in matches it.
        /// </summary>
        private void DisposeLicense()
        {
            if (LMX != null)
            {
                string applicationName = _container.Resolve<ISecurityConfiguration>().ApplicationName;
                applicationName = applicationName.Replace(".exe", string.Empty);
                LMX_STATUS = LMX.Checkin(applicationName, 1);
                LMX.Free();
                LMX.Dispose();
            }
        }

        #endregion

        #region IDisposable members

        /// <summary>
        /// Makes repeated Dispose calls release the license only once.
        /// </summary>
        private bool _disposed = false; //to detect redundant calls

        /// <summary>
        /// Use this to dispose the current instance of this class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Rest of methdos to run when disposing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    DisposeLicense();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="LicenseCheckService"/> class.
        /// </summary>
        ~LicenseCheckService()
        {
            // Passes false, so collection by the finalizer alone never checks the license back in.
            Dispose(false);
        }

        #endregion
    }
}
