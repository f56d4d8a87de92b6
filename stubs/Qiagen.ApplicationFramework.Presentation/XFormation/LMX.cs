// Stand-in for the LM-X licence manager client (XFormation): a client of a licence server that refuses every licence.
namespace XFormation
{
    using System;
    using System.IO;

    /// <summary>
    /// Result codes of the licence manager calls.
    /// </summary>
    public enum LMX_STATUS
    {
        /// <summary>The call succeeded.</summary>
        LMX_SUCCESS = 0,

        /// <summary>The call succeeded (second name of <see cref="LMX_SUCCESS"/>).</summary>
        LMX_STATUS_OK = LMX_SUCCESS,

        /// <summary>No licence file or no licence for the feature.</summary>
        LMX_LICENSE_NOT_FOUND = 1,

        /// <summary>The licence has expired.</summary>
        LMX_LICENSE_EXPIRED = 2,

        /// <summary>The licence was refused.</summary>
        LMX_LICENSE_REFUSED = 3,
    }

    /// <summary>
    /// Options of the licence manager.
    /// </summary>
    public enum LMX_SETTINGS
    {
        /// <summary>The path of the licence file.</summary>
        LMX_SETTINGS_LICENSE_FILE,
    }

    /// <summary>
    /// Kinds of host id.
    /// </summary>
    public enum LMX_HOSTID_TYPE
    {
        /// <summary>The login name of the user.</summary>
        LMX_HOSTID_TYPE_USER,
    }

    /// <summary>
    /// Licence manager client. This stand-in grants no licence: every checkout is refused.
    /// </summary>
    public class LMX : IDisposable
    {
        private string licenseFile;

        /// <summary>
        /// Initializes the client.
        /// </summary>
        public LMX_STATUS Init()
        {
            return LMX_STATUS.LMX_SUCCESS;
        }

        /// <summary>
        /// Sets an option; <see cref="LMX_SETTINGS.LMX_SETTINGS_LICENSE_FILE"/> names the licence file.
        /// </summary>
        public LMX_STATUS SetOption(LMX_SETTINGS setting, string value)
        {
            this.licenseFile = value;
            return LMX_STATUS.LMX_SUCCESS;
        }

        /// <summary>
        /// Asks for licences of a feature: <see cref="LMX_STATUS.LMX_LICENSE_NOT_FOUND"/> without an existing
        /// licence file, otherwise <see cref="LMX_STATUS.LMX_LICENSE_REFUSED"/>.
        /// </summary>
        public LMX_STATUS Checkout(string feature, int majorVersion, int minorVersion, int count)
        {
            return string.IsNullOrEmpty(this.licenseFile) || !File.Exists(this.licenseFile)
                ? LMX_STATUS.LMX_LICENSE_NOT_FOUND
                : LMX_STATUS.LMX_LICENSE_REFUSED;
        }

        /// <summary>
        /// Gets the hours left of a trial licence; -1 as no licence is held.
        /// </summary>
        public int GetExpireTime(string feature)
        {
            return -1;
        }

        /// <summary>
        /// Returns licences of a feature (none are held).
        /// </summary>
        public LMX_STATUS Checkin(string feature, int count)
        {
            return LMX_STATUS.LMX_SUCCESS;
        }

        /// <summary>
        /// Gets a host id of this machine, as <c>type=value</c>.
        /// </summary>
        public LMX_STATUS HostidSimple(LMX_HOSTID_TYPE type, out string hostId)
        {
            hostId = "USER=" + Environment.UserName;
            return LMX_STATUS.LMX_SUCCESS;
        }

        /// <summary>
        /// Releases the client's settings.
        /// </summary>
        public void Free()
        {
            this.licenseFile = null;
        }

        /// <inheritdoc />
        public void Dispose()
        {
            this.Free();
        }
    }
}
