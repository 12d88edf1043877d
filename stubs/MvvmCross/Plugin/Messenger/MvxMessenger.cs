// Stand-in for MvvmCross's Messenger plugin (not served here): publish/subscribe of messages by type.
// A subscription lives as long as its token is kept (the hub holds tokens weakly) or until Unsubscribe;
// Publish delivers on the publishing thread.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MvvmCross.Plugin.Messenger
{
    public abstract class MvxMessage
    {
        /// <summary>
        /// The sender is dropped and kept nowhere, unlike the MvvmCross message, which keeps it as
        /// Sender.
        /// </summary>
        protected MvxMessage(object sender)
        {
        }
    }

    /// <summary>
    /// Unlike the MvvmCross token, this one is not disposable, so disposing cannot end its
    /// subscription; only Unsubscribe or dropping every reference to it does.
    /// </summary>
    public sealed class MvxSubscriptionToken
    {
        internal MvxSubscriptionToken(Action<object> deliver)
        {
            Deliver = deliver;
        }

        internal Action<object> Deliver { get; }
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;
        void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionId) where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }

    public class MvxMessengerHub : IMvxMessenger
    {
        readonly Dictionary<Type, List<WeakReference<MvxSubscriptionToken>>> _subscriptions =
            new Dictionary<Type, List<WeakReference<MvxSubscriptionToken>>>();

        List<WeakReference<MvxSubscriptionToken>> Subscriptions<TMessage>()
        {
            if (!_subscriptions.TryGetValue(typeof(TMessage), out var list))
                _subscriptions[typeof(TMessage)] = list = new List<WeakReference<MvxSubscriptionToken>>();
            return list;
        }

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage
        {
            var token = new MvxSubscriptionToken(message => deliveryAction((TMessage)message));
            lock (_subscriptions) Subscriptions<TMessage>().Add(new WeakReference<MvxSubscriptionToken>(token));
            return token;
        }

        public void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionId) where TMessage : MvxMessage
        {
            lock (_subscriptions)
                Subscriptions<TMessage>().RemoveAll(r => !r.TryGetTarget(out var token) || token == subscriptionId);
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            List<MvxSubscriptionToken> tokens;
            lock (_subscriptions)
            {
                List<WeakReference<MvxSubscriptionToken>> list = Subscriptions<TMessage>();
                list.RemoveAll(r => !r.TryGetTarget(out _));
                tokens = list.Select(r => r.TryGetTarget(out var token) ? token : null).Where(t => t != null).ToList();
            }
            foreach (MvxSubscriptionToken token in tokens)
                token.Deliver(message);
        }
    }
}
