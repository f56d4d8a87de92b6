namespace Ident.Utility
{
    /// <summary>
    /// Keeps the audit entry of a database failure until the database can take it.
    /// </summary>
    public interface IPersistenceExceptionLoggerService
    {
        /// <summary>
        /// Writes the audit entry of a database failure to a file.
        /// </summary>
        void GenerateAuditTrailForPersistenceException();

        /// <summary>
        /// Writes a pending entry from the file to the audit trail and removes the file.
        /// </summary>
        void SaveAuditTrailForPersistenceException();
    }
}
