// Stand-in for the application framework's message dialogs (Qiagen.ApplicationFramework.Presentation.Dialogs): error and information boxes.
namespace Qiagen.ApplicationFramework.Presentation.Dialogs
{
    using System.Windows;
    using Qiagen.ApplicationFramework.Internationalization;

    /// <summary>
    /// Shows an error to the user.
    /// </summary>
    public interface IErrorDialogViewModel
    {
        /// <summary>
        /// Shows the error and returns when the user confirmed it.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="topmost">true to show the box above every window (e.g. before the shell is shown).</param>
        /// <returns>The button the user pressed (OK).</returns>
        MessageBoxResult ShowError(QiagenMessageBase message, string caption, bool topmost = false);
    }

    /// <summary>
    /// Shows an information to the user.
    /// </summary>
    public interface IInformationDialogViewModel
    {
        /// <summary>
        /// Shows the information and returns when the user confirmed it.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="topmost">true to show the box above every window.</param>
        /// <returns>The button the user pressed (OK).</returns>
        MessageBoxResult ShowInformation(QiagenMessageBase message, string caption, bool topmost = false);
    }

    /// <summary>
    /// The error dialog: a message box.
    /// </summary>
    public class ErrorDialogViewModel : IErrorDialogViewModel
    {
        /// <inheritdoc />
        public MessageBoxResult ShowError(QiagenMessageBase message, string caption, bool topmost = false)
        {
            return MessageBoxes.Show(message, caption, MessageBoxImage.Error, topmost);
        }
    }

    /// <summary>
    /// The information dialog: a message box.
    /// </summary>
    public class InformationDialogViewModel : IInformationDialogViewModel
    {
        /// <inheritdoc />
        public MessageBoxResult ShowInformation(QiagenMessageBase message, string caption, bool topmost = false)
        {
            return MessageBoxes.Show(message, caption, MessageBoxImage.Information, topmost);
        }
    }

    /// <summary>
    /// Shows message boxes owned by the main window when it is shown and reachable from this thread.
    /// </summary>
    internal static class MessageBoxes
    {
        public static MessageBoxResult Show(QiagenMessageBase message, string caption, MessageBoxImage image, bool topmost)
        {
            string text = message == null ? string.Empty : message.ToString();
            var application = Application.Current;
            Window owner = application != null && application.Dispatcher.CheckAccess() ? application.MainWindow : null;

            // A box without an owner would get the thread's active window, at start-up the splash
            // screen, and would close with it: such a box is shown on the desktop instead.
            return !topmost && owner != null && owner.IsVisible
                ? MessageBox.Show(owner, text, caption, MessageBoxButton.OK, image)
                : MessageBox.Show(text, caption, MessageBoxButton.OK, image, MessageBoxResult.OK, MessageBoxOptions.DefaultDesktopOnly);
        }
    }
}
