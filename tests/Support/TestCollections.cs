namespace Ident.Tests.Support
{
    using Xunit;

    /// <summary>
    /// Names of test collections whose tests must not run in parallel with each other.
    /// </summary>
    public static class TestCollections
    {
        /// <summary>
        /// Tests that use the persistence audit file (PersistenceExceptionLog.log in the temp folder) or
        /// the persistence failure flag.
        /// </summary>
        public const string PersistenceAuditFile = "Persistence audit file";

        /// <summary>
        /// Tests that read or fill the Plugins folder beside the test assemblies.
        /// </summary>
        public const string PluginsFolder = "Plugins folder";
    }

    /// <summary>
    /// Declares <see cref="TestCollections.PersistenceAuditFile"/>.
    /// </summary>
    [CollectionDefinition(TestCollections.PersistenceAuditFile)]
    public sealed class PersistenceAuditFileCollection
    {
    }

    /// <summary>
    /// Declares <see cref="TestCollections.PluginsFolder"/>.
    /// </summary>
    [CollectionDefinition(TestCollections.PluginsFolder)]
    public sealed class PluginsFolderCollection
    {
    }
}
