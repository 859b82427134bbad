// Stand-in for Prism (Prism.Events): the event aggregator.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        /// <summary>The one instance of the event type, made on first use.</summary>
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (_events)
            {
                if (!_events.TryGetValue(typeof(TEventType), out var existing))
                {
                    existing = new TEventType();
                    _events[typeof(TEventType)] = existing;
                }
                return (TEventType)existing;
            }
        }
    }

    public enum ThreadOption
    {
        /// <summary>On the thread that publishes.</summary>
        PublisherThread,

        /// <summary>On the UI thread.</summary>
        UIThread,

        /// <summary>On a thread-pool thread.</summary>
        BackgroundThread,
    }

    /// <summary>Identifies a subscription, for Unsubscribe.</summary>
    public sealed class SubscriptionToken
    {
    }

    public abstract class EventBase
    {
        private readonly List<(SubscriptionToken Token, Action<object> Handler, ThreadOption Thread)> _subscriptions =
            new List<(SubscriptionToken, Action<object>, ThreadOption)>();

        protected SubscriptionToken InternalSubscribe(Action<object> handler, ThreadOption threadOption)
        {
            var token = new SubscriptionToken();
            lock (_subscriptions)
                _subscriptions.Add((token, handler, threadOption));
            return token;
        }

        protected void InternalPublish(object payload)
        {
            List<(SubscriptionToken Token, Action<object> Handler, ThreadOption Thread)> subscriptions;
            lock (_subscriptions)
                subscriptions = _subscriptions.ToList();

            foreach (var subscription in subscriptions)
            {
                var handler = subscription.Handler;
                switch (subscription.Thread)
                {
                    case ThreadOption.UIThread:
                        Device.BeginInvokeOnMainThread(() => handler(payload));
                        break;
                    case ThreadOption.BackgroundThread:
                        Task.Run(() => handler(payload));
                        break;
                    default:
                        handler(payload);
                        break;
                }
            }
        }

        public void Unsubscribe(SubscriptionToken token)
        {
            lock (_subscriptions)
                _subscriptions.RemoveAll(s => s.Token == token);
        }
    }

    public class PubSubEvent : EventBase
    {
        public SubscriptionToken Subscribe(Action action, ThreadOption threadOption = ThreadOption.PublisherThread) =>
            InternalSubscribe(_ => action(), threadOption);

        public void Publish() => InternalPublish(null);
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption = ThreadOption.PublisherThread) =>
            InternalSubscribe(payload => action((TPayload)payload), threadOption);

        public void Publish(TPayload payload) => InternalPublish(payload);
    }
}
