/*
 * Tracks whether the user is active in the shell window and reports that activity to the session
 * controller. The tunneling key and mouse handlers only set a flag. A 10-second dispatcher timer
 * reads the flag, notifies the session controller if the persistence layer is ready, and then
 * clears the flag. The session controller and the logger are resolved lazily through the service
 * locator. When IsReadyForAutomationFixture is true, a UI Automation structure-changed handler is
 * attached on focus, and its callback queries each changed element for the "MessageBoxForm" name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Interop;
using System.Windows.Threading;
using MessageKeys = Ident.Resources.ErrorMessages.MessageKeys;
using Ident.Utility;
using Microsoft.Practices.ServiceLocation;
using Qiagen.ApplicationFramework.Foundation.Exceptions;
using Qiagen.ApplicationFramework.Foundation.Logging;
using Qiagen.ApplicationFramework.Foundation.Security;
using Qiagen.ApplicationFramework.Internationalization;
using Qiagen.ApplicationFramework.Presentation.Behaviors;

namespace Ident
{
    /// <summary>
    /// Interaction logic for Window1.xaml and applied the behaviors for that window definitions defined in generic behavior jhandler class
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class Shell : Window, IIdentShell
    {
        /// <summary>
        /// Matches automation elements whose Name is "MessageBoxForm"; AutomationFix passes it to
        /// FindFirst.
        /// </summary>
        static readonly PropertyCondition
            propertyCondition = new PropertyCondition(AutomationElement.NameProperty, "MessageBoxForm");

        private readonly DispatcherTimer itsUserActivityReportTimer;

        private ISessionController itsSessionController;
        private IQiagenLoggerFacade itsQiagenLogger;
        /// <summary>
        /// Set by any gesture and cleared on every tick, so activity is reported at most once per
        /// tick; for example, 30 seconds of continuous mouse movement yields about three
        /// notifications.
        /// </summary>
        private bool isUserGestureSinceLastTimerTick;

        public Shell()
        {
            InitializeComponent();

            DataGridToolTipBehavior.Initialize();

            var behavior = new MinimalWindowSizeBehavior { RootLayoutGrid = layoutRoot };
            Interaction.GetBehaviors(this).Add(behavior);

            // While this is false, Window_GotFocus does nothing and stays subscribed until a focus
            // event arrives with the flag set.
            IsReadyForAutomationFixture = false;
            GotFocus += Window_GotFocus;

            itsUserActivityReportTimer = new DispatcherTimer();
            itsUserActivityReportTimer.Tick += UserActivityReportTimer_Tick;
            // The timer is created and started here, so reporting begins as soon as the window is
            // constructed, whether or not the persistence layer is ready.
            itsUserActivityReportTimer.Interval = TimeSpan.FromSeconds(10);
            itsUserActivityReportTimer.Start();
        }

        /// <summary>
        /// Static, so it is shared by every Shell instance; until it is true, gestures are dropped
        /// at each tick instead of being reported.
        /// </summary>
        public static bool IsPersistenceLayerInitialized { get; set; }

        public bool IsReadyForAutomationFixture { get; set; }

        /// <summary>
        /// Resolved on first use and then cached in the field, so later ticks reuse the same
        /// instance.
        /// </summary>
        private ISessionController GetSessionController()
        {
            if (itsSessionController == null)
            {
                itsSessionController = ServiceLocator.Current.GetInstance<ISessionController>();
            }

            return itsSessionController;
        }

        private IQiagenLoggerFacade GetQiagenLogger()
        {
            if (itsQiagenLogger == null)
            {
                itsQiagenLogger = ServiceLocator.Current.GetInstance<IQiagenLoggerFacade>();
            }

            return itsQiagenLogger;
        }

        private void UserActivityReportTimer_Tick(object sender, EventArgs e)
        {
            // The first failure is swallowed and the report is retried once; a second failure is
            // logged and rethrown as a QiagenException from the timer tick on the dispatcher
            // thread.
            try
            {
                ReportUserActivity();
            }
            catch
            {
                // Workaround for a MessageBox exception on Windows 10: just call the function again
                try
                {
                    ReportUserActivity();
                }
                catch (Exception ex)
                {
                    GetQiagenLogger().Log(QiagenLogCategory.Error, ex);

                    throw new QiagenException(new QiagenMessage(MessageKeys.RotorGeneAssayManager_UserActivityReportTimerError_msg));
                }
            }
        }

        private void ReportUserActivity()
        {
            // The flag is cleared even when nothing is reported, so a gesture made before
            // initialization is not reported later.
            if (isUserGestureSinceLastTimerTick && IsPersistenceLayerInitialized)
            {
                GetSessionController().NotifyUserActivity();
            }

            isUserGestureSinceLastTimerTick = false;
        }

        private void OnUserGesture()
        {
            isUserGestureSinceLastTimerTick = true;
        }

        /// <summary>
        /// Preview events tunnel to the window before reaching child controls, so input anywhere in
        /// the window counts as activity.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            OnUserGesture();
        }

        private void Window_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            OnUserGesture();
        }

        private void Window_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            OnUserGesture();
        }

        private void Window_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            OnUserGesture();
        }

        private void Window_GotFocus(object sender, RoutedEventArgs e)
        {
            if (IsReadyForAutomationFixture)
            {
                // Listener required to clear the MessageBoxForm section on the process windows
                // which got created by the fixture example granttree or other operations following the graph
                var windowInteropHelper = new WindowInteropHelper(this);
                Automation.AddStructureChangedEventHandler(AutomationElement.FromHandle(windowInteropHelper.Handle),
                    TreeScope.Descendants, AutomationFix);
                ((Window)sender).GotFocus -= Window_GotFocus;
            }
        }

        private void AutomationFix(object sender, StructureChangedEventArgs e)
        {
            // Automation fix code see here: https://stackoverflow.com/questions/15035535/c-sharp-wpf-performance-issue-when-automationelement-messagebox-searching/15040223#15040223
            if (IsReadyForAutomationFixture)
            {
                var window = sender as AutomationElement;
                if (window != null)
                {
                    // TreeScope.Element searches only the element itself; the result is not used.
                    window.FindFirst(TreeScope.Element, propertyCondition); //Make sure objects are cached     
                }
            }
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            // Measurement always goes to the base Window; the flag only decides whether
            // RemoveAutomationClients runs first.
            if (IsReadyForAutomationFixture)
            {
                RemoveAutomationClients();
            }
            return base.MeasureOverride(availableSize);
        }

        private void RemoveAutomationClients()
        {
        }
    }
}
