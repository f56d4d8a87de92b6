// Stand-in for the application framework's dialog view model bases (Qiagen.ApplicationFramework.Presentation.MVVM): modal and non-modal dialogs.
namespace Qiagen.ApplicationFramework.Presentation.MVVM
{
    using System;
    using System.Windows;
    using System.Windows.Threading;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Foundation.Utility.Wrappers;
    using Qiagen.ApplicationFramework.Presentation.Commands;

    /// <summary>
    /// The regions of the shell that show the framework's dialogs over the main region: the
    /// program's region names for these regions must have these values.
    /// </summary>
    internal static class DialogRegionNames
    {
        /// <summary>The region of the modal dialogs.</summary>
        public const string DialogRegion = "DialogRegion";

        /// <summary>The region of the session dialogs (log-on, change password, lock screen), above the modal dialogs.</summary>
        public const string MainDialogRegion = "MainDialogRegion";
    }

    /// <summary>
    /// A dialog that blocks its caller until it is closed. Its view is shown in the dialog region of
    /// the shell (in a window of its own when there is no such region).
    /// </summary>
    public class ModalDialogViewModelBase : ViewModelBase
    {
        private readonly IComponentDispatcher componentDispatcher;
        private DispatcherFrame frame;
        private Action closeWindow;
        private bool closed = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModalDialogViewModelBase"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="dispatcher">The dispatcher of the UI thread.</param>
        /// <param name="componentDispatcher">The component dispatcher, told while the dialog is modal.</param>
        public ModalDialogViewModelBase(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container)
        {
            this.componentDispatcher = componentDispatcher;
            this.CloseCommand = new QiagenParameterCommand<MessageBoxResult>(this, this.OnCloseCommandExecute, this.OnCloseCommandCanExecute);
        }

        /// <summary>
        /// Gets the command that closes the dialog with a result.
        /// </summary>
        public QiagenParameterCommand<MessageBoxResult> CloseCommand { get; private set; }

        /// <summary>
        /// Shows the dialog and returns when it is closed.
        /// </summary>
        public void ShowModal()
        {
            var regionManager = this.Container.Resolve<IRegionManager>();
            this.closed = false;
            if (regionManager.Regions.ContainsRegionWithName(DialogRegionNames.DialogRegion))
            {
                this.Prepare(regionManager, DialogRegionNames.DialogRegion);
                DialogHost.Center(this.View);
                this.Activate();
                if (this.closed)
                {
                    return;
                }

                this.frame = new DispatcherFrame();
                this.componentDispatcher.PushModal();
                try
                {
                    Dispatcher.PushFrame(this.frame);
                }
                finally
                {
                    this.componentDispatcher.PopModal();
                    this.frame = null;
                }
            }
            else
            {
                this.Prepare(regionManager);
                this.Activate();
                DialogHost.ShowInWindow(this.View, this.DisplayName, true, this.Close, close => this.closeWindow = close);
            }
        }

        /// <summary>
        /// Closes the dialog: removes its view, releases the view model and lets <see cref="ShowModal"/> return.
        /// </summary>
        public void Close()
        {
            if (this.closed)
            {
                return;
            }

            this.closed = true;
            base.Dispose();
            if (this.frame != null)
            {
                this.frame.Continue = false;
            }

            var close = this.closeWindow;
            this.closeWindow = null;
            if (close != null)
            {
                close();
            }
        }

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        public override void Dispose()
        {
            this.Close();
        }

        /// <summary>
        /// Runs the close command; closes the dialog.
        /// </summary>
        protected virtual void OnCloseCommandExecute(MessageBoxResult result)
        {
            this.Close();
        }

        /// <summary>
        /// Tells whether the close command can run.
        /// </summary>
        protected virtual bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }
    }

    /// <summary>
    /// A dialog that does not block its caller: its view is shown in a region of the shell (in a
    /// window of its own when there is no such region) until it is closed or disposed.
    /// </summary>
    public class NonModalDialogViewModelBase : ViewModelBase
    {
        private Action closeWindow;

        /// <summary>
        /// Initializes a new instance of the <see cref="NonModalDialogViewModelBase"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public NonModalDialogViewModelBase(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        public void Close()
        {
            this.Dispose();
        }

        /// <summary>
        /// Removes the view and releases the view model.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            var close = this.closeWindow;
            this.closeWindow = null;
            if (close != null)
            {
                close();
            }
        }

        /// <summary>
        /// Shows the dialog in the named region of the application's region manager.
        /// </summary>
        protected void Show(string regionName)
        {
            var regionManager = this.Container.Resolve<IRegionManager>();
            if (regionManager.Regions.ContainsRegionWithName(regionName))
            {
                this.Prepare(regionManager, regionName);
                this.Activate();
            }
            else
            {
                this.Prepare(regionManager);
                this.Activate();
                DialogHost.ShowInWindow(this.View, this.DisplayName, false, this.Close, close => this.closeWindow = close);
            }
        }
    }

    /// <summary>
    /// Places dialog views.
    /// </summary>
    internal static class DialogHost
    {
        /// <summary>
        /// Centers a dialog view over the region it is shown in.
        /// </summary>
        public static void Center(object view)
        {
            var element = view as FrameworkElement;
            if (element != null)
            {
                element.HorizontalAlignment = HorizontalAlignment.Center;
                element.VerticalAlignment = VerticalAlignment.Center;
            }
        }

        /// <summary>
        /// Shows a view in a window of its own (modal: returns when it is closed); hands the
        /// action that closes the window to <paramref name="setClose"/> before showing it.
        /// </summary>
        public static void ShowInWindow(object view, string title, bool modal, Action onClosed, Action<Action> setClose)
        {
            var window = new Window { Content = view, Title = title ?? string.Empty, SizeToContent = SizeToContent.WidthAndHeight, WindowStartupLocation = WindowStartupLocation.CenterOwner };
            var owner = Application.Current == null ? null : Application.Current.MainWindow;
            if (owner != null && owner != window && owner.IsVisible)
            {
                window.Owner = owner;
            }

            bool open = true;
            window.Closed += (sender, e) =>
            {
                open = false;
                window.Content = null;
                onClosed();
            };
            setClose(() =>
            {
                if (open)
                {
                    open = false;
                    window.Close();
                }
            });
            if (modal)
            {
                window.ShowDialog();
            }
            else
            {
                window.Show();
            }
        }
    }
}
