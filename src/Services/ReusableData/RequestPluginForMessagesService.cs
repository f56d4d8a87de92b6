using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Interfaces.Plugins.ReusableResults;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Qiagen.ApplicationFramework.Foundation.Logging;
using Qiagen.ApplicationFramework.Foundation.Services;
using Qiagen.ApplicationFramework.Internationalization;

using System.Collections.Generic;

namespace Ident.Services.ReusableData
{
    /// <summary>
    /// This service is responsible for processing RequestPluginForMessages event
    /// </summary>
    public class RequestPluginForMessagesService : ServiceBase, IRequestPluginForMessagesService
    {
        #region Fields

        private IUnityContainer _container;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestPluginForMessagesService" /> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="container">The container.</param>
        public RequestPluginForMessagesService(IEventAggregator eventAggregator, IQiagenLoggerFacade logger, IUnityContainer container)
            : base(eventAggregator, logger)
        {
            _container = container;
        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Gets the plugin messages for plugin.
        /// </summary>
        /// <returns></returns>
        public List<QiagenMessageBase> RequestPluginMessages()
        {
            var pluginManager = _container.Resolve<IPluginManager>();
            // When no plugins are loaded, an empty list is returned rather than null.
            List<QiagenMessageBase> messages = new List<QiagenMessageBase>();
            // Messages are gathered plugin by plugin in the order given by AllPlugins. Each plugin
            // must register an IPluginReusableDataService under its PluginKey, or the resolve
            // fails and no list is returned.
            foreach (var plugin in pluginManager.AllPlugins)
            {
                // Retrieve plugin messages
                messages.AddRange(pluginManager.Resolve<IPluginReusableDataService>(plugin.PluginKey).RequestPluginForMessages());
            }
            return messages;
        }

        #endregion Methods
    }
}
