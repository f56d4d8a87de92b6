// Stand-in for the application framework's file dialogs (Qiagen.ApplicationFramework.Presentation.Dialogs.Files): open and save file dialogs.
namespace Qiagen.ApplicationFramework.Presentation.Dialogs.Files
{
    using System.Windows;
    using Microsoft.Win32;

    /// <summary>
    /// Lets the user choose an existing file.
    /// </summary>
    public interface IOpenFileDialogViewModel
    {
        /// <summary>
        /// Gets the chosen path after OK.
        /// </summary>
        string SelectedPath { get; }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns>OK when a file was chosen, else Cancel.</returns>
        MessageBoxResult ShowDialog(string title, string initialDirectory, string filter);
    }

    /// <summary>
    /// Lets the user choose a path to save to.
    /// </summary>
    public interface ISaveFileDialogViewModel
    {
        /// <summary>
        /// Gets the chosen path after OK.
        /// </summary>
        string SelectedPath { get; }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns>OK when a path was chosen, else Cancel.</returns>
        MessageBoxResult ShowDialog(string title, string initialDirectory, string filter, string defaultFileName);
    }

    /// <summary>
    /// The open file dialog of the system.
    /// </summary>
    public class OpenFileDialogViewModel : IOpenFileDialogViewModel
    {
        /// <inheritdoc />
        public string SelectedPath { get; private set; }

        /// <inheritdoc />
        public MessageBoxResult ShowDialog(string title, string initialDirectory, string filter)
        {
            var dialog = new OpenFileDialog { Title = title, InitialDirectory = initialDirectory, Filter = filter, CheckFileExists = true };
            return FileDialogs.Show(dialog, path => this.SelectedPath = path);
        }
    }

    /// <summary>
    /// The save file dialog of the system.
    /// </summary>
    public class SaveFileDialogViewModel : ISaveFileDialogViewModel
    {
        /// <inheritdoc />
        public string SelectedPath { get; private set; }

        /// <inheritdoc />
        public MessageBoxResult ShowDialog(string title, string initialDirectory, string filter, string defaultFileName)
        {
            var dialog = new SaveFileDialog { Title = title, InitialDirectory = initialDirectory, Filter = filter, FileName = defaultFileName, OverwritePrompt = true };
            return FileDialogs.Show(dialog, path => this.SelectedPath = path);
        }
    }

    /// <summary>
    /// Shows a file dialog over the main window.
    /// </summary>
    internal static class FileDialogs
    {
        public static MessageBoxResult Show(FileDialog dialog, System.Action<string> setPath)
        {
            var application = Application.Current;
            Window owner = application != null && application.Dispatcher.CheckAccess() ? application.MainWindow : null;
            bool chosen = owner != null && owner.IsVisible ? dialog.ShowDialog(owner) == true : dialog.ShowDialog() == true;
            if (!chosen)
            {
                return MessageBoxResult.Cancel;
            }

            setPath(dialog.FileName);
            return MessageBoxResult.OK;
        }
    }
}
