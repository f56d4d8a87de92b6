// Stand-in for Prism 2 (Microsoft.Practices.Composite) event aggregation: the aggregator and the event base.
namespace Microsoft.Practices.Composite.Events
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Threading;

    /// <summary>
    /// Hands out one event instance per event type.
    /// </summary>
    public interface IEventAggregator
    {
        /// <summary>
        /// Gets the single instance of the event type, creating it on first use.
        /// </summary>
        TEvent GetEvent<TEvent>() where TEvent : EventBase, new();
    }

    /// <summary>
    /// Base of all events; knows the dispatcher of the aggregator that created it.
    /// </summary>
    public abstract class EventBase
    {
        /// <summary>
        /// Gets the dispatcher that UI-thread subscriptions run on.
        /// </summary>
        internal Dispatcher UIDispatcher { get; set; }
    }

    /// <summary>
    /// Keeps one event instance per type; UI-thread subscribers of its events run on the dispatcher
    /// of the thread that created the aggregator.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();
        private readonly Dispatcher dispatcher;

        /// <summary>
        /// Creates the aggregator and captures the dispatcher of the calling (UI) thread.
        /// </summary>
        public EventAggregator()
        {
            this.dispatcher = Dispatcher.CurrentDispatcher;
        }

        /// <inheritdoc />
        public TEvent GetEvent<TEvent>() where TEvent : EventBase, new()
        {
            lock (this.events)
            {
                EventBase existing;
                if (!this.events.TryGetValue(typeof(TEvent), out existing))
                {
                    existing = new TEvent { UIDispatcher = this.dispatcher };
                    this.events.Add(typeof(TEvent), existing);
                }

                return (TEvent)existing;
            }
        }
    }
}
