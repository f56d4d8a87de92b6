namespace Ident.Infrastructure.InfoObjects
{
    /// <summary>
    /// The state of the licence file found by the last licence check.
    /// </summary>
    public enum LicenseFileStatus
    {
        /// <summary>Not checked yet.</summary>
        None,

        /// <summary>The licence is valid.</summary>
        Valid,

        /// <summary>The licence has expired.</summary>
        Expired,

        /// <summary>There is no licence file, or no licence for the application in it.</summary>
        NotExist,

        /// <summary>The licence manager refused the licence.</summary>
        Invalid,

        /// <summary>The licence file cannot be read.</summary>
        Corrupt,

        /// <summary>The signature of the licence file does not match its content.</summary>
        InvalidSignature,
    }
}
