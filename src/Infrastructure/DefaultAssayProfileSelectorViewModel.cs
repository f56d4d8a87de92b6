namespace Ident.Infrastructure
{
    /// <summary>
    /// The keys of the standard environments a user starts in; the environment configuration
    /// provider registers the environments under these keys.
    /// </summary>
    public static class DefaultAssayProfileSelectorViewModel
    {
        /// <summary>The environment of the closed mode (routine runs).</summary>
        public const string ClosedEnvironment = "Standard.Closed";

        /// <summary>The environment of the open mode.</summary>
        public const string OpenEnvironment = "Standard.Open";

        /// <summary>The environment of assay development.</summary>
        public const string DevelopmentEnvironment = "Standard.Development";

        /// <summary>The environment of the service user.</summary>
        public const string ServiceEnvironment = "Standard.Service";
    }
}
