// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation) events: subscribe, unsubscribe and publish with a thread option.
namespace Microsoft.Practices.Composite.Presentation.Events
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Threading;
    using Microsoft.Practices.Composite.Events;

    /// <summary>
    /// The thread a subscriber is called on.
    /// </summary>
    public enum ThreadOption
    {
        /// <summary>The thread that publishes.</summary>
        PublisherThread,

        /// <summary>The UI thread of the aggregator that created the event.</summary>
        UIThread,

        /// <summary>A thread-pool thread.</summary>
        BackgroundThread,
    }

    /// <summary>
    /// An event with a payload of type <typeparamref name="TPayload"/>.
    /// </summary>
    public class CompositePresentationEvent<TPayload> : EventBase
    {
        private readonly List<KeyValuePair<Action<TPayload>, ThreadOption>> subscribers = new List<KeyValuePair<Action<TPayload>, ThreadOption>>();

        /// <summary>
        /// Subscribes on the publisher thread.
        /// </summary>
        public void Subscribe(Action<TPayload> action)
        {
            this.Subscribe(action, ThreadOption.PublisherThread);
        }

        /// <summary>
        /// Subscribes on the given thread.
        /// </summary>
        public void Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            lock (this.subscribers)
            {
                this.subscribers.Add(new KeyValuePair<Action<TPayload>, ThreadOption>(action, threadOption));
            }
        }

        /// <summary>
        /// Removes the subscription of an equal delegate (same target and method).
        /// </summary>
        public void Unsubscribe(Action<TPayload> action)
        {
            lock (this.subscribers)
            {
                int index = this.subscribers.FindIndex(s => s.Key.Equals(action));
                if (index >= 0)
                {
                    this.subscribers.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Calls every subscriber with the payload, each on its thread.
        /// </summary>
        public void Publish(TPayload payload)
        {
            KeyValuePair<Action<TPayload>, ThreadOption>[] current;
            lock (this.subscribers)
            {
                current = this.subscribers.ToArray();
            }

            foreach (var subscriber in current)
            {
                Action<TPayload> action = subscriber.Key;
                if (subscriber.Value == ThreadOption.BackgroundThread)
                {
                    ThreadPool.QueueUserWorkItem(state => action(payload));
                }
                else if (subscriber.Value == ThreadOption.UIThread && this.UIDispatcher != null && !this.UIDispatcher.CheckAccess())
                {
                    this.UIDispatcher.BeginInvoke(DispatcherPriority.Normal, action, payload);
                }
                else
                {
                    action(payload);
                }
            }
        }
    }
}
