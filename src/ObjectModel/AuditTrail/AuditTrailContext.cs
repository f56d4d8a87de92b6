namespace Ident.ObjectModel.AuditTrail
{
    /// <summary>
    /// The area of the application an audit-trail entry belongs to.
    /// </summary>
    public enum AuditTrailContext
    {
        /// <summary>The application's infrastructure, such as the periodic licence check.</summary>
        Infrastructure,

        /// <summary>An error, such as a database failure.</summary>
        ErrorMessage,

        /// <summary>The user management and the licence.</summary>
        UserManagement,
    }
}
