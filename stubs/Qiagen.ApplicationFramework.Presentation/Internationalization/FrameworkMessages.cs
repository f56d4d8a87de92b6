// Stand-in for the application framework's own message texts (the framework's resource table).
namespace Qiagen.ApplicationFramework.Internationalization
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Message keys of the framework's own messages, served by an in-code resource table.
    /// </summary>
    internal static class FrameworkMessages
    {
        private static readonly TextResourceManager Texts = new TextResourceManager(new Dictionary<string, string>
        {
            { "Persistence_NotInitialized", "The database layer is not initialized." },
            { "Persistence_Failure", "The database could not be reached or refused the operation: {0}" },
            { "UserManagement_WrongPassword", "The user name or the password is not correct." },
        });

        /// <summary>The database layer was used before it was initialized.</summary>
        internal static readonly MessageKey PersistenceNotInitialized = new MessageKey(Texts, "Persistence_NotInitialized", 90000);

        /// <summary>A database operation failed; {0} is the cause.</summary>
        internal static readonly MessageKey PersistenceFailure = new MessageKey(Texts, "Persistence_Failure", 90001);

        /// <summary>A password check failed.</summary>
        internal static readonly MessageKey WrongPassword = new MessageKey(Texts, "UserManagement_WrongPassword", 90002);

        /// <summary>
        /// A resource table over a fixed set of texts (one language).
        /// </summary>
        private sealed class TextResourceManager : ResourceManager
        {
            private readonly IDictionary<string, string> texts;

            public TextResourceManager(IDictionary<string, string> texts)
            {
                this.texts = texts;
            }

            public override string GetString(string name, CultureInfo culture)
            {
                string text;
                return this.texts.TryGetValue(name, out text) ? text : null;
            }
        }
    }
}
