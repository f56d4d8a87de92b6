/*
 * Runs the license check on a timer while the application is running and reacts when it fails.
 * StartHeartbeat and StopHeartbeat honour the licensing configuration section, then create or
 * dispose a System.Threading.Timer whose callback VerficationCheck calls
 * ILicenseCheckService.IsLicenseValid with a shared LicenseFileInfo. On failure it shows an error
 * dialog for the reported status on the dispatcher, blocks the timer thread until the user
 * confirms with OK, logs the error and writes an audit-trail entry inside a unit of work and
 * transaction. A PowerModeChanged handler suspends checks while the machine is suspended, and
 * flags prevent overlapping callbacks and a second timer.
 */
using System;
using System.Threading;
using System.Configuration;
using Ident.Infrastructure.ApplicationConfiguration;
using Ident.Infrastructure.Events.License;
using Ident.Infrastructure.InfoObjects;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Resources;
using Ident.Infrastructure.Services;
using Ident.ObjectModel.AuditTrail;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Microsoft.Win32;
using Qiagen.ApplicationFramework.Foundation.Data;
using Qiagen.ApplicationFramework.Foundation.Logging;
using Qiagen.ApplicationFramework.Foundation.Services;
using Qiagen.ApplicationFramework.Foundation.Utility.Wrappers;
using Qiagen.ApplicationFramework.Internationalization;
using Qiagen.ApplicationFramework.Presentation.Dialogs;
using System.Windows;

namespace Ident.Services
{
    /// <summary>
    /// License periodic check service.
    /// </summary>
    public class LicensePeriodicCheckService : ServiceBase, ILicensePeriodicCheckService, IDisposable
    {
        #region Fields

        private readonly IQiagenLoggerFacade _logger;
        private readonly IIdentAuditTrailLogger _auditTrailLogger;
        private readonly ILicenseCheckService _licenseCheckService;
        private readonly IUnityContainer _container;
        private readonly IDispatcher _dispatcher;
        /// <summary>
        /// Used as both due time and period of the timer in milliseconds, so 60000 runs the first
        /// check after one minute and then every minute.
        /// </summary>
        private readonly int _LicenseCheckFrequency;
        /// <summary>
        /// Shared with the check service, which rewrites its status on every check; exposed through
        /// the LicenseFileInfo property.
        /// </summary>
        private readonly LicenseFileInfo _licenseFileInfo;
        private Timer _LicenseFileCheckTimer;
        /// <summary>
        /// Set while a callback is in progress so a tick that arrives during a long check, such as
        /// one waiting on a dialog, returns at once.
        /// </summary>
        private bool _isLicenseCheckRunning;

        /// <summary>
        /// True between a successful StartLicenseCheck and StopLicenseCheck; prevents a second
        /// timer and handler subscription.
        /// </summary>
        private bool _isHandlerActive;
        private bool _isSystemHibernating;
        /// <summary>
        /// Guards only the current timer and is cleared on each start so a later timer can be
        /// disposed; _disposed below guards the whole object.
        /// </summary>
        private bool isDisposed = false;
        private bool _disposed;
        private LicensingConfigurationSection _LicenseConfigurationSection;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LicensePeriodicCheckService" /> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="container">The container.</param>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="systemConstantsService">The system constants service.</param>
        /// <param name="licenseCheckService">The license check service.</param>
        public LicensePeriodicCheckService(IEventAggregator eventAggregator, IQiagenLoggerFacade logger, IUnityContainer container, IDispatcher dispatcher, ISystemConstantsService systemConstantsService, ILicenseCheckService licenseCheckService)
            : base(eventAggregator, logger)
        {
            _licenseCheckService = licenseCheckService;
            _container = container;
            _dispatcher = dispatcher;
            _LicenseCheckFrequency = systemConstantsService.LicenseVerificationCheckFrequency;
            _licenseFileInfo = new LicenseFileInfo();
            // Read once at construction, so later configuration changes do not affect start and
            // stop.
            _LicenseConfigurationSection = (LicensingConfigurationSection)ConfigurationManager.GetSection(Labels.LicensingConfigurationSection_lbl);
            _logger = logger;
            // Resolved eagerly, so the audit-trail logger must be registered before this service
            // is built.
            _auditTrailLogger = _container.Resolve<IIdentAuditTrailLogger>();
        }

