using FlexiMvvm.Weak.Subscriptions;
using System;
using Xamarin.Essentials;

namespace WelneRo.Framework.Infrastructure.Connectivity
{
    /// <summary>Extension methods for weak event subscription with <see cref="IConnectivity"/>.</summary>
    public static class IConnectivityWeakEventSubscriptionExtensions
    {
        /// <summary>
        /// Establish weak event subscription to <see cref="IConnectivity.ConnectivityChanged"/>.
        /// </summary>
        /// <param name="eventSource">source of event.</param>
        /// <param name="eventHandler">handler that needs to invoked when event is occurred.</param>
        /// <returns>Disposable object that can unsubscribe from <see cref="IConnectivity.ConnectivityChanged"/>.</returns>
        public static IDisposable ConnectivityChangedWeakSubscribe(
            this IConnectivity eventSource,
            EventHandler<ConnectivityChangedEventArgs> eventHandler)
        {
            // Arguments are checked before any subscription object is built, so a null never
            // reaches the event accessors.
            if (eventSource == null)
            {
                throw new ArgumentNullException(nameof(eventSource));
            }

            if (eventHandler == null)
            {
                throw new ArgumentNullException(nameof(eventHandler));
            }

            // The subscribe and unsubscribe lambdas let the subscription attach and detach the
            // handler; disposing the returned object detaches it.
            var subscription =
                new EventHandlerWeakEventSubscription<IConnectivity, ConnectivityChangedEventArgs>(
                    eventSource,
                    (source, handler) => source.ConnectivityChanged += handler,
                    (source, handler) => source.ConnectivityChanged -= handler,
                    eventHandler);

            return subscription;
        }
    }
}
