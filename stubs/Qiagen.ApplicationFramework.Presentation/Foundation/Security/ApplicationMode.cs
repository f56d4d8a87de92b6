// Stand-in for the application framework's application modes (the mode a session runs in).
namespace Qiagen.ApplicationFramework.Foundation.Security
{
    using System;

    /// <summary>
    /// A mode the application runs a session in; equal when the names are.
    /// </summary>
    public sealed class ApplicationMode : IEquatable<ApplicationMode>
    {
        /// <summary>
        /// Creates a mode.
        /// </summary>
        public ApplicationMode(string name, string displayName)
        {
            this.Name = name;
            this.DisplayName = displayName;
        }

        /// <summary>Gets the name.</summary>
        public string Name { get; private set; }

        /// <summary>Gets the name shown to the user.</summary>
        public string DisplayName { get; private set; }

        /// <summary>Equality by name.</summary>
        public static bool operator ==(ApplicationMode left, ApplicationMode right)
        {
            return Equals(left, right);
        }

        /// <summary>Inequality by name.</summary>
        public static bool operator !=(ApplicationMode left, ApplicationMode right)
        {
            return !Equals(left, right);
        }

        /// <inheritdoc />
        public bool Equals(ApplicationMode other)
        {
            return !ReferenceEquals(other, null) && string.Equals(this.Name, other.Name, StringComparison.Ordinal);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return this.Equals(obj as ApplicationMode);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return this.Name == null ? 0 : this.Name.GetHashCode();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return this.DisplayName;
        }
    }

    /// <summary>
    /// The application modes.
    /// </summary>
    public static class ApplicationModes
    {
        /// <summary>Closed mode: validated assays only.</summary>
        public static readonly ApplicationMode Closed = new ApplicationMode("Closed", "Closed");

        /// <summary>UDT mode: user-defined tests.</summary>
        public static readonly ApplicationMode UDT = new ApplicationMode("UDT", "UDT");
    }
}
