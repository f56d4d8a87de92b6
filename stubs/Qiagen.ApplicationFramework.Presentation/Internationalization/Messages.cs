// Stand-in for the application framework's localized messages: message keys and messages formatted from resource tables.
namespace Qiagen.ApplicationFramework.Internationalization
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Resources;

    /// <summary>
    /// Names one entry of a resource table, with its message number.
    /// </summary>
    public class MessageKey
    {
        /// <summary>
        /// Creates a key for the entry <paramref name="name"/> of <paramref name="resourceManager"/>.
        /// </summary>
        public MessageKey(ResourceManager resourceManager, string name, int number)
        {
            this.ResourceManager = resourceManager;
            this.Key = name;
            this.Number = number;
        }

        /// <summary>Gets the resource entry name.</summary>
        public string Key { get; private set; }

        /// <summary>Gets the message number.</summary>
        public int Number { get; private set; }

        /// <summary>Gets the resource table that holds the text.</summary>
        public ResourceManager ResourceManager { get; private set; }

        /// <summary>
        /// Returns the entry name (a key used as a format argument shows as its name).
        /// </summary>
        public override string ToString()
        {
            return this.Key;
        }
    }

    /// <summary>
    /// Base of all messages; <see cref="ToString"/> gives the text to show.
    /// </summary>
    public abstract class QiagenMessageBase
    {
        /// <summary>
        /// Returns the message text in the current UI culture.
        /// </summary>
        public abstract override string ToString();
    }

    /// <summary>
    /// A message whose text is the resource entry of its key, formatted with the arguments.
    /// </summary>
    public class QiagenMessage : QiagenMessageBase
    {
        private readonly object[] arguments;

        /// <summary>
        /// Creates the message of <paramref name="key"/> with its format arguments.
        /// </summary>
        public QiagenMessage(MessageKey key, params object[] args)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            this.Key = key;
            this.arguments = args ?? new object[0];
        }

        /// <summary>Gets the key of the message.</summary>
        public MessageKey Key { get; private set; }

        /// <summary>
        /// Returns the resource text of the key in the current UI culture, formatted with the
        /// arguments; without arguments the text is returned as it is; a missing entry gives the key name.
        /// </summary>
        public override string ToString()
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;
            string text = this.Key.ResourceManager == null ? null : this.Key.ResourceManager.GetString(this.Key.Key, culture);
            if (text == null)
            {
                return this.Key.Key;
            }

            return this.arguments.Length == 0 ? text : string.Format(culture, text, this.arguments);
        }
    }

    /// <summary>
    /// Several messages shown as one, one per line.
    /// </summary>
    public class CompositeQiagenMessage : QiagenMessageBase
    {
        private readonly List<QiagenMessageBase> messages = new List<QiagenMessageBase>();

        /// <summary>
        /// Appends a message as the next line.
        /// </summary>
        public void AppendMessage(QiagenMessageBase message)
        {
            this.messages.Add(message);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return string.Join(Environment.NewLine, this.messages.Select(m => m.ToString()));
        }
    }

    /// <summary>
    /// A message with a ready-made text.
    /// </summary>
    public class FixedValueQiagenMessage : QiagenMessageBase
    {
        private readonly string text;

        /// <summary>
        /// Creates the message with the given text.
        /// </summary>
        public FixedValueQiagenMessage(string text)
        {
            this.text = text;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return this.text;
        }
    }

    /// <summary>
    /// Culture-aware formatting.
    /// </summary>
    public static class StringFormatter
    {
        /// <summary>
        /// Formats like <see cref="string.Format(IFormatProvider, string, object[])"/>.
        /// </summary>
        public static string Format(IFormatProvider provider, string format, params object[] args)
        {
            return string.Format(provider, format, args);
        }
    }
}

namespace Qiagen.ApplicationFramework.Internationalization.Extensions
{
    /// <summary>
    /// Text of messages for the user interface.
    /// </summary>
    public static class MessageExtensions
    {
        /// <summary>
        /// Returns the message text in the current UI culture.
        /// </summary>
        public static string ToStringUI(this QiagenMessageBase message)
        {
            return message.ToString();
        }
    }
}
