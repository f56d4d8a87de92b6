using System;
using Qiagen.ApplicationFramework.Internationalization;

namespace Ident.ObjectModel.AuditTrail
{
    /// <summary>
    /// An audit-trail entry. It holds the text of its message, so it can be written to an XML file
    /// and read back.
    /// </summary>
    public class AuditTrailMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuditTrailMessage"/> class, for the XML serializer.
        /// </summary>
        public AuditTrailMessage()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditTrailMessage"/> class.
        /// </summary>
        /// <param name="timeStamp">The time of the entry.</param>
        /// <param name="applicationId">The id of the installation.</param>
        /// <param name="context">The area of the application.</param>
        /// <param name="userName">The user.</param>
        /// <param name="message">The message; its formatted text is kept.</param>
        /// <param name="isSigned">Whether the user signed the entry electronically.</param>
        public AuditTrailMessage(DateTime timeStamp, Guid applicationId, AuditTrailContext context, string userName, QiagenMessageBase message, bool isSigned)
        {
            this.TimeStamp = timeStamp;
            this.ApplicationId = applicationId;
            this.Context = context;
            this.UserName = userName;
            this.Message = message.ToString();
            this.IsSigned = isSigned;
        }

        /// <summary>Gets or sets the time of the entry.</summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>Gets or sets the id of the installation.</summary>
        public Guid ApplicationId { get; set; }

        /// <summary>Gets or sets the area of the application.</summary>
        public AuditTrailContext Context { get; set; }

        /// <summary>Gets or sets the user.</summary>
        public string UserName { get; set; }

        /// <summary>Gets or sets the text of the message.</summary>
        public string Message { get; set; }

        /// <summary>Gets or sets a value indicating whether the user signed the entry electronically.</summary>
        public bool IsSigned { get; set; }
    }
}
