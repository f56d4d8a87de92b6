// Stand-in for the application framework's service base and its interception tag names.
namespace Qiagen.ApplicationFramework.Foundation.Services
{
    using Microsoft.Practices.Composite.Events;
    using Qiagen.ApplicationFramework.Foundation.Logging;

    /// <summary>
    /// Base of container-created services: holds the event aggregator and the logger.
    /// </summary>
    public abstract class ServiceBase
    {
        /// <summary>
        /// Stores the event aggregator and the logger.
        /// </summary>
        protected ServiceBase(IEventAggregator eventAggregator, IQiagenLoggerFacade logger)
        {
            this.EventAggregator = eventAggregator;
            this.Logger = logger;
        }

        /// <summary>Gets the event aggregator.</summary>
        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>Gets the logger.</summary>
        protected IQiagenLoggerFacade Logger { get; private set; }
    }

    /// <summary>
    /// Tag names for the interception policies.
    /// </summary>
    public static class Tags
    {
        /// <summary>The tag of service calls that are logged.</summary>
        public const string Service = "ServiceCall";
    }
}
