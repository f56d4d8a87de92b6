using System;

namespace Ident.ObjectModel.Plugin
{
    /// <summary>
    /// Identifies a plug-in by name and version; two keys are equal when both are.
    /// </summary>
    public sealed class PluginKey : IEquatable<PluginKey>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PluginKey"/> class.
        /// </summary>
        /// <param name="name">The plug-in name.</param>
        /// <param name="version">The plug-in version.</param>
        public PluginKey(string name, string version)
        {
            this.Name = name;
            this.Version = version;
        }

        /// <summary>
        /// Gets the plug-in name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the plug-in version.
        /// </summary>
        public string Version { get; private set; }

        /// <inheritdoc />
        public bool Equals(PluginKey other)
        {
            return other != null && this.Name == other.Name && this.Version == other.Version;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return this.Equals(obj as PluginKey);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return (this.Name ?? string.Empty).GetHashCode() ^ (this.Version ?? string.Empty).GetHashCode();
        }

        /// <summary>
        /// Gives "name version"; it is also the name under which a plug-in registers its services.
        /// </summary>
        public override string ToString()
        {
            return this.Name + " " + this.Version;
        }
    }
}
