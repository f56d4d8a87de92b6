/*
 * Polls a plugin message service on a thread-pool timer and shows any returned messages together
 * in one information dialog on the UI dispatcher. StartHeartbeat creates the timer, using the
 * configured frequency as both the first delay and the period, and subscribes to power-mode
 * changes. StopHeartbeat and Dispose release the timer and unsubscribe. Flags shared by the timer
 * callback and the power handler skip ticks while the machine is suspended or while an earlier
 * check is still running. A second StartHeartbeat without StopHeartbeat does nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using Ident.Resources;
using Ident.Infrastructure.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Microsoft.Win32;
using Qiagen.ApplicationFramework.Foundation.Logging;
using Qiagen.ApplicationFramework.Foundation.Services;
using Qiagen.ApplicationFramework.Foundation.Utility.Wrappers;
using Qiagen.ApplicationFramework.Internationalization;
using Qiagen.ApplicationFramework.Presentation.Dialogs;

namespace Ident.Services.ReusableData
{
    public class RequestPluginForMessagesPeriodicService : ServiceBase, IRequestPluginForMessagesPeriodicService, IDisposable
    {
        private readonly IQiagenLoggerFacade _logger;
        private readonly IRequestPluginForMessagesService _requestPluginForMessagesServices;
        private readonly IUnityContainer _container;
        private readonly IDispatcher _dispatcher;
        /// <summary>
        /// Milliseconds, as the Timer constructor reads it. A value of 60000 gives a first check
        /// after one minute and then one check per minute.
        /// </summary>
        private readonly int _intervalToRequestForMessages;

        private Timer _myTimer;
        private bool _heatbeatStarted;
        /// <summary>
        /// Set on suspend and cleared on resume. While it is set, ticks return at once, but the
        /// timer keeps firing.
        /// </summary>
        private bool _checkHasToBeCancelled;
        /// <summary>
        /// Stops a tick from starting a new request while an earlier tick is still fetching
        /// messages or waiting on the dialog.
        /// </summary>
        private bool _verificationInProgress;
        private bool _timerHasBeenDisposed;
        private bool _disposed;

        public RequestPluginForMessagesPeriodicService(IEventAggregator eventAggregator, IQiagenLoggerFacade logger, IUnityContainer container, ISystemConstantsService systemConstantsService, IDispatcher dispatcher, IRequestPluginForMessagesService requestPluginForMessagesService)
            : base(eventAggregator, logger)
        {
            _requestPluginForMessagesServices = requestPluginForMessagesService;
            _container = container;
            _dispatcher = dispatcher;
            _intervalToRequestForMessages = systemConstantsService.PluginMessagesVerificationCheckFrequency;
            _logger = logger;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call returns at once. Only the disposing path releases the timer and the
        /// power-event subscription.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                DisposeTimer();
                DeactivateHibernateHandler();
            }

            _disposed = true;
        }

        [Tag(Tags.Service)]
        public void StartHeartbeat()
        {
            if (_heatbeatStarted)
            {
                return;
            }

            // From here on, the callback runs on thread-pool threads, so the flags below are read
            // and written from more than one thread.
            _myTimer = new Timer(VerficationCheck, null, _intervalToRequestForMessages, _intervalToRequestForMessages);
            _timerHasBeenDisposed = false;
            _heatbeatStarted = true;

            ActivateHibernateHandler();
        }

        [Tag(Tags.Service)]
        public void StopHeartbeat()
        {
            if (!_heatbeatStarted)
            {
                return;
            }

            DisposeTimer();
            // Clearing the started flag lets a later StartHeartbeat build a fresh timer.
            ResetFields();

            DeactivateHibernateHandler();
        }

        private void VerficationCheck(object stateInfo)
        {
            // The suspend check comes first, so no request is made while the machine is going to
            // sleep.
            if (_checkHasToBeCancelled)
            {
                return;
            }

            if (_verificationInProgress)
            {
                return;
            }

            _verificationInProgress = true;

            // Starts as an empty list so that the count check below has a list to test.
            var messages = new List<QiagenMessageBase>();

            try
            {
                messages = _requestPluginForMessagesServices.RequestPluginMessages();
            }
            catch (Exception exception)
            {
                // A plugin without a data service, or one that fails, ends this tick with the
                // failure logged; the next tick asks again.
                _logger.Log(QiagenLogCategory.Exception, exception);
                _verificationInProgress = false;
                return;
            }

            if (messages.Count > 0)
            {
                // All messages are merged into one composite so the user sees a single dialog
                // rather than one per message.
                var compositeMessages = new CompositeQiagenMessage();

                foreach (var message in messages)
                {
                    compositeMessages.AppendMessage(message);
                }

                var informationDialogViewModel = _container.Resolve<IInformationDialogViewModel>();
                var result = MessageBoxResult.None;
                // BeginInvoke queues the dialog and returns at once. The lambda writes the dialog
                // result back into the captured local on the dispatcher thread.
                _dispatcher.BeginInvoke(new Action(() => result = informationDialogViewModel.ShowInformation(compositeMessages, Labels.ReusableDataDialog_Caption)));
                // The timer thread stays here until that result is OK. Until then, later ticks see
                // the in-progress flag and return.
                while (result != MessageBoxResult.OK)
                {
                }
            }

            _verificationInProgress = false;
        }

        private void ActivateHibernateHandler()
        {
            _checkHasToBeCancelled = false;
            // Removing the handler before adding it means repeated activation leaves exactly one
            // subscription.
            SystemEvents.PowerModeChanged -= OnPowerModeChanged;
            SystemEvents.PowerModeChanged += OnPowerModeChanged;
        }

        private void DeactivateHibernateHandler()
        {
            SystemEvents.PowerModeChanged -= OnPowerModeChanged;
            _checkHasToBeCancelled = false;
        }

        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            if (e.Mode == PowerModes.Suspend)
            {
                _checkHasToBeCancelled = true;
            }

            if (e.Mode == PowerModes.Resume)
            {
                _checkHasToBeCancelled = false;
            }
        }

        /// <summary>
        /// Both guards make this call harmless when no timer was started or when Stop and Dispose
        /// both run.
        /// </summary>
        private void DisposeTimer()
        {
            if (_myTimer == null)
            {
                return;
            }

            if (_timerHasBeenDisposed)
            {
                return;
            }

            _timerHasBeenDisposed = true;
            _myTimer.Dispose();
            _myTimer = null;
        }

        private void ResetFields()
        {
            _verificationInProgress = false;
            _heatbeatStarted = false;
        }
    }
}
