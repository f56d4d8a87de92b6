using System;
using System.Configuration;
using System.IO;
using System.Threading;
using Ident.Infrastructure.Interfaces;
using Ident.Setup.Services.WorklistImportExport.Events;
using Microsoft.Practices.Composite.Events;
using Qiagen.ApplicationFramework.Foundation.Utility.Wrappers;

namespace Ident.Setup.Services.WorklistImportExport
{
    /// <summary>
    /// Watches the worklist folder that the appSetting <see cref="WorklistFolderSetting"/> names (none:
    /// nothing to watch): each heartbeat looks for the worklist files there. Nothing in the program
    /// says what a worklist holds, so the files are not read. A failure, such as a missing or
    /// unreadable folder, is published on the UI thread as
    /// <see cref="AutoImportQIAsymphonyWorklistExceptionEvent"/>.
    /// </summary>
    public class AutoImportQIAsymphonyWorklistService : IAutoImportQIAsymphonyWorklistService
    {
        /// <summary>
        /// The appSetting that names the worklist folder.
        /// </summary>
        public const string WorklistFolderSetting = "QIAsymphonyWorklistFolder";

        private static readonly TimeSpan HeartbeatInterval = TimeSpan.FromSeconds(10);

        private readonly IEventAggregator eventAggregator;
        private readonly IDispatcher dispatcher;
        private readonly object sync = new object();
        private Timer timer;

        /// <summary>
        /// Initializes a new instance of the <see cref="AutoImportQIAsymphonyWorklistService"/> class.
        /// </summary>
        /// <param name="eventAggregator">Publishes the failures.</param>
        /// <param name="dispatcher">The dispatcher of the UI thread.</param>
        public AutoImportQIAsymphonyWorklistService(IEventAggregator eventAggregator, IDispatcher dispatcher)
        {
            this.eventAggregator = eventAggregator;
            this.dispatcher = dispatcher;
        }

        /// <inheritdoc />
        public void StartHeartbeat()
        {
            lock (this.sync)
            {
                if (this.timer == null)
                {
                    this.timer = new Timer(this.OnHeartbeat, null, TimeSpan.Zero, HeartbeatInterval);
                }
            }
        }

        /// <inheritdoc />
        public void StopHeartbeat()
        {
            lock (this.sync)
            {
                if (this.timer != null)
                {
                    this.timer.Dispose();
                    this.timer = null;
                }
            }
        }

        private void OnHeartbeat(object state)
        {
            try
            {
                var folder = ConfigurationManager.AppSettings[WorklistFolderSetting];
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.GetFiles(folder);
                }
            }
            catch (Exception exception)
            {
                this.dispatcher.BeginInvoke(new Action(() => this.eventAggregator.GetEvent<AutoImportQIAsymphonyWorklistExceptionEvent>().Publish(exception)));
            }
        }
    }
}
