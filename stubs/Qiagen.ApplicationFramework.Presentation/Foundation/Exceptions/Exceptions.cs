// Stand-in for the application framework's exceptions: exceptions that carry a localized message.
namespace Qiagen.ApplicationFramework.Foundation.Exceptions
{
    using System;
    using System.Linq;
    using Qiagen.ApplicationFramework.Internationalization;

    /// <summary>
    /// An exception whose text is a localized message.
    /// </summary>
    public class QiagenException : Exception
    {
        /// <summary>
        /// Creates the exception with the message.
        /// </summary>
        public QiagenException(QiagenMessage message)
            : this(message, null)
        {
        }

        /// <summary>
        /// Creates the exception with the message and its cause.
        /// </summary>
        public QiagenException(QiagenMessage message, Exception innerException)
            : base(message == null ? null : message.ToString(), innerException)
        {
            this.MessageWrapper = message;
        }

        /// <summary>Gets the localized message.</summary>
        public QiagenMessage MessageWrapper { get; private set; }
    }

    /// <summary>
    /// A failure of the database or of the persistence layer.
    /// </summary>
    public class PersistenceException : QiagenException
    {
        /// <summary>
        /// Creates the exception with the message and its cause.
        /// </summary>
        public PersistenceException(QiagenMessage message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Searches exception trees.
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// True when the exception, one of its inner exceptions or one of the exceptions of an
        /// <see cref="AggregateException"/> among them is a <typeparamref name="T"/>.
        /// </summary>
        public static bool IsOrContainsExceptionOfType<T>(this Exception exception) where T : Exception
        {
            if (exception == null)
            {
                return false;
            }

            if (exception is T)
            {
                return true;
            }

            var aggregate = exception as AggregateException;
            if (aggregate != null && aggregate.InnerExceptions.Any(e => e.IsOrContainsExceptionOfType<T>()))
            {
                return true;
            }

            return exception.InnerException.IsOrContainsExceptionOfType<T>();
        }
    }
}