        /// <summary>
        /// Gets the License File based information
        /// </summary>
        public LicenseFileInfo LicenseFileInfo
        {
            get { return _licenseFileInfo; }
        }

        #endregion

        #region IDisposable members

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    DisposeTimer();
                }
                _disposed = true;
            }
        }

        #endregion

        #region ILicensePeriodicCheckService Members
        /// <summary>
        /// Starts the service.
        /// </summary>
        [TagAttribute("ServiceCall")]
        public void StartHeartbeat()
        {
            // As in the check service, a missing section counts as licensing enabled and only an
            // explicit disabled flag skips starting.
            if (_LicenseConfigurationSection != null)
            {
                if (_LicenseConfigurationSection.IsLicensingEnabled)
                {
                    StartLicenseCheck();
                }
            }
            else
                StartLicenseCheck();
        }

        /// <summary>
        /// Stops the service
        /// </summary>
        [TagAttribute("ServiceCall")]
        public void StopHeartbeat()
        {
            // Uses the same rule as StartHeartbeat so a stop always pairs with the start that
            // actually ran.
            if (_LicenseConfigurationSection != null)
            {
                if (_LicenseConfigurationSection.IsLicensingEnabled)
                {
                    StopLicenseCheck();
                }
            }
            else
                StopLicenseCheck();
        }
        /// <summary>
        /// Start the LicenseCheck periodically.
        /// </summary>
        private void StartLicenseCheck()
        {
            if (_isHandlerActive)
                return;

            // The first check runs after one full interval, not immediately.
            _LicenseFileCheckTimer = new Timer(VerficationCheck, null, _LicenseCheckFrequency, _LicenseCheckFrequency);
            // Re-arms DisposeTimer for the newly created timer after an earlier stop.
            isDisposed = false;
            _isHandlerActive = true;
            ActivateHibernateHandler();
        }
        /// <summary>
        /// Stops the LicenseCheck periodically.
        /// </summary>
        private void StopLicenseCheck()
        {
            if (!_isHandlerActive)
                return;

            // Stop timer and clear memory
            DisposeTimer();
            // Clears the active flag so StartHeartbeat can create a new timer later.
            ResetFields();
            DeactivateHibernateHandler();
        }


        /// <summary>
        /// This method will be called back periodically to check LicenseFile
        /// </summary>
        /// <param name="stateInfo"></param>
        private void VerficationCheck(object stateInfo)
        {
            // Ticks during suspension are skipped, not queued; checking resumes with the next tick
            // after Resume.
            if (_isSystemHibernating)
                return;

            if (_isLicenseCheckRunning)
                return;

            _isLicenseCheckRunning = true;
            // Passing true marks the completed event as coming from the periodic check.
            if (!_licenseCheckService.IsLicenseValid(LicenseFileInfo, true) && LicenseFileInfo != null)
            {
                // Send  error message
                if (LicenseFileInfo.FileStatus == LicenseFileStatus.Expired)
                {
                    ShowErrorDialog(new QiagenMessage(ErrorMessages.MessageKeys.LicenseFile_Expired));
                    _logger.Log(QiagenLogLevel.Error, QiagenLogCategory.Include, new QiagenMessage(ErrorMessages.MessageKeys.LicenseFile_Expired));
                }
                else if (LicenseFileInfo.FileStatus == LicenseFileStatus.NotExist)
                {
                    ShowErrorDialog(new QiagenMessage(ErrorMessages.MessageKeys.LicenseFile_NotExist));
                    _logger.Log(QiagenLogLevel.Error, QiagenLogCategory.Include, new QiagenMessage(ErrorMessages.MessageKeys.LicenseFile_NotExist));
                }
                else if (LicenseFileInfo.FileStatus == LicenseFileStatus.Invalid)
                {
                    ShowErrorDialog(new QiagenMessage(ErrorMessages.MessageKeys.LicenseFile_Invalid));
                    _logger.Log(QiagenLogLevel.Error, QiagenLogCategory.Include, new QiagenMessage(ErrorMessages.MessageKeys.LicenseFile_Invalid));
                }

                // The audit entry uses one combined message for expired, invalid and missing
                // files, whichever dialog was shown.
                QiagenMessage message = new QiagenMessage(LogMessages.MessageKeys.Licensefile_Expired_Invalid_NotExist);

                // The audit entry is written inside its own unit of work and committed
                // transaction.
                using (IUnitOfWork unitOfWork = _container.Resolve<IUnitOfWorkFactory>().Create())
                {
                    using (IGenericTransaction transaction = unitOfWork.StartTransaction())
                    {
                        //Log entry in AuditTrail with the infomation
                        _auditTrailLogger.Log(Ident.ObjectModel.AuditTrail.AuditTrailContext.Infrastructure, message);
                        transaction.Commit();
                    }
                };
            }
            else
            {
                _logger.Log(QiagenLogLevel.Error, QiagenLogCategory.Include, new QiagenMessage(LogMessages.MessageKeys.LicenseFile_Valid));
            }
            // Only after this reset can a later tick run another check.
            _isLicenseCheckRunning = false;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Activates the handler.
        /// </summary>
        private void ActivateHibernateHandler()
        {
            _isSystemHibernating = false;
            // Removing before adding keeps a single subscription if activation runs twice; a new
            // delegate for the same method and target still matches for removal.
            SystemEvents.PowerModeChanged -= new PowerModeChangedEventHandler(OnPowerModeChanged);
            SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(OnPowerModeChanged);
        }

        /// <summary>
        /// Deactivates the handler.
        /// </summary>
        private void DeactivateHibernateHandler()
        {
            SystemEvents.PowerModeChanged -= new PowerModeChangedEventHandler(OnPowerModeChanged);
            _isSystemHibernating = false;
        }

        /// <summary>
        /// Called when [power mode changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PowerModeChangedEventArgs"/> instance containing the event data.</param>
        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Other power modes leave the flag unchanged.
            if (e.Mode == PowerModes.Suspend) _isSystemHibernating = true;
            else if (e.Mode == PowerModes.Resume) _isSystemHibernating = false;
        }
        /// <summary>
        /// Shows the error dialog and waits until it is confirmed.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        private void ShowErrorDialog(QiagenMessage errorMessage)
        {
            MessageBoxResult result = MessageBoxResult.None;
            // The dialog runs on the dispatcher thread while this timer thread spins on the
            // result, so the next check cannot start until the user presses OK.
            IErrorDialogViewModel errorDialog = _container.Resolve<IErrorDialogViewModel>();
            _dispatcher.BeginInvoke(new Action(() =>
            {
                result = errorDialog.ShowError(errorMessage, ErrorMessages.LicenseFile_ErrorCaption);
            }));

            while (result != MessageBoxResult.OK) ;
        }
        /// <summary>
        /// Disposes the timer.
        /// </summary>
        private void DisposeTimer()
        {
            // A null timer or one already disposed makes repeated stop or Dispose calls do
            // nothing.
            if (_LicenseFileCheckTimer == null || isDisposed)
                return;

            isDisposed = true;
            _LicenseFileCheckTimer.Dispose();
            // Cleared so a later StartLicenseCheck builds a fresh timer instead of reusing the
            // disposed one.
            _LicenseFileCheckTimer = null;
        }

        /// <summary>
        /// Resets the fields.
        /// </summary>
        private void ResetFields()
        {
            // Also clears the running flag, so the first tick after a restart is not skipped.
            _isLicenseCheckRunning = false;
            _isHandlerActive = false;
        }
        #endregion
    }
}
