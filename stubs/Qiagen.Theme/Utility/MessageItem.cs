// Stand-in for the theme's message rows: info and error messages shown in a message list.
namespace Qiagen.Theme.Utility
{
    using Qiagen.ApplicationFramework.Internationalization;

    /// <summary>
    /// A row of a message list: the message and its formatted text.
    /// </summary>
    public abstract class MessageItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MessageItem"/> class.
        /// </summary>
        /// <param name="message">The message to show.</param>
        protected MessageItem(QiagenMessageBase message)
        {
            this.Message = message;
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        public QiagenMessageBase Message { get; }

        /// <summary>
        /// Gets the formatted text of the message.
        /// </summary>
        public string Text
        {
            get { return this.Message.ToString(); }
        }
    }

    /// <summary>
    /// An information row.
    /// </summary>
    public class InfoMessageItem : MessageItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InfoMessageItem"/> class.
        /// </summary>
        public InfoMessageItem(QiagenMessage message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// An error row.
    /// </summary>
    public class ErrorMessageItem : MessageItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorMessageItem"/> class.
        /// </summary>
        public ErrorMessageItem(QiagenMessage message)
            : base(message)
        {
        }
    }
}
