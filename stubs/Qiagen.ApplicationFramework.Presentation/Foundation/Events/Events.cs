// Stand-in for the application framework's common events and their arguments.
namespace Qiagen.ApplicationFramework.Foundation.Events
{
    using Microsoft.Practices.Composite.Presentation.Events;
    using Qiagen.ApplicationFramework.Foundation.Exceptions;

    /// <summary>
    /// The payload of events that carry nothing.
    /// </summary>
    public sealed class EmptyEventArgument
    {
        /// <summary>The only instance.</summary>
        public static readonly EmptyEventArgument Empty = new EmptyEventArgument();

        private EmptyEventArgument()
        {
        }
    }

    /// <summary>
    /// An error that happened in the background and is to be shown to the user.
    /// </summary>
    public class BackgroundErrorEvent : CompositePresentationEvent<BackgroundErrorArguments>
    {
    }

    /// <summary>
    /// The error and the caption of its dialog.
    /// </summary>
    public class BackgroundErrorArguments
    {
        /// <summary>
        /// Creates the arguments.
        /// </summary>
        public BackgroundErrorArguments(QiagenException exception, string caption)
        {
            this.Exception = exception;
            this.Caption = caption;
        }

        /// <summary>Gets the error.</summary>
        public QiagenException Exception { get; private set; }

        /// <summary>Gets the caption of the error dialog.</summary>
        public string Caption { get; private set; }
    }
}
