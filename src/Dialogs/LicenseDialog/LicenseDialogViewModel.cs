/*
 * Drives a modal license dialog. On activation it asks the license check service whether the
 * license is valid, passing the shared LicenseFileInfo, and turns the result into info or error
 * messages for the view. The browse command lets the user pick a license file and stores its path
 * in the most-recently-used service. It then rebuilds the messages, writes an audit-trail entry
 * when the license is valid, and raises change notifications. The generate command fills an
 * embedded XML template with the application's major and minor version and a host id from LMX,
 * then saves it where the user chooses. Closing the dialog saves the selected path into the stored
 * license details.
 */
namespace Ident.Dialogs.LicenseDialog
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Windows;
    using System.Xml;

    using Ident.Dialogs;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Interfaces.License;
    using Ident.Infrastructure.InfoObjects;
    using Ident.Infrastructure.Services;
    using Ident.ObjectModel.AuditTrail;
    using Ident.ObjectModel.DataTypes;
    using Ident.ObjectModel.License;
    using Ident.Resources;
    using Ident.Services;

    using Qiagen.ApplicationFramework.Foundation.Data;
    using Qiagen.ApplicationFramework.Foundation.Logging;
    using Qiagen.ApplicationFramework.Foundation.Utility.Collections;
    using Qiagen.ApplicationFramework.Foundation.Utility.Wrappers;
    using Qiagen.ApplicationFramework.Internationalization;
    using Qiagen.ApplicationFramework.Presentation.Commands;
    using Qiagen.ApplicationFramework.Presentation.Dialogs;
    using Qiagen.ApplicationFramework.Presentation.Dialogs.Files;
    using Qiagen.ApplicationFramework.Presentation.MVVM;
    using Qiagen.QiaAuth.Services;
    using Qiagen.Theme.Utility;

    using Microsoft.Practices.Unity;

    using XFormation;

    using ErrorMessageItem = Qiagen.Theme.Utility.ErrorMessageItem;
    using ErrorMessageKeys = Ident.Resources.ErrorMessages.MessageKeys;
    using LogMessageKeys = Ident.Resources.LogMessages.MessageKeys;
    using MessageKeys = Ident.Resources.Messages.MessageKeys;

    public class LicenseDialogViewModel : ModalDialogViewModelBase, ILicenseDialogViewModel
    {
        private readonly IQiagenLoggerFacade           logger;
        private readonly IIdentAuditTrailLogger        auditTrailLogger;
        private readonly IMostRecentlyUsedService      mostRecentlyUsedService;
        /// <summary>
        /// One instance is passed to every validity check. CheckLicenseFile and the browse handler
        /// then read its trial flag, day count and status.
        /// </summary>
        private readonly LicenseFileInfo               licenseFileInfo;
        private readonly ILicenseCheckService          licenseCheckService;
        private readonly IUnityContainer               container;
        /// <summary>
        /// Bound by the view. The browse handler clears it before checking a new file; activation
        /// only adds to it.
        /// </summary>
        private QiagenObservableCollection<MessageItem> messages;
        private QiagenCommand generateKeyFileCommand;
        private QiagenCommand browseCommand;

        public LicenseDialogViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            // Both can-execute handlers read no fields, so building the commands before the fields
            // below are assigned does not depend on them.
            this.CreateLocalCommands();
            this.mostRecentlyUsedService   = container.Resolve<IMostRecentlyUsedService>();
            this.licenseCheckService       = container.Resolve<ILicenseCheckService>();
            this.licenseFileInfo           = new LicenseFileInfo();
            this.messages                  = new QiagenObservableCollection<MessageItem>();
            this.DisplayName               = Labels.License_Dialog_Header_lbl;
            this.container                 = container;
            this.logger                    = this.GetLogger();
            this.auditTrailLogger          = container.Resolve<IIdentAuditTrailLogger>();
        }


        /// <summary>
        /// The path is saved whatever result closed the dialog, OK or otherwise, and only then does
        /// the dialog close.
        /// </summary>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            this.UpdateLicenseDetails();
            this.Close();
        }

        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }

        /// <summary>
        /// Validation runs on activation, so the messages are present when the dialog first shows.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            this.CheckLicenseFile();
        }

        /// <summary>
        /// The path lives in the most-recently-used service rather than here. The browse handler
        /// updates it and raises the change notification.
        /// </summary>
        public string SelectedLicenseFilePath
        {
            get
            {
                return this.mostRecentlyUsedService.LicenseFilePath;
            }
        }

        public LicenseFileInfo LicenseFileInfo
        {
            get
            {
                return this.licenseFileInfo;
            }
        }

        public QiagenObservableCollection<MessageItem> Messages
        {
            get
            {
                return this.messages;
            }
        }

        /// <summary>
        /// Not cached: every read calls the service again with the shared LicenseFileInfo and
        /// false. The browse handler therefore triggers a second check after CheckLicenseFile.
        /// </summary>
        public bool IsLicenseValid
        {
            get
            {
                return this.licenseCheckService.IsLicenseValid(this.LicenseFileInfo, false);
            }
        }

        public void Show()
        {
            this.ShowModal();
        }

        /// <summary>
        /// Loads the current application's license details and writes the selected path into them.
        /// If no details are found, nothing is saved. The save and commit run in one transaction
        /// inside a unit of work, and the stored path is then logged at trace level.
        /// </summary>
        private void UpdateLicenseDetails()
        {
            using (IUnitOfWork unitOfWork = this.Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                ILicenseDetailsRepository licenseDetailsRepository = this.Container.Resolve<ILicenseDetailsRepository>();
                LicenseDetails            licenseDetails           = licenseDetailsRepository.GetLicenseDetailsForCurrentApplicationPrefetched();
                if (licenseDetails != null)
                {
                    licenseDetails.LicenseFilePath = this.SelectedLicenseFilePath;
                    using (IGenericTransaction transaction = unitOfWork.StartTransaction())
                    {
                        licenseDetailsRepository.SaveOrUpdate(licenseDetails);
                        transaction.Commit();
                        this.logger.Log(QiagenLogLevel.Trace, QiagenLogCategory.System, new FixedValueQiagenMessage(licenseDetails.LicenseFilePath));
                    }
                }
            }
        }

        /// <summary>
        /// Checks validity of license file installed.
        /// </summary>
        private void CheckLicenseFile()
        {
            // Valid trial licenses with days left get a day-count message; exactly 1 day uses the
            // single-day wording, while 5 days gives the general message with 5. A valid trial at
            // 0 days gets the expires-today message. A negative day count adds nothing. A valid
            // non-trial license gets the valid message.
            if (this.IsLicenseValid)
            {
                if (this.LicenseFileInfo.IsTrialLicense)
                {
                    if (this.LicenseFileInfo.NumberOfDays > 0)
                    {
                        if (this.LicenseFileInfo.NumberOfDays == 1)
                        {
                            this.Messages.Add(new InfoMessageItem(new QiagenMessage(MessageKeys.LicenseFile_ExpireMsgSingleDay, this.LicenseFileInfo.NumberOfDays)));
                            this.logger.Log(QiagenLogLevel.Trace, QiagenLogCategory.System, new QiagenMessage(MessageKeys.LicenseFile_ExpireMsgSingleDay, this.LicenseFileInfo.NumberOfDays));
                        }
                        else
                        {
                            this.Messages.Add(new InfoMessageItem(new QiagenMessage(MessageKeys.LicenseFile_ExpireMsg, this.LicenseFileInfo.NumberOfDays)));                                
                            this.logger.Log(QiagenLogLevel.Trace, QiagenLogCategory.System, new QiagenMessage(MessageKeys.LicenseFile_ExpireMsg, this.LicenseFileInfo.NumberOfDays));
                        }
                    }
                    else if (this.LicenseFileInfo.NumberOfDays == 0)
                    {
                        this.Messages.Add(new InfoMessageItem(new QiagenMessage(MessageKeys.LicenseFile_ExpireMsgToday)));
                        this.logger.Log(QiagenLogLevel.Trace, QiagenLogCategory.System, new QiagenMessage(MessageKeys.LicenseFile_ExpireMsgToday, this.LicenseFileInfo.NumberOfDays));
                    }
                }
                else
                {
                    this.Messages.Add(new InfoMessageItem(new QiagenMessage(MessageKeys.LicenseFile_Valid)));
                    this.logger.Log(QiagenLogLevel.Trace, QiagenLogCategory.System, new QiagenMessage(MessageKeys.LicenseFile_Valid));
                }
            }
            else
            {
                // For an invalid license, only Expired, Corrupt and InvalidSignature add an error.
                // Any other status leaves the list empty. The statuses exclude each other, so at
                // most one error is added.
                if (this.LicenseFileInfo.FileStatus == LicenseFileStatus.Expired)
                {
                    this.Messages.Add(new ErrorMessageItem(new QiagenMessage(ErrorMessageKeys.LicenseFile_Expired)));
                    this.logger.Log(QiagenLogLevel.Trace, QiagenLogCategory.System, new QiagenMessage(ErrorMessageKeys.LicenseFile_Expired));
                }

                if (this.LicenseFileInfo.FileStatus == LicenseFileStatus.Corrupt || this.LicenseFileInfo.FileStatus == LicenseFileStatus.InvalidSignature)
                {
                    this.Messages.Add(new ErrorMessageItem(new QiagenMessage(ErrorMessageKeys.LicenseFile_Invalid)));
                    this.logger.Log(QiagenLogLevel.Trace, QiagenLogCategory.System, new QiagenMessage(ErrorMessageKeys.LicenseFile_Invalid));
                }
            }
        }

        public QiagenCommand GenerateKeyFileCommand
        {
            get 
            { 
                return this.generateKeyFileCommand; 
            }

            private set 
            { 
                this.generateKeyFileCommand = value; 
            }
        }
        public QiagenCommand BrowseCommand
        {
            get 
            { 
                return this.browseCommand; 
            }
            private set 
            { 
                this.browseCommand = value; 
            }
        }

        /// <summary>
        /// Create all commands in this view model as local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            // The view model is passed as the command owner, and the execute and can-execute
            // handlers below are wired in here.
            this.GenerateKeyFileCommand  = new QiagenCommand(this, this.OnGenerateKeyFileCommandExecute, this.OnGenerateKeyFileCommandCanExecute);
            this.BrowseCommand    = new QiagenCommand(this, this.OnBrowseCommandExecute,  this.OnBrowseCommandCanExecute);
        }

        /// <summary>Handles <see cref="GenerateKeyFileCommand"/> events.</summary>
        /// <param name="obj">The contextual command argument.</param>
        private void OnGenerateKeyFileCommandExecute(EmptyCommandArgument obj)
        {
            ISaveFileDialogViewModel saveFileDialog = this.Container.Resolve<ISaveFileDialogViewModel>();
            // A cancelled save dialog returns before any template or host id work is done.
            if (saveFileDialog.ShowDialog(Labels.License_SaveFileDialog_Header_lbl, string.Empty, Labels.License_XMLFilter_lbl, Labels.License_KeyFile_DefaultName_lbl) != MessageBoxResult.OK)
            {
                return;
            }
            
            string keyFilePath = saveFileDialog.SelectedPath;
            XmlDocument xmlDocument = new XmlDocument();
            // The template's node layout is addressed purely by position below, so the embedded
            // resource and these indexes must stay in step.
            using (Stream resourceStream = this.GetType().Assembly.GetManifestResourceStream("Ident.Templates.key.xml"))
            {
                xmlDocument.Load(resourceStream);
            }

            LMX lmx = new LMX();

            // If LMX fails to initialise or returns an empty host id, the same check-failed
            // message is shown and logged, and no file is written.
            if (lmx.Init() == LMX_STATUS.LMX_SUCCESS)
            {
                string hostId;
                lmx.HostidSimple(LMX_HOSTID_TYPE.LMX_HOSTID_TYPE_USER, out hostId);
                if (!string.IsNullOrEmpty(hostId))
                {
                    QiagenVersion desiredAppVersion = QiagenVersion.Parse(this.Container.Resolve<ISecurityConfiguration>().ApplicationVersion);

                    // The first and second children of the root's first child get the major and
                    // minor version, formatted with the current culture. For example, a parsed
                    // version with major 3 and minor 2 writes "3" and "2".
                    xmlDocument.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes[0].Value = desiredAppVersion.MajorVersion.ToString(CultureInfo.CurrentCulture);
                    xmlDocument.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes[0].Value = desiredAppVersion.MinorVersion.ToString(CultureInfo.CurrentCulture);
                    // The fourth child's first child gets the host id part after the first '='.
                    // For example, "X=ABC" yields "ABC".
                    xmlDocument.DocumentElement.ChildNodes[0].ChildNodes[3].ChildNodes[0].Attributes[0].Value = hostId.Split('=')[1]; // Licensed Computer id

                    try
                    {
                        // Only UnauthorizedAccessException is caught and shown as an error with
                        // the path. Any other save exception leaves this handler.
                        xmlDocument.Save(keyFilePath);

                        QiagenMessage infoMsg = new QiagenMessage(ErrorMessageKeys.LicenseKeyFileGenerationSuccessful);
                        this.Container.Resolve<IInformationDialogViewModel>().ShowInformation(infoMsg, Labels.License_KeyGeneration_lbl);
                        this.logger.Log(QiagenLogLevel.Trace, QiagenLogCategory.System, infoMsg);
                    }
                    catch (UnauthorizedAccessException exception)
                    {
                        QiagenMessage unauthorizedAccessMessage = new QiagenMessage(ErrorMessageKeys.LicenseKeyFileUnauthorizedAccess, keyFilePath, exception.Message);
                        this.Container.Resolve<IErrorDialogViewModel>().ShowError(unauthorizedAccessMessage, Labels.License_KeyGeneration_Error_lbl);
                        this.logger.Log(QiagenLogLevel.Trace, QiagenLogCategory.System, unauthorizedAccessMessage);
                    }
                }
                else
                {
                    QiagenMessage message = new QiagenMessage(ErrorMessageKeys.LicenseCheckFailed_msg);
                    this.Container.Resolve<IInformationDialogViewModel>().ShowInformation(message, Labels.License_KeyGeneration_Error_lbl);
                    this.logger.Log(QiagenLogLevel.Trace, QiagenLogCategory.System, message);
                }
            }
            else
            {
                QiagenMessage message = new QiagenMessage(ErrorMessageKeys.LicenseCheckFailed_msg);
                this.Container.Resolve<IInformationDialogViewModel>().ShowInformation(message, Labels.License_KeyGeneration_Error_lbl);
                this.logger.Log(QiagenLogLevel.Trace, QiagenLogCategory.System, message);
            }
        }

        /// <summary>Handles the <see cref="GenerateKeyFileCommand"/> events.</summary>
        /// <param name="obj">The contextual command argument. Otherwise null.</param>
        /// <returns>True if the command can execute; otherwise false.</returns>
        private bool OnGenerateKeyFileCommandCanExecute(EmptyCommandArgument obj)
        {
            return true;
        }

        /// <summary>Handles <see cref="BrowseCommand"/> events.</summary>
        /// <param name="obj">The contextual command argument.</param>
        private void OnBrowseCommandExecute(EmptyCommandArgument obj)
        {
            IOpenFileDialogViewModel openFileDialog = this.Container.Resolve<IOpenFileDialogViewModel>();
            string defaultDirectory = string.Empty;
            // The picker starts in the folder of the previously used license file when that file
            // still exists. Otherwise it starts with an empty directory.
            if (File.Exists(this.mostRecentlyUsedService.LicenseFilePath))
            {
                defaultDirectory = Path.GetDirectoryName(this.mostRecentlyUsedService.LicenseFilePath);
            }

            if (openFileDialog.ShowDialog(Labels.License_SelectLicenseFile_lbl, defaultDirectory, Labels.License_LICFilter_lbl) != MessageBoxResult.OK)
            {
                return;
            }

            // The new path is stored before validation. It is the path written to the audit trail
            // and, on close, saved to the license details.
            this.mostRecentlyUsedService.LicenseFilePath = openFileDialog.SelectedPath;
            // Clearing the list first leaves only messages about the newly chosen file.
            this.Messages.Clear();
            this.CheckLicenseFile();
            // An audit entry is written only for a valid license. A positive day count logs the
            // day-count entry with the path. A day count of zero or below, including a non-trial
            // license, logs the valid entry with the path. Each entry gets its own unit of work
            // and committed transaction.
            if (this.IsLicenseValid)
            {
                if (this.LicenseFileInfo.NumberOfDays > 0)
                {
                    QiagenMessage logMessage = new QiagenMessage(LogMessageKeys.LicenseFile_ExpireMsg, this.LicenseFileInfo.NumberOfDays, this.SelectedLicenseFilePath);                    
                    using (IUnitOfWork unitOfWork = this.Container.Resolve<IUnitOfWorkFactory>().Create())
                    {
                        using (IGenericTransaction transaction = unitOfWork.StartTransaction())
                        {
                            this.auditTrailLogger.Log(AuditTrailContext.UserManagement, logMessage);
                            transaction.Commit();
                        }   
                    }
                }
                else
                {
                    QiagenMessage logMessage = new QiagenMessage(LogMessageKeys.LicenseFile_Valid, this.SelectedLicenseFilePath);                    
                    using (IUnitOfWork unitOfWork = this.Container.Resolve<IUnitOfWorkFactory>().Create())
                    {
                        using (IGenericTransaction transaction = unitOfWork.StartTransaction())
                        {
                            this.auditTrailLogger.Log(AuditTrailContext.UserManagement, logMessage);
                            transaction.Commit();
                        }   
                    }
                }
            }

            // The names are passed as strings, so they must match the property names exactly for
            // the view to refresh.
            this.OnPropertyChanged("IsLicenseValid");
            this.OnPropertyChanged("SelectedLicenseFilePath");
        }

        /// <summary>Handles <see cref="BrowseCommand"/> events.</summary>
        /// <param name="obj">The contextual command argument.</param>
        /// <returns>True if the command can execute; otherwise false.</returns>
        private bool OnBrowseCommandCanExecute(EmptyCommandArgument obj)
        {
            return true;
        }

        /// <summary>
        /// After the base re-evaluation, the view is told to re-query can-execute for both local
        /// commands.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            this.GenerateKeyFileCommand.RaiseCanExecuteChanged();
            this.BrowseCommand.RaiseCanExecuteChanged();
        }
    }
}
