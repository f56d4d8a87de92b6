using System;
using Ident.ObjectModel.AuditTrail;
using Qiagen.ApplicationFramework.Foundation.Data;
using Qiagen.ApplicationFramework.Foundation.Security;
using Qiagen.ApplicationFramework.Internationalization;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Writes audit-trail entries into the table audit_trail through the session of the current unit of work.
    /// </summary>
    public class IdentAuditTrailLogger : IIdentAuditTrailLogger
    {
        private readonly IApplicationIdService applicationIdService;
        private readonly ISessionController sessionController;

        /// <summary>
        /// Initializes a new instance of the <see cref="IdentAuditTrailLogger"/> class.
        /// </summary>
        /// <param name="applicationIdService">Gives the id of this installation.</param>
        /// <param name="sessionController">Gives the user of the current session.</param>
        public IdentAuditTrailLogger(IApplicationIdService applicationIdService, ISessionController sessionController)
        {
            this.applicationIdService = applicationIdService;
            this.sessionController = sessionController;
        }

        /// <inheritdoc />
        public void Log(AuditTrailContext context, QiagenMessageBase message)
        {
            var session = this.sessionController.CurrentSession;
            var userName = session == null ? Ident.Resources.Messages.PersistenceException_AuditTrailMessage_NoUserLoggedIn : session.CurrentUser.UserName;
            this.Log(new AuditTrailMessage(DateTime.UtcNow, this.applicationIdService.GetApplicationId(), context, userName, message, false));
        }

        /// <inheritdoc />
        public void Log(AuditTrailMessage message)
        {
            const string Sql = "INSERT INTO audit_trail (time_stamp, application_id, context, user_name, message, signed)"
                + " VALUES (:timeStamp, :applicationId, :context, :userName, :message, :signed)";
            DatabaseQuery.Run(
                UnitOfWorkFactory.Current.Session,
                Sql,
                q => q.ExecuteUpdate(),
                "timeStamp", message.TimeStamp,
                "applicationId", message.ApplicationId,
                "context", message.Context.ToString(),
                "userName", message.UserName ?? string.Empty,
                "message", message.Message ?? string.Empty,
                "signed", message.IsSigned);
        }
    }
}
