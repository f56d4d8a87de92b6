/*
 * Records a persistence failure in the audit trail in two separate steps linked only by a fixed
 * file in the user's temp folder. The generate step builds an error audit message and writes it to
 * that file through the XML serialization service, without needing the audit storage. A later save
 * step reads the message back and logs it inside a unit-of-work transaction. The file is removed
 * only after commit.
 */
namespace Ident.Utility
{
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Services;
    using Ident.ObjectModel.AuditTrail;
    using Ident.Resources;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Foundation.Data;
    using Qiagen.ApplicationFramework.Foundation.Logging;
    using Qiagen.ApplicationFramework.Foundation.Security;
    using Qiagen.ApplicationFramework.Foundation.Services;
    using Qiagen.ApplicationFramework.Internationalization;
    using System;
    using System.IO;

    public class PersistenceExceptionLoggerService : ServiceBase, IPersistenceExceptionLoggerService
    {
        private readonly IApplicationIdService applicationIdService_;
        private readonly ISessionController sessionController_;
        private readonly IXmlSerializationService serializationService_;
        private readonly IIdentAuditTrailLogger auditTrailRepository_;
        private readonly IUnityContainer container_;

        private const string ExceptionFileName = "PersistenceExceptionLog.log";

        public PersistenceExceptionLoggerService( IEventAggregator eventAggregator, IQiagenLoggerFacade logger, IApplicationIdService applicationIdService, ISessionController sessionController, IXmlSerializationService serializationService, IIdentAuditTrailLogger auditTrailRepository, IUnityContainer container ) : base( eventAggregator, logger )
        {
            applicationIdService_ = applicationIdService;
            sessionController_ = sessionController;
            serializationService_ = serializationService;
            auditTrailRepository_ = auditTrailRepository;
            container_ = container;
        }

        public void GenerateAuditTrailForPersistenceException()
        {
            var userName = string.Empty;

            // With no session, a localised placeholder text stands in as the user name so the
            // audit message is still complete.
            if( sessionController_.CurrentSession == null )
            {
                userName = Messages.PersistenceException_AuditTrailMessage_NoUserLoggedIn;
            }
            else
            {
                userName = sessionController_.CurrentSession.CurrentUser.UserName;
            }

            // The timestamp is taken in UTC when the failure is recorded, not when it is later
            // saved.
            var message = new AuditTrailMessage( DateTime.UtcNow, applicationIdService_.GetApplicationId(), AuditTrailContext.ErrorMessage, userName, new QiagenMessage( Messages.MessageKeys.PersistenceException_AuditTrailMessage ), false );

            Serialize( message );
        }

        public void SaveAuditTrailForPersistenceException()
        {
            // No file means there is nothing pending, so no unit of work or transaction is opened.
            if( File.Exists( GetFilePath() ) )
            {
                // A new unit of work is created per call from the container; disposing the
                // transaction without a commit leaves the stored audit trail unchanged.
                using( var uow = container_.Resolve<IUnitOfWorkFactory>().Create() )
                using( var transaction = uow.StartTransaction() )
                {
                    auditTrailRepository_.Log( Deserialize() );

                    // The file is deleted after commit; if the audit log call or the commit throws,
                    // the file stays for another try.
                    transaction.Commit();

                    File.Delete( GetFilePath() );
                }
            }
        }

        /// <summary>
        /// The path is the temp folder joined with the fixed name, for example a temp folder of
        /// C:\Temp gives C:\Temp\PersistenceExceptionLog.log. Both steps therefore meet at the same
        /// single path.
        /// </summary>
        private string GetFilePath()
        {
            return Path.Combine( Path.GetTempPath(), ExceptionFileName );
        }

        private void Serialize( AuditTrailMessage message )
        {
            serializationService_.Serialize( message, GetFilePath() );
        }

        private AuditTrailMessage Deserialize()
        {
            return serializationService_.Deserialize<AuditTrailMessage>( GetFilePath() );
        }
    }
}
