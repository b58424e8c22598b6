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
        public static IDisposable RequestedWeakSubscribe(this Interaction interaction, EventHandler handler)
        {
            if (interaction == null) throw new ArgumentNullException(nameof(interaction));
            if (handler == null) throw new ArgumentNullException(nameof(handler));

            // Same target and method as the handler, so the subscription holds the target weakly.
            var typedHandler = (EventHandler<EventArgs>)Delegate.CreateDelegate(typeof(EventHandler<EventArgs>), handler.Target, handler.Method);
            return new Weak.Subscriptions.EventHandlerWeakEventSubscription<Interaction, EventArgs>(
                interaction,
                (source, h) => source.Requested += h.Invoke,
                (source, h) => source.Requested -= h.Invoke,
                typedHandler);
        }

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

namespace FlexiMvvm
{
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Reflection;

    public static class NotifyChangedWeakSubscriptionExtensions
    {
        /// <summary>
        /// Subscribes <paramref name="handler"/> to PropertyChanged without keeping its target alive;
        /// disposing the result unsubscribes.
        /// </summary>
        public static IDisposable PropertyChangedWeakSubscribe(this INotifyPropertyChanged source, PropertyChangedEventHandler handler)
        {
            if (source == null) throw new ArgumentNullException(nameof(source));

            return WeakSubscription.Create<INotifyPropertyChanged, PropertyChangedEventHandler>(
                source,
                handler,
                call => (sender, args) => call(sender, args),
                (s, h) => s.PropertyChanged += h,
                (s, h) => s.PropertyChanged -= h);
        }

        /// <summary>
        /// Subscribes <paramref name="handler"/> to CollectionChanged without keeping its target alive;
        /// disposing the result unsubscribes.
        /// </summary>
        public static IDisposable CollectionChangedWeakSubscribe(this INotifyCollectionChanged source, NotifyCollectionChangedEventHandler handler)
        {
            if (source == null) throw new ArgumentNullException(nameof(source));

            return WeakSubscription.Create<INotifyCollectionChanged, NotifyCollectionChangedEventHandler>(
                source,
                handler,
                call => (sender, args) => call(sender, args),
                (s, h) => s.CollectionChanged += h,
                (s, h) => s.CollectionChanged -= h);
        }

        /// <summary>
        /// The source holds only a forwarder; the forwarder reaches the handler's target through a weak
        /// reference and unsubscribes itself once the target has been collected.
        /// </summary>
        private sealed class WeakSubscription : IDisposable
        {
            private Action _unsubscribe;

            public static IDisposable Create<TSource, THandler>(
                TSource source,
                THandler handler,
                Func<Action<object, object>, THandler> makeForwarder,
                Action<TSource, THandler> subscribe,
                Action<TSource, THandler> unsubscribe)
                where TSource : class
                where THandler : Delegate
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));

                var method = handler.Method;
                var target = handler.Target == null ? null : new WeakReference<object>(handler.Target);
                var weakSource = new WeakReference<TSource>(source);
                var subscription = new WeakSubscription();
                THandler forwarder = null;
                forwarder = makeForwarder((sender, args) =>
                {
                    object instance = null;
                    if (target != null && !target.TryGetTarget(out instance))
                    {
                        subscription.Dispose();
                        return;
                    }

                    try
                    {
                        method.Invoke(instance, new[] { sender, args });
                    }
                    catch (TargetInvocationException exception) when (exception.InnerException != null)
                    {
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                    }
                });
                subscription._unsubscribe = () =>
                {
                    if (weakSource.TryGetTarget(out var alive))
                    {
                        unsubscribe(alive, forwarder);
                    }
                };
                subscribe(source, forwarder);
                return subscription;
            }

            public void Dispose()
            {
                var unsubscribe = _unsubscribe;
                _unsubscribe = null;
                unsubscribe?.Invoke();
            }
        }
    }
}
