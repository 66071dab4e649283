// Stand-in for the MvvmCross Messenger plugin (not served here): a working publish/subscribe messenger.
// Subscribers get messages of their type (and of derived types) on the publishing thread. A weak subscription
// keeps only a weak reference to the handler's target, so it ends when the subscriber is collected; a strong one
// keeps the handler alive. Disposing the token ends the subscription.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MvvmCross.Plugin.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender)
        {
            Sender = sender ?? throw new ArgumentNullException(nameof(sender));
        }

        public object Sender { get; }
    }

    public enum MvxReference
    {
        Weak,
        Strong
    }

    public sealed class MvxSubscriptionToken : IDisposable
    {
        private Action _disposeMe;

        public MvxSubscriptionToken(Guid id, Action disposeMe)
        {
            Id = id;
            _disposeMe = disposeMe;
        }

        public Guid Id { get; }

        public void Dispose()
        {
            _disposeMe?.Invoke();
            _disposeMe = null;
        }
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null)
            where TMessage : MvxMessage;
        void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionToken) where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
        bool HasSubscriptionsFor<TMessage>() where TMessage : MvxMessage;
    }

    public class MvxMessengerHub : IMvxMessenger
    {
        private sealed class Subscription
        {
            public Guid Id;
            public Type MessageType;
            public string Tag;
            public Delegate Strong;
            public WeakReference Target;
            public MethodInfo Method;

            /// <summary>Returns false once a weak subscriber has been collected.</summary>
            public bool TryDeliver(MvxMessage message)
            {
                if (Strong != null)
                {
                    Strong.DynamicInvoke(message);
                    return true;
                }

                if (Target == null)
                {
                    Method.Invoke(null, new object[] { message });
                    return true;
                }

                var target = Target.Target;
                if (target == null) return false;
                Method.Invoke(target, new object[] { message });
                return true;
            }
        }

        private readonly object _lock = new object();
        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null)
            where TMessage : MvxMessage
        {
            if (deliveryAction == null) throw new ArgumentNullException(nameof(deliveryAction));
            var subscription = new Subscription { Id = Guid.NewGuid(), MessageType = typeof(TMessage), Tag = tag };
            if (reference == MvxReference.Strong)
            {
                subscription.Strong = deliveryAction;
            }
            else
            {
                subscription.Method = deliveryAction.Method;
                subscription.Target = deliveryAction.Target == null ? null : new WeakReference(deliveryAction.Target);
            }

            lock (_lock) _subscriptions.Add(subscription);
            return new MvxSubscriptionToken(subscription.Id, () => Remove(subscription.Id));
        }

        public void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionToken) where TMessage : MvxMessage
        {
            if (subscriptionToken != null) Remove(subscriptionToken.Id);
        }

        public bool HasSubscriptionsFor<TMessage>() where TMessage : MvxMessage
        {
            lock (_lock) return _subscriptions.Any(s => s.MessageType.IsAssignableFrom(typeof(TMessage)));
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            if (message == null) throw new ArgumentNullException(nameof(message));
            List<Subscription> receivers;
            // Subscribers to any base type of the message also receive it in this stub, whereas
            // MvvmCross looks subscribers up by the exact message type only.
            lock (_lock) receivers = _subscriptions.Where(s => s.MessageType.IsInstanceOfType(message)).ToList();

            foreach (var subscription in receivers)
            {
                bool alive;
                try
                {
                    alive = subscription.TryDeliver(message);
                }
                catch (TargetInvocationException ex) when (ex.InnerException != null)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    throw;
                }

                if (!alive) Remove(subscription.Id);
            }
        }

        private void Remove(Guid id)
        {
            lock (_lock) _subscriptions.RemoveAll(s => s.Id == id);
        }
    }
}
