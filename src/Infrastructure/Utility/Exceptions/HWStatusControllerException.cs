using System;
using Qiagen.ApplicationFramework.Foundation.Exceptions;
using Qiagen.ApplicationFramework.Internationalization;

namespace Ident.Infrastructure.Utility.Exceptions
{
    /// <summary>
    /// A failure of the instrument controller; its message is shown to the user.
    /// </summary>
    public class HWStatusControllerException : QiagenException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HWStatusControllerException"/> class.
        /// </summary>
        /// <param name="message">The message shown to the user.</param>
        /// <param name="innerException">The failure of the controller.</param>
        public HWStatusControllerException(QiagenMessage message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
