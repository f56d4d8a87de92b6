namespace Ident.Tests.Support
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Qiagen.ApplicationFramework.Foundation.Logging;
    using Qiagen.ApplicationFramework.Internationalization;

    /// <summary>
    /// A logger that keeps every entry in memory (thread-safe) for the tests to inspect.
    /// </summary>
    public sealed class RecordingLogger : IQiagenLoggerFacade
    {
        private readonly List<LogEntry> entries = new List<LogEntry>();

        /// <summary>Gets a copy of the entries logged so far, oldest first.</summary>
        public IList<LogEntry> Entries
        {
            get
            {
                lock (this.entries)
                {
                    return this.entries.ToList();
                }
            }
        }

        /// <summary>Gets the entries whose message has the resource key <paramref name="key"/>.</summary>
        public IList<LogEntry> WithKey(MessageKey key)
        {
            return this.Entries.Where(e => e.Key == key.Key).ToList();
        }

        /// <inheritdoc />
        public void Log(QiagenLogLevel level, QiagenLogCategory category, QiagenMessageBase message)
        {
            this.Add(new LogEntry(level, category, message, null));
        }

        /// <inheritdoc />
        public void Log(QiagenLogCategory category, Exception exception)
        {
            this.Add(new LogEntry(QiagenLogLevel.Error, category, null, exception));
        }

        private void Add(LogEntry entry)
        {
            lock (this.entries)
            {
                this.entries.Add(entry);
            }
        }
    }

    /// <summary>
    /// One logged message or exception.
    /// </summary>
    public sealed class LogEntry
    {
        /// <summary>Creates an entry.</summary>
        public LogEntry(QiagenLogLevel level, QiagenLogCategory category, QiagenMessageBase message, Exception exception)
        {
            this.Level = level;
            this.Category = category;
            this.Message = message;
            this.Exception = exception;
        }

        /// <summary>Gets the level.</summary>
        public QiagenLogLevel Level { get; }

        /// <summary>Gets the category.</summary>
        public QiagenLogCategory Category { get; }

        /// <summary>Gets the message (null for an exception).</summary>
        public QiagenMessageBase Message { get; }

        /// <summary>Gets the exception (null for a message).</summary>
        public Exception Exception { get; }

        /// <summary>Gets the resource key of a <see cref="QiagenMessage"/>, else null.</summary>
        public string Key => (this.Message as QiagenMessage)?.Key?.Key;

        /// <summary>Gets the formatted text of the message, or the exception's text.</summary>
        public string Text => this.Message != null ? this.Message.ToString() : Convert.ToString(this.Exception);
    }
}
