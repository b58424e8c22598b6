// Stand-in for FlexiMvvm (view model interactions and FlexiMvvm.Weak.Subscriptions), written from the project's calls.
using System;

namespace FlexiMvvm.ViewModels
{
    /// <summary>
    /// Lets a view model ask its view to do something: raising it invokes the Requested handlers.
    /// </summary>
    public class Interaction
    {
        public event EventHandler Requested;

        public void RaiseRequested() => Requested?.Invoke(this, EventArgs.Empty);
    }

    public class InteractionRequestedEventArgs<TRequest> : EventArgs
    {
        public InteractionRequestedEventArgs(TRequest request)
        {
            Request = request;
        }

        public TRequest Request { get; }
    }

    public class Interaction<TRequest>
    {
        public event EventHandler<InteractionRequestedEventArgs<TRequest>> Requested;

        public void RaiseRequested(TRequest request) =>
            Requested?.Invoke(this, new InteractionRequestedEventArgs<TRequest>(request));
    }

    /// <summary>
    /// A view model navigated to without parameters.
    /// </summary>
    public sealed class EmptyParameters : Parameters
    {
    }
}

namespace FlexiMvvm.Weak.Subscriptions
{
    /// <summary>
    /// Subscribes to an event so that the event source does not keep the handler's target alive;
    /// disposing unsubscribes. When the target has been collected the next raised event unsubscribes.
    /// </summary>
    public class EventHandlerWeakEventSubscription<TEventSource, TEventArgs> : IDisposable
        where TEventSource : class
    {
        private readonly WeakReference<TEventSource> _source;
        private readonly Action<TEventSource, EventHandler<TEventArgs>> _unsubscribe;
        private readonly EventHandler<TEventArgs> _forwarder;
        private readonly Action<object, TEventArgs> _call;
        private bool _disposed;

        public EventHandlerWeakEventSubscription(
            TEventSource eventSource,
            Action<TEventSource, EventHandler<TEventArgs>> subscribe,
            Action<TEventSource, EventHandler<TEventArgs>> unsubscribe,
            EventHandler<TEventArgs> eventHandler)
        {
            if (eventSource == null) throw new ArgumentNullException(nameof(eventSource));
            if (subscribe == null) throw new ArgumentNullException(nameof(subscribe));
            if (eventHandler == null) throw new ArgumentNullException(nameof(eventHandler));

            _source = new WeakReference<TEventSource>(eventSource);
            _unsubscribe = unsubscribe ?? throw new ArgumentNullException(nameof(unsubscribe));

            var method = eventHandler.Method;
            var target = eventHandler.Target == null ? null : new WeakReference<object>(eventHandler.Target);
            _call = (sender, args) =>
            {
                object instance = null;
                if (target != null && !target.TryGetTarget(out instance))
                {
                    Dispose();
                    return;
                }

                method.Invoke(instance, new object[] { sender, args });
            };

            _forwarder = (sender, args) => _call(sender, args);
            subscribe(eventSource, _forwarder);
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            if (_source.TryGetTarget(out var source))
            {
                _unsubscribe(source, _forwarder);
            }
        }
    }
}

namespace FlexiMvvm
{
    using FlexiMvvm.ViewModels;

    public static class InteractionExtensions
    {
        /// <summary>
        /// Subscribes <paramref name="handler"/> to the interaction without keeping its target alive;
        /// disposing the result unsubscribes.
        /// </summary>
        public static IDisposable RequestedWeakSubscribe<TRequest>(
            this Interaction<TRequest> interaction,
            EventHandler<InteractionRequestedEventArgs<TRequest>> handler)
        {
            if (interaction == null) throw new ArgumentNullException(nameof(interaction));

            return new Weak.Subscriptions.EventHandlerWeakEventSubscription<Interaction<TRequest>, InteractionRequestedEventArgs<TRequest>>(
                interaction,
                (source, h) => source.Requested += h,
                (source, h) => source.Requested -= h,
                handler);
        }
    }
}
