namespace Ident.Tests.Support
{
    using Xunit;

    /// <summary>
    /// Names of test collections whose tests must not run in parallel with each other.
    /// </summary>
    public static class TestCollections
    {
        /// <summary>
        /// Tests that use the persistence audit file (PersistenceExceptionLog.log in the temp folder).
        /// </summary>
        public const string PersistenceAuditFile = "Persistence audit file";
    }

    /// <summary>
    /// Declares <see cref="TestCollections.PersistenceAuditFile"/>.
    /// </summary>
    [CollectionDefinition(TestCollections.PersistenceAuditFile)]
    public sealed class PersistenceAuditFileCollection
    {
    }
}
