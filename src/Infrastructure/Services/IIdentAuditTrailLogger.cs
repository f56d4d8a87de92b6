using Ident.ObjectModel.AuditTrail;
using Qiagen.ApplicationFramework.Internationalization;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Writes entries to the audit trail in the current unit of work; the caller commits its transaction.
    /// </summary>
    public interface IIdentAuditTrailLogger
    {
        /// <summary>
        /// Writes an entry of this installation, now, for the user of the current session.
        /// </summary>
        /// <param name="context">The area of the application the entry belongs to.</param>
        /// <param name="message">The message; its text is written.</param>
        void Log(AuditTrailContext context, QiagenMessageBase message);

        /// <summary>
        /// Writes a prepared entry.
        /// </summary>
        /// <param name="message">The entry.</param>
        void Log(AuditTrailMessage message);
    }
}
