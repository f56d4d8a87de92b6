// Stand-in for the framework's version data type. Its two users import only Ident.ObjectModel.DataTypes for it, so it lives there.
namespace Ident.ObjectModel.DataTypes
{
    using System;
    using System.Globalization;

    /// <summary>
    /// A version number "major.minor[.build[.revision]]".
    /// </summary>
    public class QiagenVersion
    {
        private QiagenVersion(Version version)
        {
            this.MajorVersion = version.Major;
            this.MinorVersion = version.Minor;
        }

        /// <summary>Gets the major version.</summary>
        public int MajorVersion { get; private set; }

        /// <summary>Gets the minor version.</summary>
        public int MinorVersion { get; private set; }

        /// <summary>
        /// Parses "major.minor[.build[.revision]]"; throws <see cref="FormatException"/> or
        /// <see cref="ArgumentException"/> for anything else.
        /// </summary>
        public static QiagenVersion Parse(string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }

            return new QiagenVersion(Version.Parse(text.Trim()));
        }
    }
}
